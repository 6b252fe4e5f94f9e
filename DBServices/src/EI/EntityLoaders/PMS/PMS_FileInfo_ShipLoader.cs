/*
 * Loads, filters and imports ship-side file info rows for export and import. Both export
 * directions and the load by Id or IDOuter eager-load the same paths: the row's change info and
 * file data, and the same two for its file library info. Export to a ship is narrowed by ship and
 * package dates, and lookup by IDOuter is narrowed by ship. On import the file is stored before
 * the ship row, and the ship row before its object, job and spare links, since each step needs the
 * Id the one before produced.
 */
using DBServices.EDM;
using DBServices.PMS;
using BaseLib;
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.UsualEntity;
using System.Data.Objects;
using System.Linq.Expressions;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_FileInfo_ShipLoader : IEntityOwnedByShipLoader<PMS_FileInfo_Ship, pms_FileInfo_Ship>
    {
        protected override IQueryable<pms_FileInfo_Ship> GetForExportToShip(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override IQueryable<pms_FileInfo_Ship> GetForExportToCompany(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_FileInfo_Ship, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            List<Expression<Func<pms_FileInfo_Ship, bool>>> result = new List<Expression<Func<pms_FileInfo_Ship, bool>>>();

            // A null IdShip adds no ship filter, so rows of every ship qualify.
            if (args.IdShip != null)
                result.Add(item => item.IdShip == args.IdShip.Value);

            // Rows whose file library info was modified on or after the current package date are
            // held back, whatever the last package date.
            result.Add(item => item.pms_FileLibInfo.C_ChangeInfo.ModifyDate < args.CurrentPackageDate);
            // Without a last package date no change filter is added. With one, a row qualifies if
            // it was never exported, was modified after its export, or its library info changed
            // after the last package; e.g. last package on day 10 and library info modified on day
            // 12 selects the row even if its own export is current.
            if (args.LastPackageDate.HasValue)
                result.Add(item => !item.C_ChangeInfo.ExportDate.HasValue || item.C_ChangeInfo.ExportDate < item.C_ChangeInfo.ModifyDate
                    || item.pms_FileLibInfo.C_ChangeInfo.ModifyDate > args.LastPackageDate.Value);

            return result;
        }

        /// <summary>
        /// The dotted paths pull in the library info's change info and file data along with each
        /// row.
        /// </summary>
        private ObjectQuery<pms_FileInfo_Ship> getForExportWithCommonReference(MainContext context)
        {
            return context.pms_FileInfo_Ships
                .Include(ChangeInfoRecord.EntityName)
                .Include(ChangeInfoRecord.EntityName_FileData)
                .Include(string.Format("{0}.{1}", PMS_FileLibInfo.EntityName, ChangeInfoRecord.EntityName))
                .Include(string.Format("{0}.{1}", PMS_FileLibInfo.EntityName, ChangeInfoRecord.EntityName_FileData));
        }

        /// <summary>
        /// Uses the same paths as the export query, but only when loadWithReferences is set;
        /// otherwise the bare rows are returned.
        /// </summary>
        protected override IQueryable<pms_FileInfo_Ship> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_FileInfo_Ship> result = context.pms_FileInfo_Ships;

            if (loadWithReferences)
                result = result
                    .Include(ChangeInfoRecord.EntityName)
                    .Include(ChangeInfoRecord.EntityName_FileData)
                    .Include(string.Format("{0}.{1}", PMS_FileLibInfo.EntityName, ChangeInfoRecord.EntityName))
                    .Include(string.Format("{0}.{1}", PMS_FileLibInfo.EntityName, ChangeInfoRecord.EntityName_FileData));

            return result;
        }

        /// <summary>
        /// With a ship id, an IDOuter lookup only matches that ship's rows; without one the list is
        /// empty and nothing is filtered.
        /// </summary>
        protected override List<Expression<Func<pms_FileInfo_Ship, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            List<Expression<Func<pms_FileInfo_Ship, bool>>> result = new List<Expression<Func<pms_FileInfo_Ship, bool>>>();
            if (shipId.HasValue)
                result.Add(item => item.IdShip == shipId.Value);
            return result;
        }

        protected override PMS_FileInfo_Ship CreateEntity(pms_FileInfo_Ship c_entity)
        {
            return new PMS_FileInfo_Ship(c_entity);
        }

        /// <summary>
        /// Unlike CreateEntity, this passes along the context that ran the query.
        /// </summary>
        protected override PMS_FileInfo_Ship CreateEntityLoadedByIdOrIDOuter(pms_FileInfo_Ship c_entity, MainContext context)
        {
            return new PMS_FileInfo_Ship(c_entity, context);
        }

        /// <summary>
        /// On the company module a record built by CreateChangeInfoImitator for the file is added
        /// after the base records; other modules get only the base list.
        /// </summary>
        public override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(PMS_FileInfo_Ship exportedEntity)
        {
            List<ChangeInfoRecord> result = base.CollectChangeInfoOfExportedEntity(exportedEntity);
            if (AppManager.CommonInfo.Module == CommonProgrammInfo.TypeModule.Company)
                result.Add(ChangingEntityManager.CreateChangeInfoImitator(exportedEntity.File));
            return result;
        }

        /// <summary>
        /// The file is added first so its Id can be copied into IdFileInfo before the ship row is
        /// added; the ship row's Id then goes into every link row.
        /// </summary>
        protected internal override void AddByImportInTransact(PMS_FileInfo_Ship entity, ref List<UsedContext> listUsedContext)
        {
            entity.File.AddInTransact(ref listUsedContext);
            entity.IdFileInfo = entity.File.Id;
            entity.AddInTransact(ref listUsedContext);
            if (entity.ObjectFileList != null)
                foreach (PMS_Object_File objectFile in entity.ObjectFileList)
                    if (objectFile.Id > 0)
                    {
                        // A positive Id marks a stored link: it gets a context if it has none, is
                        // pointed at this ship row and saved directly, whereas a new link is added
                        // through the shared context list.
                        if (objectFile._context == null) objectFile.AttachEntityToNewContext(null);
                        objectFile.IdShipFileInfo = entity.Id;
                        objectFile.Save(SaveOptions.DetectChangesBeforeSave);
                    }
                    else
                    {
                        objectFile.IdShipFileInfo = entity.Id;
                        objectFile.AddInTransact(ref listUsedContext);
                    }
            if (entity.JobFileList != null)
                foreach (PMS_Job_File jobFile in entity.JobFileList)
                    if (jobFile.Id > 0)
                    {
                        if (jobFile._context == null) jobFile.AttachEntityToNewContext(null);
                        jobFile.IdShipFileInfo = entity.Id;
                        jobFile.Save(SaveOptions.DetectChangesBeforeSave);
                    }
                    else
                    {
                        jobFile.IdShipFileInfo = entity.Id;
                        jobFile.AddInTransact(ref listUsedContext);
                    }
            if (entity.SpareFileList != null)
                foreach (PMS_Spare_File spareFile in entity.SpareFileList)
                    if (spareFile.Id > 0)
                    {
                        if (spareFile._context == null) spareFile.AttachEntityToNewContext(null);
                        spareFile.IdShipFileInfo = entity.Id;
                        spareFile.Save(SaveOptions.DetectChangesBeforeSave);
                    }
                    else
                    {
                        spareFile.IdShipFileInfo = entity.Id;
                        // A new spare link also points its spare library link at the file stored
                        // above.
                        spareFile.SpareLib_File.IdFileLib = entity.IdFileInfo;
                        spareFile.AddInTransact(ref listUsedContext);
                    }
        }
    }
}

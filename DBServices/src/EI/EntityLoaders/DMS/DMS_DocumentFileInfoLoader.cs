/*
 * Supplies the queries, filters and wrapper construction for document file records exchanged
 * between ship and company. Both export directions share one eager-loading query and differ only
 * in the predicates they add. Loading by id uses a lighter query, with a ship filter taken from
 * the first linked document.
 */
using DBServices.DMS;
using DBServices.MRV;
using DBServices.UsualEntity;
using DBServices.EI.EntityLoaders.ILoaders;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;

namespace DBServices.EI.EntityLoaders.DMS
{
    internal class DMS_DocumentFileInfoLoader : IEntityOwnedByShipLoader<DMS_DocumentFileInfo, dms_FileInfo>
    {
        protected override IQueryable<dms_FileInfo> GetForExportToShip(MainContext context, EI.EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<dms_FileInfo, bool>>> GetConditionsForExportToShip(EI.EIArgs args)
        {
            // When IdShip is null no ship predicate is added. Otherwise a file is kept if any of
            // its document links points to a document of that ship, so a file linked to documents
            // of ships 3 and 7 passes for both.
            List<Expression<Func<dms_FileInfo, bool>>> res = base.GetConditionsForExportToShip(args);
            //item.dms_Document_Files.Any() - this condition lets extract only those documents which belong to the updated DMS Documents
            if (args.IdShip.HasValue)
                res.Add(item => item.dms_Document_Files.Where(i => i.dms_Document.IdShip == args.IdShip.Value).Any());
            return res;
        }

        protected override IQueryable<dms_FileInfo> GetForExportToCompany(MainContext Context, EI.EIArgs args)
        {
            return getForExportWithCommonReference(Context);
        }

        protected override List<Expression<Func<dms_FileInfo, bool>>> GetConditionsForExportToCompany(EI.EIArgs args)
        {
            // Unlike the ship direction, no ship test is applied, so files of every ship pass as
            // long as they have a document link.
            List<Expression<Func<dms_FileInfo, bool>>> res = base.GetConditionsForExportToCompany(args);
            //item.dms_Document_Files.Any() - this condition lets extract only those documents which belong to the updated DMS Documents
            res.Add(item => item.dms_Document_Files.Any());
            return res;
        }

        private static IQueryable<dms_FileInfo> getForExportWithCommonReference(MainContext Context)
        {
            // Shared by both export directions. The dotted path loads the document links and each
            // link's document in the same query.
            return Context.dms_FileInfos
                .Include(ChangeInfoRecord.EntityName)
                .Include(ChangeInfoRecord.EntityName_FileData)
                .Include(String.Format("{0}.{1}", DMS_DocumentFileInfo.RefEntitySetName, DMS_Document.EntityName));
        }

        protected override IQueryable<dms_FileInfo> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var res = context.dms_FileInfos as IQueryable<dms_FileInfo>;
            // Without the flag the bare set is returned. Even with it, the document links are not
            // eager-loaded.
            if (loadWithReferences)
                res = res
                    .Include(ChangeInfoRecord.EntityName)
                    .Include(ChangeInfoRecord.EntityName_FileData);
            return res;
        }

        protected override List<Expression<Func<dms_FileInfo, bool>>> GetConditionsForLoadEntityByIDOuter(EI.EIArgs args)
        {
            var res = new List<Expression<Func<dms_FileInfo, bool>>>();
            // Only the link returned first is compared, so a file linked to documents of several
            // ships matches only one of them. The Any test drops files without links, and with no
            // IdShip the list stays empty.
            if (args.IdShip.HasValue)
                res.Add(item => item.dms_Document_Files.Any() && item.dms_Document_Files.FirstOrDefault().dms_Document.IdShip == args.IdShip.Value);
            return res;
        }

        #region IEntityLoader2 Members

        protected override DMS_DocumentFileInfo CreateEntity(dms_FileInfo c_entity)
        {
            return new DMS_DocumentFileInfo(c_entity);
        }

        protected override DMS_DocumentFileInfo CreateEntityLoadedByIdOrIDOuter(dms_FileInfo c_entity, MainContext context)
        {
            return new DMS_DocumentFileInfo(c_entity, context);
        }

        #endregion
    }
}

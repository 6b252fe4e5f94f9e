/*
 * Loads spare-to-file link records for export, import and lookup by outer id. It differs from the
 * object-file loader in three ways. The ship is reached through pms_Spare_Ship.IdShip. The linked
 * library file is eager-loaded together with its own change info. When the application runs as the
 * PMS_Ship module, an extra change record for that library file is added to the exported entity's
 * change list. Rows are wrapped into PMS_Spare_File with or without the context.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;
using System.Linq.Expressions;
using BaseLib;

namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_Spare_FileLoader : IEntityOwnedByShipLoader<PMS_Spare_File, pms_Spare_File>
    {
        protected override IQueryable<pms_Spare_File> GetForExportToCompany(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override IQueryable<pms_Spare_File> GetForExportToShip(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_Spare_File, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var result = base.GetConditionsForExportToShip(args);
            // When IdShip is set, only spares belonging to that ship through pms_Spare_Ship are
            // exported.
            if (args.IdShip.HasValue)       
                result.Add(item => item.pms_Spare_Ship.IdShip == args.IdShip.Value);
            return result;
        }

        private ObjectQuery<pms_Spare_File> getForExportWithCommonReference(MainContext context)
        {
            // The dotted path loads SpareLib_File and that file's ChangeInfoRecord in one step; a
            // single name would load only the file.
            return context.pms_Spare_Files
                .Include(ChangeInfoRecord.EntityName)
                .Include(PMS_SpareLib_File.EntityName + "." + ChangeInfoRecord.EntityName)
                .Include(PMS_Spare_Ship.EntityName)
                .Include(PMS_FileInfo_Ship.EntityName)
                ;
        }

        protected override IQueryable<pms_Spare_File> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_Spare_File> query = context.pms_Spare_Files;
            // The load path includes the entity's change info and the library file's change info,
            // but not the spare ship or the file info that export includes.
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName)
                .Include(PMS_SpareLib_File.EntityName + "." + ChangeInfoRecord.EntityName)
                ;
            return query;
        }

        protected override List<Expression<Func<pms_Spare_File, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            var result = new List<Expression<Func<pms_Spare_File, bool>>>();
            if (shipId.HasValue)
                result.Add(item => item.pms_Spare_Ship.IdShip == shipId.Value);
            return result;
        }

        protected override PMS_Spare_File CreateEntity(pms_Spare_File c_entity)
        {
            return new PMS_Spare_File(c_entity);
        }

        protected override PMS_Spare_File CreateEntityLoadedByIdOrIDOuter(pms_Spare_File c_entity, MainContext context)
        {
            return new PMS_Spare_File(c_entity, context);
        }

        public override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(PMS_Spare_File exportedEntity)
        {
            // The base list is extended only in the PMS_Ship module, with a record that
            // ChangingEntityManager.CreateChangeInfoImitator builds from the linked SpareLib_File.
            // Other modules get the base list unchanged.
            var list = base.CollectChangeInfoOfExportedEntity(exportedEntity);
            if(AppManager.CommonInfo.Module==CommonProgrammInfo.TypeModule.PMS_Ship)
            list.Add(ChangingEntityManager.CreateChangeInfoImitator(exportedEntity.SpareLib_File)); 
            return list;
        }

    }
}

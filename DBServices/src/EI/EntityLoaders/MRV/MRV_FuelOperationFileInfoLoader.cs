/*
 * Loads the pms_FileInfo rows tied to MRV fuel operations, both for export and for lookup by id or
 * outer id, and wraps each in MRV_FuelOperationFileInfo. Export queries eager-load the change-info
 * and file-data navigations plus the path from the file's link set to its fuel operation. Export
 * conditions limit ship exports to that ship and company exports to files with any fuel-operation
 * link. Lookup queries include the two change-info navigations only when references are requested,
 * and entities built for lookups are also given the context.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Collections.Generic;

using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.PMS.FileInfo;
using DBServices.MRV;
using DBServices.EI.EntityLoaders.ILoaders;


namespace DBServices.EI.EntityLoaders.MRV
{
    internal class MRV_FuelOperationFileInfoLoader : IEntityOwnedByShipLoader<MRV_FuelOperationFileInfo, pms_FileInfo>
    {

        protected override IQueryable<pms_FileInfo> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            List<Expression<Func<pms_FileInfo, bool>>> conditionList = base.GetConditionsForExportToShip(args);

            if (args.IdShip.HasValue)
                conditionList.Add(item => item.mrv_FuelOperation_Files.Where(i => i.mrv_FuelOperation.IdShip == args.IdShip.Value).Any());

            return conditionList;
        }

        protected override IQueryable<pms_FileInfo> GetForExportToCompany(MainContext Context, EIArgs args)
        {
            return getForExportWithCommonReference(Context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            List<Expression<Func<pms_FileInfo, bool>>> conditionList = base.GetConditionsForExportToCompany(args);

            conditionList.Add(item => item.mrv_FuelOperation_Files.Any());

            return conditionList;
        }


        private static IQueryable<pms_FileInfo> getForExportWithCommonReference(MainContext Context)
        {
            // The third include is a dotted path built from
            // MRV_FuelOperationFileInfo.RefEntitySetName and MRV_FuelOperation.EntityName, so each
            // link row arrives with its fuel operation loaded.
            return ((DbQuery<pms_FileInfo>)Context.pms_FileInfos)
                        .Include(ChangeInfoRecord.EntityName)
                        .Include(ChangeInfoRecord.EntityName_FileData)
                        .Include(string.Format("{0}.{1}", MRV_FuelOperationFileInfo.RefEntitySetName, MRV_FuelOperation.EntityName));
        }

        protected override IQueryable<pms_FileInfo> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            DbQuery<pms_FileInfo> query = context.pms_FileInfos;
            // Without references the bare set is returned, so the lookup does no eager loading.
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName)
                             .Include(ChangeInfoRecord.EntityName_FileData);
            return query;
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            // Starts from an empty list rather than the base conditions, so with no IdShip this
            // loader adds no restriction to the lookup.
            List<Expression<Func<pms_FileInfo, bool>>> conditionList = new List<Expression<Func<pms_FileInfo, bool>>>();

            // Only the ship of the first linked fuel operation is compared. The Any() check ahead
            // of it rejects files with no link at all.
            if (args.IdShip.HasValue)
                conditionList.Add(item => item.mrv_FuelOperation_Files.Any() && item.mrv_FuelOperation_Files.FirstOrDefault().mrv_FuelOperation.IdShip == args.IdShip.Value);

            return conditionList;
        }


        protected override MRV_FuelOperationFileInfo CreateEntity(pms_FileInfo c_entity)
        {
            return new MRV_FuelOperationFileInfo(c_entity);
        }

        protected override MRV_FuelOperationFileInfo CreateEntityLoadedByIdOrIDOuter(pms_FileInfo c_entity, MainContext context)
        {
            return new MRV_FuelOperationFileInfo(c_entity, context);
        }
    }
}

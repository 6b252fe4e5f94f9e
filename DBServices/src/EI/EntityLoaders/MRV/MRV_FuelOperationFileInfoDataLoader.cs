/*
 * Supplies the pms_FileInfo rows linked to MRV fuel operations and fetches a file's bytes on
 * request. Both export directions start from the same query, which eager-loads the navigation
 * named by ChangeInfoRecord.EntityName_FileData. The condition lists then decide which rows go
 * out: to a ship, only files of that ship's fuel operations; to the company, any file linked to a
 * fuel operation. Each row is wrapped in an MRV_FuelOperationFileInfo.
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
using DBServices.EI.EntityLoaders.ILoaders.FileData;


namespace DBServices.EI.EntityLoaders.MRV
{
    internal class MRV_FuelOperationFileInfoDataLoader : IFileDataOwnedByShipLoader<MRV_FuelOperationFileInfo, pms_FileInfo>
    {

        protected override IQueryable<pms_FileInfo> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            List<Expression<Func<pms_FileInfo, bool>>> conditionList = base.GetConditionsForExportToShip(args);

            // With no IdShip, no ship filter is added and only the base conditions apply. A file
            // passes when at least one of its fuel-operation links points at an operation of the
            // given ship.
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
            return ((DbQuery<pms_FileInfo>)Context.pms_FileInfos)
                        .Include(ChangeInfoRecord.EntityName_FileData);
        }

        protected override MRV_FuelOperationFileInfo CreateEntity(pms_FileInfo c_entity)
        {
            return new MRV_FuelOperationFileInfo(c_entity);
        }

        public override byte[] GetFileData(int idFileInfo)
        {
            return PMS_FileInfoData.GetFileData(idFileInfo);
        }
    }
}

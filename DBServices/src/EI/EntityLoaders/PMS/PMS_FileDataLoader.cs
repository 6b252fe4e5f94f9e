/*
 * Selects the ship file-info records whose file data must be exported in either direction, and
 * wraps each row in a PMS_FileInfo_Ship object. Both directions use one query, which also loads
 * the row's own file-data change record and its linked library file info, and one shared
 * change-date condition. Export to ships also keeps only the requested ship's files.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.PMS;

namespace DBServices.EI.EntityLoaders.PMS
{
    /// <summary>
    /// Загрузчик данных файла для кораблей.
    /// </summary>
    internal class PMS_FileDataLoader : IFileDataOwnedByShipLoader<PMS_FileInfo_Ship, pms_FileInfo_Ship>
    {
        public PMS_FileDataLoader()
        {
            // Both exporters are told not to apply their common condition, so selection rests on
            // the conditions this class supplies.
            _ExporterToCompany.UseCommonCondition = false;
            _ExporterToShip.UseCommonCondition = false;
        }

        protected override IQueryable<pms_FileInfo_Ship> GetForExportToShip(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_FileInfo_Ship, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            List<Expression<Func<pms_FileInfo_Ship, bool>>> lambdaList = GetCommonConditionsForExport(args);
            // When no ship id is given, files of every ship stay in the list.
            if (args.IdShip != null) lambdaList.Add(item => item.IdShip == args.IdShip.Value);
            return lambdaList;
        }

        protected override IQueryable<pms_FileInfo_Ship> GetForExportToCompany(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_FileInfo_Ship, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            return GetCommonConditionsForExport(args);
        }

        /// <summary>
        /// The library file info is included because the export condition reads its change record.
        /// </summary>
        private ObjectQuery<pms_FileInfo_Ship> getForExportWithCommonReference(MainContext context)
        {
            var query = context.pms_FileInfo_Ships
                               .Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName_FileData)
                               .Include(DBServices.PMS_FileLibInfo.EntityName);
            return query;
        }

        /// <summary>
        /// A row qualifies when its library file's data has a modify date before the package date
        /// and the row has not been exported since then. When the library file has no modify date,
        /// the row's own modify date is tested the same way. Example: library modified on day 5 and
        /// package date on day 10. A row last exported on day 3 qualifies, and one exported on day
        /// 6 does not.
        /// </summary>
        protected List<Expression<Func<pms_FileInfo_Ship, bool>>> GetCommonConditionsForExport(EIArgs args)
        {
            var conditions = new List<Expression<Func<pms_FileInfo_Ship, bool>>>()
            {
                item => item.pms_FileLibInfo.C_ChangeInfoFileData.ModifyDate != null && 
                        item.pms_FileLibInfo.C_ChangeInfoFileData.ModifyDate < args.CurrentPackageDate &&
                        (item.C_ChangeInfoFileData.ExportDate == null ||
                         item.C_ChangeInfoFileData.ExportDate < item.pms_FileLibInfo.C_ChangeInfoFileData.ModifyDate)
                        
                        ||
                        
                        item.pms_FileLibInfo.C_ChangeInfoFileData.ModifyDate == null &&
                        item.C_ChangeInfoFileData.ModifyDate != null && 
                        item.C_ChangeInfoFileData.ModifyDate < args.CurrentPackageDate &&
                        (item.C_ChangeInfoFileData.ExportDate == null ||
                         item.C_ChangeInfoFileData.ExportDate < item.C_ChangeInfoFileData.ModifyDate)
            };
            return conditions;
        }

        protected override DBServices.PMS.PMS_FileInfo_Ship CreateEntity(pms_FileInfo_Ship c_entity)
        {
            return new DBServices.PMS.PMS_FileInfo_Ship(c_entity);
        }
    }
}

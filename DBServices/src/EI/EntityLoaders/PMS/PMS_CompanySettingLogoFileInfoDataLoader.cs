/*
 * Selects company-logo file-info rows for export toward ships and wraps each row in a logo
 * file-info entity. The export query includes the file-data change info and the export-info set.
 * The base ship-export conditions are extended so that only files linked to at least one
 * company-setting logo entry are selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.PMS.FileInfo;
using DBServices.UsualEntity;
using DBServices.EI.EntityLoaders.ILoaders.FileData;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_CompanySettingLogoFileInfoDataLoader :
        IPMSFileDataOwnedByCompanyLoader<PMS_CompanySettingLogoFileInfo>
    {
        protected override IQueryable<pms_FileInfo> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }
        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var conditionList = base.GetConditionsForExportToShip(args);
            // A file with no logo link is excluded even when every base condition matches.
            conditionList.Add(item =>
                         item.pms_CompanySetting_LogoFiles.Any());
            return conditionList;
        }

        private System.Data.Entity.Infrastructure.DbQuery<pms_FileInfo> getForExportWithCommonReference(
            MainContext context)
        {
            return context
                .pms_FileInfos
                .Include(ChangeInfoRecord.EntityName_FileData)
                .Include(PMS_FileDataExportInfo.EntitySetName);
        }

        /// <summary>
        /// Wraps the row without a context, so the wrapper gets only what the export query loaded.
        /// </summary>
        protected override PMS_CompanySettingLogoFileInfo CreateEntity(pms_FileInfo c_entity)
        {
            return new PMS_CompanySettingLogoFileInfo(c_entity);
        }
    }
}

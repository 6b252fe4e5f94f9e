/*
 * Handles company setting logo files for a base loader of company-owned entities. The rows come
 * from the file-info set, which the requisition and job order item file loaders in this code also
 * read. Export therefore adds a condition that keeps only files linked to at least one company
 * setting as a logo. Export also eager-loads change info, the file data, and the path from each
 * link row to its company setting. Loading by id or outer id adds no logo filter and loads no link
 * path.
 */
using BaseLib;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.PMS;
using DBServices.UsualEntity;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_CompanySettingLogoFileInfoLoader : IEntityOwnedByCompanyLoader<PMS_CompanySettingLogoFileInfo, pms_FileInfo>
    {
        protected override IQueryable<pms_FileInfo> GetForExportToShip(MainContext context, EIArgs args)
        {
            // The dotted include path "RefEntitySetName.EntityName" brings the link rows and the
            // company setting each one points to, so the exported file carries its owner.
            return context.pms_FileInfos.Include(ChangeInfoRecord.EntityName).Include(ChangeInfoRecord.EntityName_FileData).
                    Include(string.Format("{0}.{1}", PMS_CompanySettingLogoFileInfo.RefEntitySetName, PMS_CompanySetting.EntityName));
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            // The logo condition is appended to the base list rather than replacing it, so any
            // conditions the base adds still apply.
            var conditions = base.GetConditionsForExportToShip(args);
            // Without this, every file in the shared set, including requisition and job order item
            // files, would be exported as a logo file.
            conditions.Add(item => item.pms_CompanySetting_LogoFiles.Any());
            return conditions;
        }

        protected override IQueryable<pms_FileInfo> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            // There is no logo filter here, so a lookup by id succeeds for any file row, whatever
            // it is linked to.
            var query = context.pms_FileInfos as IQueryable<pms_FileInfo>;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName).Include(ChangeInfoRecord.EntityName_FileData);
            return query;
        }

        protected override PMS_CompanySettingLogoFileInfo CreateEntity(pms_FileInfo c_entity)
        {
            return new PMS_CompanySettingLogoFileInfo(c_entity);
        }

        protected override PMS_CompanySettingLogoFileInfo CreateEntityLoadedByIdOrIDOuter(pms_FileInfo c_entity, MainContext context)
        {
            return new PMS_CompanySettingLogoFileInfo(c_entity, context);
        }
    }
}

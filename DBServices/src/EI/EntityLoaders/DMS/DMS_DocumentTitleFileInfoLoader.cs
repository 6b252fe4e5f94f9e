/*
 * Supplies the query, filter and wrapper construction for document title file records sent toward
 * ships. It reads the same dms_FileInfos set as the document file loader and keeps its own rows
 * through the title link collection.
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
    internal class DMS_DocumentTitleFileInfoLoader : IEntityOwnedByCompanyLoader<DMS_DocumentTitleFileInfo, dms_FileInfo>
    {
        protected override IQueryable<dms_FileInfo> GetForExportToShip(MainContext context, EI.EIArgs args)
        {
            // Eager-loads change info, file data and, through the dotted path, the title links
            // with each link's title.
            return context.dms_FileInfos
                .Include(ChangeInfoRecord.EntityName)
                .Include(ChangeInfoRecord.EntityName_FileData)
                .Include(String.Format("{0}.{1}", DMS_DocumentTitleFileInfo.RefEntitySetName, DMS_DocumentTitle.EntityName))
                ;
        }

        protected override List<Expression<Func<dms_FileInfo, bool>>> GetConditionsForExportToShip(EI.EIArgs args)
        {
            // No ship filter is added, so every title-linked file passes regardless of ship.
            List<Expression<Func<dms_FileInfo, bool>>> res = base.GetConditionsForExportToShip(args);
            res.Add(item => item.dms_DocumentTitle_Files.Any()); // this condition lets extract only those documents which belong to the updated DMS Documents   
            return res;
        }

        protected override IQueryable<dms_FileInfo> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var res = context.dms_FileInfos as IQueryable<dms_FileInfo>;
            // With the flag off the bare set is returned. Title links are not eager-loaded on this
            // path.
            if (loadWithReferences)
                res = res
                    .Include(ChangeInfoRecord.EntityName)
                    .Include(ChangeInfoRecord.EntityName_FileData);
            return res;
        }

        #region IEntityLoader2 Members

        protected override DMS_DocumentTitleFileInfo CreateEntity(dms_FileInfo c_entity)
        {
            return new DMS_DocumentTitleFileInfo(c_entity);
        }

        protected override DMS_DocumentTitleFileInfo CreateEntityLoadedByIdOrIDOuter(dms_FileInfo c_entity, MainContext context)
        {
            // Only this path hands the context to the wrapper; CreateEntity builds it from the row
            // alone.
            return new DMS_DocumentTitleFileInfo(c_entity, context);
        }

        #endregion
    }
}

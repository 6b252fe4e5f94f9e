/*
 * Supplies the company-owned loader base with document-title queries and DMS_DocumentTitle
 * wrappers, for export to ships and for loading by Id or IDOuter.
 */
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.DMS;

namespace DBServices.EI.EntityLoaders.DMS
{
    internal class DMS_DocumentTitleLoader : IEntityOwnedByCompanyLoader<DMS_DocumentTitle, dms_DocumentTitle>
    {
        protected override IQueryable<dms_DocumentTitle> GetForExportToShip(MainContext context)
        {
            // Only titles whose partition has IsForVesselDocumentation set are sent to ships; the
            // partition is included because the filter reads it.
            return context.dms_DocumentTitles.Include(ChangeInfoRecord.EntityName).Include(DMS_Partition.EntityName).
                Where(item=>item.dms_Partition.IsForVesselDocumentation);
        }

        protected override IQueryable<dms_DocumentTitle> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            return loadWithReferences ? context.dms_DocumentTitles.Include(ChangeInfoRecord.EntityName) : context.dms_DocumentTitles;
        }

        protected override DMS_DocumentTitle CreateEntity(dms_DocumentTitle c_entity)
        {
            return new DMS_DocumentTitle(c_entity);
        }

        /// <summary>
        /// The wrapper stays tied to the context that loaded the row, unlike CreateEntity.
        /// </summary>
        protected override DMS_DocumentTitle CreateEntityLoadedByIdOrIDOuter(dms_DocumentTitle c_entity, MainContext context)
        {
            return new DMS_DocumentTitle(c_entity, context);
        }
    }
}

/*
 * Supplies the company-owned loader base class with material catalogue queries and wrappers.
 * Export to ships always includes the change-info path, loading by ID includes it only when
 * references are asked for, and each pms_MaterialCatalogue row is wrapped in a
 * PMS_MaterialCatalogue.
 */
using DBServices.EDM;
using DBServices.EI.EntityLoaders;
using DBServices.PMS;
using DBServices.UsualEntity;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_MaterialCatalogueLoader : IEntityOwnedByCompanyLoader<PMS_MaterialCatalogue, DBServices.EDM.pms_MaterialCatalogue>
    {
        protected override IQueryable<pms_MaterialCatalogue> GetForExportToShip(MainContext context)
        {
            return context.pms_MaterialCatalogues.Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<pms_MaterialCatalogue> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_MaterialCatalogue> list = context.pms_MaterialCatalogues;
            // Skipping the include keeps the query to the catalogue table alone.
            if (loadWithReferences)
                list = list.Include(ChangeInfoRecord.EntityName);
            return list;
        }

        protected override PMS_MaterialCatalogue CreateEntity(pms_MaterialCatalogue c_entity)
        {
            return new PMS_MaterialCatalogue(c_entity);
        }

        /// <summary>
        /// Used for ID-based loads, where the wrapper also receives the context.
        /// </summary>
        protected override PMS_MaterialCatalogue CreateEntityLoadedByIdOrIDOuter(pms_MaterialCatalogue c_entity, MainContext context)
        {
            return new PMS_MaterialCatalogue(c_entity, context);
        }
    }
}

/*
 * Provides the hooks that a base loader of company-owned entities calls for spare manufacturer
 * catalogs. Export to a ship reads every catalog row with its change-info reference eager-loaded,
 * and adds no condition of its own. Loading by id or outer id starts from the bare set and
 * includes change info only when references are requested. Each row is wrapped in its domain
 * object, and rows loaded by id also receive the context.
 */
using BaseLib;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.PMS;
using DBServices.UsualEntity;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_SpareManufacturerCatalogLoader : IEntityOwnedByCompanyLoader<PMS_SpareManufacturerCatalog, pms_SpareManufacturerCatalog>
    {
        /// <summary>
        /// This method has no filter, so whether a catalog row is exported depends only on what the
        /// base loader adds.
        /// </summary>
        protected override IQueryable<pms_SpareManufacturerCatalog> GetForExportToShip(MainContext context, EIArgs args)
        {
            return context.pms_SpareManufacturerCatalogs.Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<pms_SpareManufacturerCatalog> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            // The set is cast to IQueryable so that the Include result below can be reassigned to
            // the same variable.
            var query = context.pms_SpareManufacturerCatalogs as IQueryable<pms_SpareManufacturerCatalog> ;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);
            return query;
        }

        protected override PMS_SpareManufacturerCatalog CreateEntity(pms_SpareManufacturerCatalog c_entity)
        {
            return new PMS_SpareManufacturerCatalog(c_entity);
        }

        /// <summary>
        /// The context is passed to the domain object here, while CreateEntity builds from the row
        /// alone.
        /// </summary>
        protected override PMS_SpareManufacturerCatalog CreateEntityLoadedByIdOrIDOuter(pms_SpareManufacturerCatalog c_entity, MainContext context)
        {
            return new PMS_SpareManufacturerCatalog(c_entity, context);
        }
    }
}

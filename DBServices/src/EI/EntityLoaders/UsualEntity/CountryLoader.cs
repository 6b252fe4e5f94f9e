/*
 * Loads countries, which are owned by the company. Ship export reads every country with its change
 * info and relies on the inherited ModifyDate-after-last-package filter. Company export is refused
 * by the base class. Lookups by id or IDOuter read the same table, with null IDOuter conditions
 * from the base.
 */
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.EI.Services;
using DBServices.PERSONAL;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.UsualEntity
{
    /// <summary> Country Entity Loader </summary>
    class CountryLoader : IEntityOwnedByCompanyLoader<Country, C_Country>
    {
        #region Export

        /// <summary>
        /// No ship filter here; unless recovering, the inherited conditions keep only rows modified
        /// after LastPackageDate.
        /// </summary>
        protected override IQueryable<C_Country> GetForExportToShip(MainContext context, EIArgs args)
        {
            return context.C_Countries.Include(ChangeInfoRecord.EntityName);
        }

        #endregion

        #region Import

        protected override IQueryable<C_Country> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            DbQuery<C_Country> result = context.C_Countries;

            // DbQuery.Include returns a new query, so the result is reassigned; without references
            // only the country rows are read.
            if(loadWithReferences)
                result = result.Include(ChangeInfoRecord.EntityName);

            return result;
        }

        #endregion

        #region Common

        /// <summary>
        /// The export entity is built from the container alone, while the id or IDOuter variant
        /// below also receives the context.
        /// </summary>
        protected override Country CreateEntity(C_Country c_entity)
        {
            return new Country(c_entity);
        }

        protected override Country CreateEntityLoadedByIdOrIDOuter(C_Country c_entity, MainContext context)
        {
            return new Country(c_entity, context);
        }

        #endregion
    }
}

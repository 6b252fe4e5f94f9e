/*
 * Loads ship types, which are owned by the company and sent to ships. Ship export reads every type
 * with its change info, filtered by the inherited ModifyDate-after-last-package rule. Company
 * export is refused by the base class. Lookups by id or IDOuter read the same table.
 */
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.EI.Services;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.UsualEntity
{
    /// <summary> ShipType Loader </summary>
    class ShipTypeLoader : IEntityOwnedByCompanyLoader<ShipType, C_ShipType>
    {
        #region Export

        /// <summary>
        /// No ship filter; the inherited conditions skip the date check while recovering.
        /// </summary>
        protected override IQueryable<C_ShipType> GetForExportToShip(MainContext context, EIArgs args)
        {
            return context.C_ShipTypes.Include(ChangeInfoRecord.EntityName);
        }

        #endregion

        #region Import

        protected override IQueryable<C_ShipType> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            DbQuery<C_ShipType> result = context.C_ShipTypes;

            // Include returns a new query, so the reassignment is needed; otherwise only the type
            // rows are loaded.
            if(loadWithReferences)
                result = result.Include(ChangeInfoRecord.EntityName);

            return result;
        }

        #endregion

        #region Common

        protected override ShipType CreateEntity(C_ShipType c_entity)
        {
            return new ShipType(c_entity);
        }

        /// <summary>
        /// Unlike CreateEntity, this also hands the loading context to the entity.
        /// </summary>
        protected override ShipType CreateEntityLoadedByIdOrIDOuter(C_ShipType c_entity, MainContext context)
        {
            return new ShipType(c_entity, context);
        }

        #endregion
    }
}

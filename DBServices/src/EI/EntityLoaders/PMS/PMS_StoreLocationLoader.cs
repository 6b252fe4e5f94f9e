/*
 * Supplies the ship-owned import/export loader for store locations, which can travel toward the
 * company but not to a ship. Company export loads each location with its change-info record.
 * Loading by id or outer id includes that record only when references are requested, and the
 * outer-id lookup is limited to the given ship.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS
{
    /// <summary>
    /// Вспомогательный объект импорта/экспорта для PMS_StoreLocation
    /// </summary>
    internal class PMS_StoreLocationLoader : IEntityOwnedByShipLoader<PMS_StoreLocation, pms_StoreLocation>
    {
        protected override IQueryable<pms_StoreLocation> GetForExportToShip(MainContext context)
        {
            // Any call throws, so this loader produces no query for ship export.
            throw new NotImplementedException();//Экспорт в судно невозможен
        }
        protected override IQueryable<pms_StoreLocation> GetForExportToCompany(MainContext Context)
        {
 	        // The location's change-info record is loaded together with each row for the company
 	        // export.
 	        return Context.pms_StoreLocations.Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<pms_StoreLocation> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_StoreLocation> result = context.pms_StoreLocations;
            // Without references, the bare entity set is returned.
            if (loadWithReferences)
                result = result.Include(ChangeInfoRecord.EntityName);
            return result;
        }
        protected override List<Expression<Func<pms_StoreLocation, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            // Starts from an empty list. A null shipId adds no condition, so locations of every
            // ship match.
            var result = new List<Expression<Func<pms_StoreLocation, bool>>>();
            if (shipId != null)
                 result.Add(item => item.IdShip == shipId.Value);
            return result;
        }
        protected override PMS_StoreLocation CreateEntity(pms_StoreLocation c_entity)
        {
            return new PMS_StoreLocation(c_entity);
        }
        /// <summary>
        /// Receives the query's context, unlike CreateEntity, which wraps the row alone.
        /// </summary>
        protected override PMS_StoreLocation CreateEntityLoadedByIdOrIDOuter(pms_StoreLocation c_entity, MainContext context)
        {
            return new PMS_StoreLocation(c_entity, context);
        }
    }
}

/*
 * Supplies a ship-owned loader with the queries and factories it needs for store items. Export to
 * the company loads each item with its change info, ship spare, location and section, while export
 * to the ship is refused. Lookups by id or outer id can include change info and the ship spare
 * and, when given a ship id, keep items whose ship spare has that IdShip.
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
    internal class PMS_StoreItemLoader : IEntityOwnedByShipLoader<PMS_StoreItem, pms_StoreItem>
    {
        protected override IQueryable<pms_StoreItem> GetForExportToCompany(MainContext context)
        {
            return context.pms_StoreItems.Include(ChangeInfoRecord.EntityName).Include(PMS_Spare_Ship.EntityName).Include(PMS_StoreLocation.EntityName).Include(PMS_StoreSection.EntityName);
        }

        protected override IQueryable<pms_StoreItem> GetForExportToShip(MainContext context)
        {
            // Every call throws, so store items only go from a ship to the company.
            throw new Exception("Inner error: Store item export to ship dont't supported!");
        }

        protected override IQueryable<pms_StoreItem> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_StoreItem> q = context.pms_StoreItems;
            if (loadWithReferences)
            {
                q = q.Include(ChangeInfoRecord.EntityName).Include(PMS_Spare_Ship.EntityName);
            }
            return q;
        }

        protected override List<Expression<Func<pms_StoreItem, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            var conditions = new List<Expression<Func<pms_StoreItem, bool>>>();
            // A null shipId leaves the list empty; with shipId 3 the single condition keeps items
            // whose related spare ship row has IdShip 3.
            if (shipId.HasValue)
                conditions.Add(item => item.pms_Spare_Ship.IdShip == shipId.Value);
            return conditions;
        }

        protected override PMS_StoreItem CreateEntity(pms_StoreItem c_entity)
        {
            return new PMS_StoreItem(c_entity);
        }

        /// <summary>
        /// Unlike CreateEntity, this constructor also receives the context the item was loaded
        /// from.
        /// </summary>
        protected override PMS_StoreItem CreateEntityLoadedByIdOrIDOuter(pms_StoreItem c_entity, MainContext context)
        {
            return new PMS_StoreItem(c_entity, context);
        }
    }
}

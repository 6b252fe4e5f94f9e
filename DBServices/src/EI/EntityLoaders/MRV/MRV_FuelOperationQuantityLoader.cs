/*
 * Loads mrv_FuelOperationQuantity rows for export and for lookup by id or outer id, wrapping each
 * in MRV_FuelOperationQuantity. Both export directions share one query that eager-loads the
 * change-info navigation and the navigation named by MRV_FuelType.EntityName. Ship export adds a
 * filter on the owning fuel operation's ship, while company export adds no condition of its own.
 * Lookups filter on the same ship and load change info only when asked.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Collections.Generic;

using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.MRV;
using DBServices.EI.EntityLoaders.ILoaders;


namespace DBServices.EI.EntityLoaders.MRV
{
    internal class MRV_FuelOperationQuantityLoader : IEntityOwnedByShipLoader<MRV_FuelOperationQuantity, mrv_FuelOperationQuantity>
    {
        protected override IQueryable<mrv_FuelOperationQuantity> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<mrv_FuelOperationQuantity, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            List<Expression<Func<mrv_FuelOperationQuantity, bool>>> conditionList = base.GetConditionsForExportToShip(args);

            // The quantity row has its ship checked through its parent fuel operation, via
            // item.mrv_FuelOperation.IdShip.
            if (args.IdShip.HasValue)
                conditionList.Add(item => item.mrv_FuelOperation.IdShip == args.IdShip.Value);

            return conditionList;
        }


        protected override IQueryable<mrv_FuelOperationQuantity> GetForExportToCompany(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }

        /// <summary>
        /// Returns DbQuery so further Include calls can be chained. The fuel-type include used here
        /// is not repeated in the lookup query below.
        /// </summary>
        private DbQuery<mrv_FuelOperationQuantity> getForExportWithCommonReference(MainContext context)
        {
            return ((DbQuery<mrv_FuelOperationQuantity>)context.mrv_FuelOperationQuantitys)
                        .Include(ChangeInfoRecord.EntityName)
                        .Include(MRV_FuelType.EntityName);
        }


        protected override IQueryable<mrv_FuelOperationQuantity> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            DbQuery<mrv_FuelOperationQuantity> query = context.mrv_FuelOperationQuantitys;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);
            return query;
        }

        protected override List<Expression<Func<mrv_FuelOperationQuantity, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            List<Expression<Func<mrv_FuelOperationQuantity, bool>>> conditionList = new List<Expression<Func<mrv_FuelOperationQuantity, bool>>>();

            // The list starts empty rather than from the base, so without IdShip this loader
            // places no ship limit on the lookup.
            if (args.IdShip.HasValue)
                conditionList.Add(item => item.mrv_FuelOperation.IdShip == args.IdShip.Value);

            return conditionList;
        }


        protected override MRV_FuelOperationQuantity CreateEntity(mrv_FuelOperationQuantity c_entity)
        {
            return new MRV_FuelOperationQuantity(c_entity);
        }

        protected override MRV_FuelOperationQuantity CreateEntityLoadedByIdOrIDOuter(mrv_FuelOperationQuantity c_entity, MainContext context)
        {
            return new MRV_FuelOperationQuantity(c_entity, context);
        }
    }
}

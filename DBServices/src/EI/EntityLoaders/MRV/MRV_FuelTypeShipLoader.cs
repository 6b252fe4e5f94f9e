/*
 * Loads mrv_FuelType_Ship rows, which carry their own IdShip, and wraps each in MRV_FuelTypeShip.
 * Ship export eager-loads change info and the fuel-type navigation and keeps only rows of the
 * target ship. Company export builds no query. Lookup by id or outer id applies the same ship
 * filter, starting from an empty list, and loads change info only when references are requested.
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
    internal class MRV_FuelTypeShipLoader: IEntityOwnedByShipLoader<MRV_FuelTypeShip, mrv_FuelType_Ship>
    {
        protected override IQueryable<mrv_FuelType_Ship> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<mrv_FuelType_Ship, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            List<Expression<Func<mrv_FuelType_Ship, bool>>> conditionList = base.GetConditionsForExportToShip(args);

            // The ship is read straight off the row, unlike the loaders that reach it through a
            // parent fuel operation.
            if (args.IdShip.HasValue)
                conditionList.Add(item => item.IdShip == args.IdShip.Value);

            return conditionList;
        }


        protected override IQueryable<mrv_FuelType_Ship> GetForExportToCompany(MainContext context, EIArgs args)
        {
            // No query is built for the company direction; null is returned in its place.
            return null;
        }

        private DbQuery<mrv_FuelType_Ship> getForExportWithCommonReference(MainContext context)
        {
            // Eager-loads change info and the fuel-type navigation; the lookup query below
            // includes change info alone.
            return ((DbQuery<mrv_FuelType_Ship>)context.mrv_FuelType_Ships)
                        .Include(ChangeInfoRecord.EntityName)
                        .Include(MRV_FuelType.EntityName);
        }


        protected override IQueryable<mrv_FuelType_Ship> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            DbQuery<mrv_FuelType_Ship> query = context.mrv_FuelType_Ships;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);
            return query;
        }

        protected override List<Expression<Func<mrv_FuelType_Ship, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            List<Expression<Func<mrv_FuelType_Ship, bool>>> conditionList = new List<Expression<Func<mrv_FuelType_Ship, bool>>>();

            // Without IdShip the returned list is empty, so this loader adds no ship filter to the
            // lookup.
            if (args.IdShip.HasValue)
                conditionList.Add(item => item.IdShip == args.IdShip.Value);

            return conditionList;
        }


        protected override MRV_FuelTypeShip CreateEntity(mrv_FuelType_Ship c_entity)
        {
            return new MRV_FuelTypeShip(c_entity);
        }

        protected override MRV_FuelTypeShip CreateEntityLoadedByIdOrIDOuter(mrv_FuelType_Ship c_entity, MainContext context)
        {
            return new MRV_FuelTypeShip(c_entity, context);
        }
    }
}

/*
 * Supplies the queries, ship filters and wrapper construction for records linking fuel types to
 * voyage periods. Ship export and load by id reach the ship id through the voyage period and its
 * voyage. Both export directions share a query that also eager-loads the fuel type; company export
 * adds no predicate of its own.
 */
using DBServices.MRV;
using DBServices.UsualEntity;
using DBServices.EI.EntityLoaders.ILoaders;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;

namespace DBServices.EI.EntityLoaders.MRV
{
    internal class MRV_FuelType_VoyagePeriodLoader : IEntityOwnedByShipLoader<MRV_FuelTypeVoyagePeriod, mrv_FuelType_VoyagePeriod>
    {
        #region EntityOwnedByShip overrides

        protected override IQueryable<mrv_FuelType_VoyagePeriod> GetForExportToShip(MainContext context, EI.EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<mrv_FuelType_VoyagePeriod, bool>>> GetConditionsForExportToShip(EI.EIArgs args)
        {
            // The two-step navigation becomes joins in the translated query. A row is kept when
            // its voyage period's voyage has the given IdShip, and nothing is added when IdShip is
            // null.
            var res = base.GetConditionsForExportToShip(args);
            if (args.IdShip.HasValue)
                res.Add(item => item.mrv_VoyagePeriod.mrv_Voyage.IdShip == args.IdShip.Value);
            return res;
        }
        #endregion
        #region EntityOwnedByCompany overrides
        protected override IQueryable<mrv_FuelType_VoyagePeriod> GetForExportToCompany(MainContext context, EI.EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        private DbQuery<mrv_FuelType_VoyagePeriod> getForExportWithCommonReference(MainContext context)
        {
            // The fuel type is eager-loaded for export only; id loading includes change info
            // alone.
            return context.mrv_FuelType_VoyagePeriods.Include(ChangeInfoRecord.EntityName).Include(MRV_FuelType.EntityName);
        }

        #endregion
        #region EntityLoader overrides
        protected override IQueryable<mrv_FuelType_VoyagePeriod> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var res = context.mrv_FuelType_VoyagePeriods as IQueryable<mrv_FuelType_VoyagePeriod>;
            if (loadWithReferences)
                res = res.Include(ChangeInfoRecord.EntityName);
            return res;
        }

        protected override List<Expression<Func<mrv_FuelType_VoyagePeriod, bool>>> GetConditionsForLoadEntityByIDOuter(EI.EIArgs args)
        {
            // Starts from an empty list, so a null IdShip loads without any ship filter. The
            // predicate matches the export one.
            var res = new List<Expression<Func<mrv_FuelType_VoyagePeriod, bool>>>();
            if (args.IdShip.HasValue)
                res.Add(item => item.mrv_VoyagePeriod.mrv_Voyage.IdShip == args.IdShip.Value);
            return res;
        }

        protected override MRV_FuelTypeVoyagePeriod CreateEntity(mrv_FuelType_VoyagePeriod c_entity)
        {
            return new MRV_FuelTypeVoyagePeriod(c_entity);
        }

        protected override MRV_FuelTypeVoyagePeriod CreateEntityLoadedByIdOrIDOuter(mrv_FuelType_VoyagePeriod c_entity, MainContext context)
        {
            return new MRV_FuelTypeVoyagePeriod(c_entity, context);
        }
        #endregion
    }
}

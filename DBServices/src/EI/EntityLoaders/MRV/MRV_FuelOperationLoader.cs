/*
 * Supplies the queries, ship filters and wrapper construction for fuel operation records exchanged
 * between ship and company. Both export directions share one query that eager-loads change info.
 * Ship export and load by id filter on the record's own IdShip, while company export adds no
 * predicate of its own.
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
    internal class MRV_FuelOperationLoader : IEntityOwnedByShipLoader<MRV_FuelOperation, mrv_FuelOperation>
    {
        protected override IQueryable<mrv_FuelOperation> GetForExportToShip(MainContext context, EI.EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<mrv_FuelOperation, bool>>> GetConditionsForExportToShip(EI.EIArgs args)
        {
            // Appends to the base list. With no IdShip nothing is added, so this step does not
            // narrow the rows.
            var res = base.GetConditionsForExportToShip(args);
            if (args.IdShip.HasValue)
                res.Add(item => item.IdShip == args.IdShip.Value);
            return res;
        }

        protected override IQueryable<mrv_FuelOperation> GetForExportToCompany(MainContext context, EI.EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        private DbQuery<mrv_FuelOperation> getForExportWithCommonReference(MainContext context)
        {
            // Returned as DbQuery because Include on the set yields one; both export paths use it.
            return context.mrv_FuelOperations.Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<mrv_FuelOperation> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var res = context.mrv_FuelOperations as IQueryable<mrv_FuelOperation>;
            // Uses the same include as export, but only when the flag is set.
            if (loadWithReferences)
                res = res.Include(ChangeInfoRecord.EntityName);
            return res;
        }

        protected override List<Expression<Func<mrv_FuelOperation, bool>>> GetConditionsForLoadEntityByIDOuter(EI.EIArgs args)
        {
            // Starts from an empty list rather than the base's, so a null IdShip leaves no filter
            // at all. With IdShip 5, only operations whose IdShip is 5 load.
            var res = new List<Expression<Func<mrv_FuelOperation, bool>>>();
            if (args.IdShip.HasValue)
                res.Add(item => item.IdShip == args.IdShip.Value);
            return res;
        }

        protected override MRV_FuelOperation CreateEntity(mrv_FuelOperation c_entity)
        {
            return new MRV_FuelOperation(c_entity);
        }

        protected override MRV_FuelOperation CreateEntityLoadedByIdOrIDOuter(mrv_FuelOperation c_entity, MainContext context)
        {
            return new MRV_FuelOperation(c_entity, context);
        }
    }
}

/*
 * Supplies the queries, ship filters and wrapper construction for voyage records exchanged between
 * ship and company. Both export directions share a query that eager-loads change info and the port
 * named by MRV_Port.EntityName. Ship export and load by id filter on the voyage's own IdShip, and
 * company export adds no predicate of its own.
 */
using DBServices.MRV;
using DBServices.UsualEntity;
using DBServices.EI.EntityLoaders.ILoaders;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Data.Entity.Validation;
using System.Linq.Expressions;
using DBServices.EDM;

namespace DBServices.EI.EntityLoaders.MRV
{
    internal class MRV_VoyageLoader : IEntityOwnedByShipLoader<MRV_Voyage, mrv_Voyage>
    {
        #region EntityOwnedByShipLoader implementation

        protected override IQueryable<mrv_Voyage> GetForExportToShip(MainContext context, EI.EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<mrv_Voyage, bool>>> GetConditionsForExportToShip(EI.EIArgs args)
        {
            // Extends the base list. A null IdShip adds nothing, so this step does not narrow the
            // voyages.
            var res = base.GetConditionsForExportToShip(args);
            if (args.IdShip.HasValue)
                res.Add(item => item.IdShip == args.IdShip.Value);
            return res;
        }
        #endregion

        #region EntityOwnedByCompanyLoader overrides
        
        protected override IQueryable<mrv_Voyage> GetForExportToCompany(MainContext context, EI.EIArgs args)
        {
            return this.getForExportWithCommonReference(context); 
        }

        private DbQuery<mrv_Voyage> getForExportWithCommonReference(MainContext context)
        {
            // Used by both export directions, so an include added here is exported both ways.
            return context.mrv_Voyages.Include(ChangeInfoRecord.EntityName).Include(MRV_Port.EntityName);
        }
        #endregion

        #region EntityLoader overrides

        protected override IQueryable<mrv_Voyage> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var res = context.mrv_Voyages as IQueryable<mrv_Voyage>;
            // Ports are not included for id loading; only change info is, and only with the flag.
            if (loadWithReferences)
                res = res.Include(ChangeInfoRecord.EntityName);
            return res;
        }

        protected override List<Expression<Func<mrv_Voyage, bool>>> GetConditionsForLoadEntityByIDOuter(EI.EIArgs args)
        {
            // Starts empty, so with IdShip 2 only voyages of ship 2 load, and with no IdShip all
            // do.
            var res = new List<Expression<Func<mrv_Voyage, bool>>>();
            if (args.IdShip.HasValue)
                res.Add(item => item.IdShip == args.IdShip.Value);
            return res;
        }

        protected override MRV_Voyage CreateEntity(mrv_Voyage c_entity)
        {
            return new MRV_Voyage(c_entity);
        }

        protected override MRV_Voyage CreateEntityLoadedByIdOrIDOuter(mrv_Voyage c_entity, MainContext context)
        {
            return new MRV_Voyage(c_entity, context);
        }

        #endregion
    }
}

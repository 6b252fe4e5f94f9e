/*
 * Supplies the queries, ship filters and wrapper construction for voyage period records exchanged
 * between ship and company. Ship export and load by id take the ship id from the owning voyage
 * rather than the period. Both export directions share a query that loads the start and end port
 * references; company export adds no predicate of its own.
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
    internal class MRV_VoyagePeriodLoader : IEntityOwnedByShipLoader<MRV_VoyagePeriod, mrv_VoyagePeriod>
    {
        #region EntityOwnedByShipLoader implementation

        protected override IQueryable<mrv_VoyagePeriod> GetForExportToShip(MainContext context, EI.EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<mrv_VoyagePeriod, bool>>> GetConditionsForExportToShip(EI.EIArgs args)
        {
            // A null IdShip adds nothing. Otherwise a period is kept when its voyage belongs to
            // the ship, so for IdShip 6 a voyage on ship 6 keeps all its periods.
            var res = base.GetConditionsForExportToShip(args);
            if (args.IdShip.HasValue)
                res.Add(item => item.mrv_Voyage.IdShip == args.IdShip.Value);
            return res;
        }
        #endregion

        #region EntityOwnedByCompanyLoader overrides

        protected override IQueryable<mrv_VoyagePeriod> GetForExportToCompany(MainContext context, EI.EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        private DbQuery<mrv_VoyagePeriod> getForExportWithCommonReference(MainContext context)
        {
            // Both port includes are needed so that exported periods carry their start and end
            // ports along with change info.
            return context.mrv_VoyagePeriods.Include(ChangeInfoRecord.EntityName).Include(MRV_Port.EntityName_PortStart).Include(MRV_Port.EntityName_PortEnd);
        }
        #endregion

        #region EntityLoader overrides

        protected override IQueryable<mrv_VoyagePeriod> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var res = context.mrv_VoyagePeriods as IQueryable<mrv_VoyagePeriod>;
            if (loadWithReferences)
                res = res.Include(ChangeInfoRecord.EntityName);
            return res;
        }

        protected override List<Expression<Func<mrv_VoyagePeriod, bool>>> GetConditionsForLoadEntityByIDOuter(EI.EIArgs args)
        {
            // Uses an empty start list and the same voyage-based predicate as export, so without
            // IdShip, id loading is unfiltered.
            var res = new List<Expression<Func<mrv_VoyagePeriod, bool>>>();
            if (args.IdShip.HasValue)
                res.Add(item => item.mrv_Voyage.IdShip == args.IdShip.Value);
            return res;
        }

        protected override MRV_VoyagePeriod CreateEntity(mrv_VoyagePeriod c_entity)
        {
            return new MRV_VoyagePeriod(c_entity);
        }

        protected override MRV_VoyagePeriod CreateEntityLoadedByIdOrIDOuter(mrv_VoyagePeriod c_entity, MainContext context)
        {
            return new MRV_VoyagePeriod(c_entity, context);
        }

        #endregion
    }
}

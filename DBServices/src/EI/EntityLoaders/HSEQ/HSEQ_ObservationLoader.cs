/*
 * Loads observations for export in both directions and for loading by id. Export queries
 * eager-load the change record, the inspection, rank and person. The condition lists keep only
 * observations whose inspection has State >= 1, adding a ship test only for export to the ship.
 * Loading by id uses a lighter query and filters by ship alone.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.HSEQ;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.HSEQ
{
    internal class HSEQ_ObservationLoader : IEntityOwnedByShipLoader<HSEQ_Observation, hseq_Observation>
    {
        protected override IQueryable<hseq_Observation> GetForExportToShip(MainContext context, EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<hseq_Observation, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var conditions = base.GetConditionsForExportToShip(args);
            // Without a ship, this method adds only the State test.
            if (args.IdShip.HasValue)
                conditions.Add(item => item.hseq_Inspection.IdShip == args.IdShip.Value);
            conditions.Add(item => item.hseq_Inspection.State >= 1);

            return conditions;
        }

        protected override IQueryable<hseq_Observation> GetForExportToCompany(MainContext context, EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        /// <summary>
        /// This method never reads args.IdShip; only the State test is added to the base list.
        /// </summary>
        protected override List<Expression<Func<hseq_Observation, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            var conditions = base.GetConditionsForExportToCompany(args);
            conditions.Add(item => item.hseq_Inspection.State >= 1);

            return conditions;
        }

        private System.Data.Entity.Infrastructure.DbQuery<hseq_Observation> getForExportWithCommonReference(MainContext context)
        {
            return context.hseq_Observations
                          .Include(ChangeInfoRecord.EntityName)
                          .Include(HSEQ_Inspection.EntityName)
                          .Include(Rank.EntityName)
                          .Include(Person.EntityName);

        }


        /// <summary>
        /// The inspection, rank and person used for export are not included here, only the change
        /// record when references are requested.
        /// </summary>
        protected override IQueryable<hseq_Observation> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            System.Data.Entity.Infrastructure.DbQuery<hseq_Observation> queryBase = context.hseq_Observations;

            if (loadWithReferences)
                queryBase = queryBase.Include(ChangeInfoRecord.EntityName);

            return queryBase;
        }

        /// <summary>
        /// Starts from an empty list, not the base conditions; with no ship the load by id adds no
        /// condition.
        /// </summary>
        protected override List<Expression<Func<hseq_Observation, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            var conditionsList = new List<Expression<Func<hseq_Observation, bool>>>();
            if (args.IdShip.HasValue)
                conditionsList.Add(item => item.hseq_Inspection.IdShip == args.IdShip.Value);
            return conditionsList;
        }

        protected override HSEQ_Observation CreateEntity(hseq_Observation c_entity)
        {
            return new HSEQ_Observation(c_entity);
        }

        /// <summary>
        /// Entities loaded by id get the context; CreateEntity builds them from the row alone.
        /// </summary>
        protected override HSEQ_Observation CreateEntityLoadedByIdOrIDOuter(hseq_Observation c_entity, MainContext context)
        {
            return new HSEQ_Observation(c_entity, context);
        }
    }
}

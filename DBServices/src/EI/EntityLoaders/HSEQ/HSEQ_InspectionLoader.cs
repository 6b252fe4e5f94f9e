/*
 * Supplies the queries, filter expressions and wrapper construction that a ship-owned loader base
 * uses for inspection records. Export in either direction starts from one query that eagerly loads
 * the change-info, inspection-name and inspector references. The base export conditions are then
 * extended with a state floor of Validé, plus a ship match for ship export when a ship id is
 * given. Loading by id or outer id uses a lighter query that includes only the change-info
 * reference, and only on request, filtered by ship when args carries one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices.HSEQ;
using System.Linq.Expressions;
using DBServices.EI.EntityLoaders.ILoaders;

namespace DBServices.EI.EntityLoaders.HSEQ
{
    internal class HSEQ_InspectionLoader : IEntityOwnedByShipLoader<DBServices.HSEQ.HSEQ_Inspection, hseq_Inspection>
    {
        protected override IQueryable<hseq_Inspection> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<hseq_Inspection, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var conditionList = base.GetConditionsForExportToShip(args);
            // With no ship id nothing is added, so ship export then rests on the base conditions
            // alone and the Validé floor is not applied either.
            if (args.IdShip != null)
                conditionList.Add(item => item.IdShip == (int)args.IdShip && item.State >= hseq_Inspection_State.Validé);
            return conditionList;
        }

        protected override IQueryable<hseq_Inspection> GetForExportToCompany(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<hseq_Inspection, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            var conditionList = base.GetConditionsForExportToCompany(args);
            // Company export adds the state floor unconditionally, whether or not args carries a
            // ship id.
            conditionList.Add(item => item.State >= hseq_Inspection_State.Validé);
            return conditionList;
        }

        /// <summary>
        /// Each Include names a reference by its entity-name constant, so a renamed navigation
        /// property must be mirrored in that constant.
        /// </summary>
        private System.Data.Entity.Infrastructure.DbQuery<hseq_Inspection> getForExportWithCommonReference(MainContext context)
        {
            return context
                .hseq_Inspections
                .Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName)
                .Include(HSEQ_InspectionName.EntityName)
                .Include(HSEQ_Inspector.EntityName);
        }

        protected override IQueryable<hseq_Inspection> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            System.Data.Entity.Infrastructure.DbQuery<hseq_Inspection> q = context
                .hseq_Inspections;
            // Without references the bare set is returned, so wrappers built from it see only
            // scalar columns until something else loads more.
            if (loadWithReferences)
                q = q.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName);
            return q;
        }

        protected override List<Expression<Func<hseq_Inspection, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            // Starts from a fresh list rather than a base list, so only the ship filter applies;
            // with no ship id the list stays empty and nothing is filtered.
            var conditionList = new List<Expression<Func<hseq_Inspection, bool>>>();
            if (args.IdShip != null)
                conditionList.Add(item =>
                    item.IdShip == (int)args.IdShip);
            return conditionList;
        }

        protected override DBServices.HSEQ.HSEQ_Inspection CreateEntity(hseq_Inspection c_entity)
        {
            return new DBServices.HSEQ.HSEQ_Inspection(c_entity);
        }

        /// <summary>
        /// Unlike CreateEntity, this path hands the context to the wrapper, which gives it a way to
        /// reach related data later.
        /// </summary>
        protected override DBServices.HSEQ.HSEQ_Inspection CreateEntityLoadedByIdOrIDOuter(hseq_Inspection c_entity, MainContext context)
        {
            return new DBServices.HSEQ.HSEQ_Inspection(c_entity, context);
        }
    }
}

/*
 * Supplies job-plan queries and factories for the generic ship-owned loader. Job plans go to the
 * company together with their change info and job, filtered by requisition status, while export to
 * ship is refused with an exception. Loading by outer id can be limited to one ship. Removal marks
 * the plan as deleted, saves it, records the context used and then deletes its reserves.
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
    internal class PMS_JobPlanLoader:IEntityOwnedByShipLoader<PMS_JobPlan, pms_JobPlan>
    {
        protected override IQueryable<pms_JobPlan> GetForExportToCompany(MainContext context)
        {
            return context.pms_JobPlans
                .Include(ChangeInfoRecord.EntityName)
                .Include(PMS_Job.EntityName);
        }

        protected override List<Expression<Func<pms_JobPlan, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            List<Expression<Func<pms_JobPlan, bool>>> result = base.GetConditionsForExportToCompany(args);
            // Appended to the base conditions. A plan with no job order item always passes; one
            // tied to an item passes only when that item's requisition status is at least 1, so
            // status 0 holds it back.
            result.Add(item => item.IdJobOrderItem == null || item.pms_JobOrderItem.pms_Requisition.Status >= 1);
            return result;
        }

        protected override IQueryable<pms_JobPlan> GetForExportToShip(MainContext context)
        {
            // Always throws, so job plans never travel from company to ship.
            throw new Exception("Inner error: Job plan export to ship dont't supported!");
        }

        protected override IQueryable<pms_JobPlan> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_JobPlan> result = context.pms_JobPlans;
            if (loadWithReferences)
                result = result.Include(ChangeInfoRecord.EntityName);
            return result;
        }

        protected override List<Expression<Func<pms_JobPlan, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            List<Expression<Func<pms_JobPlan, bool>>> conditions = new List<Expression<Func<pms_JobPlan,bool>>>();
            // With a null shipId the list stays empty and no ship filter applies.
            if (shipId.HasValue)
                conditions.Add(item => item.pms_Job.IdShip == shipId.Value);
            return conditions;
        }

        protected override PMS_JobPlan CreateEntity(pms_JobPlan c_entity)
        {
            return new PMS_JobPlan(c_entity);
        }

        protected override PMS_JobPlan CreateEntityLoadedByIdOrIDOuter(pms_JobPlan c_entity, MainContext context)
        {
            return new PMS_JobPlan(c_entity, context);
        }

        protected internal override void DeleteByRemoveCommandInTransact(PMS_JobPlan entity, ref List<UsedContext> listUsedContext)
        {
            entity.Result = JobPlanResult.Deleted;
            // DetectChangesBeforeSave makes the save pick up the Result value set just above.
            entity.Save(SaveOptions.DetectChangesBeforeSave);
            // The entity's context is added to the shared list before the reserves are deleted,
            // and that deletion receives the same list by ref.
            listUsedContext.Add(new UsedContext(entity._context, true));
            entity.DeleteJobPlanReservesInTransact(ref listUsedContext);
        }
    }
}

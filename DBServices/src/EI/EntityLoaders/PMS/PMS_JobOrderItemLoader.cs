/*
 * Supplies the ship-owned import/export loader for job order items, whose ship is reached through
 * their requisition rather than a column of their own. Export in both directions shares one query
 * that includes the change info and the requisition. Export to a ship can narrow by ship, and
 * export to the company keeps only items tied to a requisition. Loading by outer id is filtered by
 * the requisition's ship.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.PMS.Requisition;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_JobOrderItemLoader : IEntityOwnedByShipLoader<PMS_JobOrderItem, pms_JobOrderItem>
    {
        protected override IQueryable<pms_JobOrderItem> GetForExportToShip(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }
        protected override List<Expression<Func<pms_JobOrderItem, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var result = base.GetConditionsForExportToShip(args);
            // A ship id in the arguments adds a filter on the requisition's IdShip on top of the
            // base conditions; with no ship id, only the base conditions apply.
            if (args.IdShip.HasValue)
                result.Add(item => item.pms_Requisition.IdShip == args.IdShip.Value);
            return result;
        }

        protected override IQueryable<pms_JobOrderItem> GetForExportToCompany(MainContext context)
        {
            //Подтвержденные Requisition
            return getForExportWithCommonReference(context);
        }
        protected override List<Expression<Func<pms_JobOrderItem, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            var result = base.GetConditionsForExportToCompany(args);
            // Two conditions are added to the base list: the item must have a requisition, and
            // that requisition's Status must be at least 1. A requisition with Status 0 keeps its
            // items out of the company export.
            result.Add(item => item.IdRequisition != null);
            result.Add(item => item.pms_Requisition.Status >= 1);
            return result;
        }

        private ObjectQuery<pms_JobOrderItem> getForExportWithCommonReference(MainContext context)
        {
            // Both export queries use this shared query, which loads each item's change info and
            // requisition.
            return context.pms_JobOrderItems.Include(ChangeInfoRecord.EntityName).Include(PMS_Requisition.EntityName);
        }

        protected override IQueryable<pms_JobOrderItem> GetAllForLoadingByIdOrIDOuter(MainContext context , bool loadWithReferences)
        {
           // Unlike the export query, this one never includes the requisition, even when
           // references are requested.
           ObjectQuery<pms_JobOrderItem> result = context.pms_JobOrderItems;
           if (loadWithReferences)
               result = result.Include(ChangeInfoRecord.EntityName);
           return result;
        }

        protected override List<Expression<Func<pms_JobOrderItem, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            // Starts from an empty list, not the base list. With no ship id, no condition is
            // returned and items of every ship match.
            var result = new List<Expression<Func<pms_JobOrderItem, bool>>>();
            if (shipId.HasValue)
                result.Add(item => item.pms_Requisition.IdShip == shipId.Value);
            return result;
        }

        protected override PMS_JobOrderItem CreateEntity(pms_JobOrderItem c_entity)
        {
            return new PMS_JobOrderItem(c_entity);
        }

        protected override PMS_JobOrderItem CreateEntityLoadedByIdOrIDOuter(pms_JobOrderItem c_entity, MainContext context)
        {
            var result = new PMS_JobOrderItem(c_entity, context);
            return result;
        }
    }
}

/*
 * Supplies the queries, filters and entity construction for exchanging PMS_SpareOrderItem records,
 * which belong to a ship through their requisition. Both export directions share one query that
 * loads change info, the requisition and the ship spare. Filters extend the base loader's lists
 * rather than starting empty: export to the ship adds a ship match, and export to the company
 * keeps only items already in a requisition that has reached Send status.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Data.Objects;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.PMS.Requisition;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS
{
    /// <summary>
    /// Загрузчик сущностей PMS_SpareOrderItem.
    /// </summary>
    internal class PMS_SpareOrderItemLoader : IEntityOwnedByShipLoader<PMS_SpareOrderItem, pms_SpareOrderItem>
    {
        #region IEntityOwnedByShipLoader

        protected override IQueryable<pms_SpareOrderItem> GetForExportToShip(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_SpareOrderItem, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            // Starts from the base conditions and appends a ship match read through the
            // requisition. Without a ship id, the base conditions are returned unchanged.
            var conditions = base.GetConditionsForExportToShip(args);

            //Отбираем по судну
            if (args.IdShip != null)
                conditions.Add(item => item.pms_Requisition.IdShip == args.IdShip.Value);

            return conditions;
        }
        
        protected override IQueryable<pms_SpareOrderItem> GetForExportToCompany(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_SpareOrderItem, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            var conditions = base.GetConditionsForExportToCompany(args);

            // An item not yet placed in a requisition is never sent to the company.
            conditions.Add(item => item.IdRequisition != null);
            // Status is compared as an integer, so any status whose enum value is at or above Send
            // passes. Items of a requisition still below Send stay on the ship.
            conditions.Add(item => item.pms_Requisition.Status >= (int)RequisitionStatus.Send);

            return conditions;
        }

        private ObjectQuery<pms_SpareOrderItem> getForExportWithCommonReference(MainContext context)
        {
            return context.pms_SpareOrderItems
                .Include(ChangeInfoRecord.EntityName)
                .Include(PMS_Requisition.EntityName)
                .Include(PMS_Spare_Ship.EntityName);
        }

        protected override IQueryable<pms_SpareOrderItem> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_SpareOrderItem> query = context.pms_SpareOrderItems;
            // Only change info is loaded here; the requisition and ship spare are not included.
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);
            return query;
        }

        protected override List<Expression<Func<pms_SpareOrderItem, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            //для объектов на судне не будем загружать какие-либо объекты не относящие к судну
            //кроме системных и связанных с терминалом 
            var conditions = new List<Expression<Func<pms_SpareOrderItem, bool>>>();

            // Restricts by-id loading to items whose requisition belongs to the given ship. With
            // no ship id, nothing is filtered.
            if (shipId != null)
                conditions.Add(item => item.pms_Requisition.IdShip == shipId.Value);

            return conditions;
        }

        protected override PMS_SpareOrderItem CreateEntity(pms_SpareOrderItem c_entity)
        {
            return new PMS_SpareOrderItem(c_entity);
        }

        protected override PMS_SpareOrderItem CreateEntityLoadedByIdOrIDOuter(pms_SpareOrderItem c_entity, MainContext context)
        {
            return new PMS_SpareOrderItem(c_entity, context);
        }

        #endregion
    }
}

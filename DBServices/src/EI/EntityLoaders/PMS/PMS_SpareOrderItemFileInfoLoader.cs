/*
 * Loads pms_FileInfo rows attached to spare order items and wraps each in
 * PMS_SpareOrderItemFileInfo. Both export directions use one query that eager-loads change info,
 * file data and the path from the file's link set to its spare order item. Rows are then filtered
 * by requisition status: only files whose requisition status is at or above ReadyToSend go out.
 * Ship export also requires that same requisition to belong to the ship. Lookup by id or outer id
 * uses a looser, ship-only filter on the first linked item.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;

using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.PMS.Requisition;
using DBServices.EI.EntityLoaders.ILoaders;


namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_SpareOrderItemFileInfoLoader : IEntityOwnedByShipLoader<PMS_SpareOrderItemFileInfo, pms_FileInfo>
    {
        protected override IQueryable<pms_FileInfo> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExport(context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            List<Expression<Func<pms_FileInfo, bool>>> conditionList = base.GetConditionsForExportToShip(args);

            return getConditionsByRequisitionStatusAndShip(args.IdShip, conditionList);
        }

        protected override IQueryable<pms_FileInfo> GetForExportToCompany(MainContext Context, EIArgs args)
        {
            return getForExport(Context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            List<Expression<Func<pms_FileInfo, bool>>> conditionList = base.GetConditionsForExportToCompany(args);

            // Passing null drops the ship test, so company export keeps any file with at least one
            // requisition at or above ReadyToSend.
            return getConditionsByRequisitionStatusAndShip(null, conditionList);
        }

        private static List<Expression<Func<pms_FileInfo, bool>>> getConditionsByRequisitionStatusAndShip(int? idShip, List<Expression<Func<pms_FileInfo, bool>>> conditionList)
        {
            // Links are grouped by requisition so that status and ship are tested on the same
            // requisition. Example: a file is linked to requisition A (ship 5, status below
            // ReadyToSend) and requisition B (ship 5, at ReadyToSend); for IdShip 5 it passes
            // through group B. If B belonged to ship 7, no group would meet both tests and the
            // file would fail for ship 5.
            if (idShip.HasValue)
                conditionList.Add(item => item.pms_SpareOrderItem_Files.GroupBy(i => i.pms_SpareOrderItem.pms_Requisition)
                                              .Where(r => r.Key.Status >= (int)RequisitionStatus.ReadyToSend)
                                              .Where(r => r.Key.IdShip == idShip.Value)
                                              .Any());
            else
                conditionList.Add(item => item.pms_SpareOrderItem_Files.Any(i => i.pms_SpareOrderItem.pms_Requisition.Status >= (int)RequisitionStatus.ReadyToSend));

            return conditionList;

        }

        private static List<Expression<Func<pms_FileInfo, bool>>> getConditionsByShip(int idShip, List<Expression<Func<pms_FileInfo, bool>>> conditionList)
        {
            // Compares only the ship of the requisition behind the first linked order item, with
            // no status check.
            conditionList.Add(item => item.pms_SpareOrderItem_Files.FirstOrDefault().pms_SpareOrderItem.pms_Requisition.IdShip == idShip);

            return conditionList;

        }



        private static IQueryable<pms_FileInfo> getForExport(MainContext context)
        {
            // The dotted include built from PMS_SpareOrderItemFileInfo.RefEntitySetName and
            // PMS_SpareOrderItem.EntityName loads each link's order item together with the file.
            return ((DbQuery<pms_FileInfo>)context.pms_FileInfos).Include(ChangeInfoRecord.EntityName)
                                                                 .Include(ChangeInfoRecord.EntityName_FileData)
                                                                 .Include(string.Format("{0}.{1}", PMS_SpareOrderItemFileInfo.RefEntitySetName, PMS_SpareOrderItem.EntityName));
        }

        protected override IQueryable<pms_FileInfo> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            DbQuery<pms_FileInfo> query = context.pms_FileInfos;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName)
                             .Include(ChangeInfoRecord.EntityName_FileData);
            return query;
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            // Starts from an empty list rather than the base conditions, so without IdShip this
            // loader adds no restriction.
            List<Expression<Func<pms_FileInfo, bool>>> conditionList = new List<Expression<Func<pms_FileInfo, bool>>>();

            if (args.IdShip.HasValue)
                conditionList = getConditionsByShip(args.IdShip.Value, conditionList);

            return conditionList;
        }


        protected override PMS_SpareOrderItemFileInfo CreateEntity(pms_FileInfo c_entity)
        {
            return new PMS_SpareOrderItemFileInfo(c_entity);
        }

        protected override PMS_SpareOrderItemFileInfo CreateEntityLoadedByIdOrIDOuter(pms_FileInfo c_entity, MainContext context)
        {
            return new PMS_SpareOrderItemFileInfo(c_entity, context);
        }
    }
}

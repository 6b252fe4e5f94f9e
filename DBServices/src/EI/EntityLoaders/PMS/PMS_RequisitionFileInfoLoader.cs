/*
 * Selects the files attached to requisitions for exchange between ship and company, on a base
 * loader of ship-owned entities. Each file is tied to requisitions through link rows, and a
 * requisition carries both the status and the ship used for filtering. Both export directions
 * require a linked requisition of at least Requested status, and export to ship also requires the
 * requested ship when an id is given. Both exports share one query that eager-loads change info,
 * the file data and the link path to the requisition. Loading by id or outer id checks only the
 * ship of one linked requisition.
 */
using BaseLib;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.PMS;
using DBServices.PMS.BaseObjects;
using DBServices.PMS.Requisition;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_RequisitionFileInfoLoader : IEntityOwnedByShipLoader<PMS_RequisitionFileInfo, pms_FileInfo>
    {
        #region GetFor Export
        /// <summary>
        /// Export to ship and export to company both start from getForExport, and their conditions
        /// decide which files actually leave.
        /// </summary>
        protected override IQueryable<pms_FileInfo> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExport(context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var conditions = base.GetConditionsForExportToShip(args);
            // When args.IdShip is null, this falls back to the status-only condition, just as
            // export to company does.
            return getConditionsByRequisitionStatusAndShip(args.IdShip, conditions);
        }

        protected override IQueryable<pms_FileInfo> GetForExportToCompany(MainContext Context, EIArgs args)
        {
            return getForExport(Context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            var conditions = base.GetConditionsForExportToCompany(args);
            // Passing null means export to company never filters by ship, so requisition files of
            // every ship that pass the status test are included.
            return getConditionsByRequisitionStatusAndShip(null, conditions);
        }

        /// <summary>
        /// With a ship id, a file qualifies when any linked requisition is at least Requested and
        /// belongs to that ship. Without one, any linked requisition that is at least Requested
        /// qualifies the file, so a file linked to several requisitions is found via any of them.
        /// </summary>
        private static List<Expression<Func<pms_FileInfo, bool>>> getConditionsByRequisitionStatusAndShip(int? idShip, List<Expression<Func<pms_FileInfo, bool>>> conditionList)
        {
            // The group keys are the distinct requisitions of the file, and Any over the filtered
            // groups means one requisition must pass both tests together. For example, suppose a
            // file is linked to a Requested requisition of ship 3 and a lower-status one of ship
            // 4. With idShip 3 it qualifies, but with 4 it does not, because status and ship must
            // come from the same requisition.
            if (idShip.HasValue)
                conditionList.Add(item =>
                    item.pms_Requisition_Files.GroupBy(i => i.pms_Requisition)
                    .Where(r => r.Key.Status >= (int)RequisitionStatusType.Requested)
                    .Where(r => r.Key.IdShip == idShip.Value).Any());
            else
                conditionList.Add(item => item.pms_Requisition_Files.Any(i => i.pms_Requisition.Status >= (int)RequisitionStatusType.Requested));
            return conditionList;
        }
        /// <summary>
        /// Only the requisition behind the first link row returned is compared with idShip. No
        /// ordering is applied, so for a file shared across ships, the ship that decides is not
        /// fixed.
        /// </summary>
        private static List<Expression<Func<pms_FileInfo, bool>>> getConditionsByShip(int idShip, List<Expression<Func<pms_FileInfo, bool>>> conditionList)
        {
            conditionList.Add(item => item.pms_Requisition_Files.FirstOrDefault().pms_Requisition.IdShip == idShip);
            return conditionList;
        }

        private static IQueryable<pms_FileInfo> getForExport(MainContext context)
        {
            // The dotted include path brings each link row and its requisition, so the exported
            // file carries the requisitions it belongs to.
            return context.pms_FileInfos.Include(ChangeInfoRecord.EntityName).Include(ChangeInfoRecord.EntityName_FileData).
                    Include(string.Format("{0}.{1}"
                                            , PMS_RequisitionFileInfo.RefEntitySetName
                                            , PMS_Requisition.EntityName));
        }
        #endregion


        #region GetCollection

        /// <summary>
        /// No link path is loaded here, and change info and file data are added only when
        /// references are requested.
        /// </summary>
        protected override IQueryable<pms_FileInfo> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var query = context.pms_FileInfos as IQueryable<pms_FileInfo>;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName).Include(ChangeInfoRecord.EntityName_FileData);
            return query;
        }

        /// <summary>
        /// This method starts from a new list rather than the base list. Without a ship id, it
        /// returns an empty list, so no ship restriction applies.
        /// </summary>
        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            var conditionList = new List<Expression<Func<pms_FileInfo, bool>>>();
            if (args.IdShip.HasValue)
                conditionList = getConditionsByShip(args.IdShip.Value, conditionList);
            return conditionList;
        }
        #endregion

        /// <summary>
        /// Export rows are wrapped from the row alone, while rows loaded by id or outer id also
        /// receive the context below.
        /// </summary>
        protected override PMS_RequisitionFileInfo CreateEntity(pms_FileInfo c_entity)
        {
            return new PMS_RequisitionFileInfo(c_entity);
        }

        protected override PMS_RequisitionFileInfo CreateEntityLoadedByIdOrIDOuter(pms_FileInfo c_entity, MainContext context)
        {
            return new PMS_RequisitionFileInfo(c_entity, context);
        }
    }
}

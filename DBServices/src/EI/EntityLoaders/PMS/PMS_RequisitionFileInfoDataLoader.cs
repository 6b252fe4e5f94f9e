/*
 * Selects file-info rows attached directly to requisitions for export between ship and company,
 * wraps them and reads their binary data. Both directions share a query that includes the
 * file-data change info and the requisition reached through the link set. Both add the same rule
 * to the base conditions: a linked requisition with a Status of at least Emis, limited to the
 * given ship when args carries one. GetFileData reads the bytes through PMS_FileInfoData by
 * file-info id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.PMS.Requisition;
using DBServices.PMS.FileInfo;
using DBServices.EI.EntityLoaders.ILoaders.FileData;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_RequisitionFileInfoDataLoader :
        IFileDataOwnedByShipLoader<PMS_RequisitionFileInfo, pms_FileInfo>
    {
        protected override IQueryable<pms_FileInfo> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            // The base list is extended by the same requisition helper that company export uses.
            var conditionList = base.GetConditionsForExportToShip(args);

            return GetConditionsByRequistion(args, conditionList);
        }



        protected override IQueryable<pms_FileInfo> GetForExportToCompany(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            var conditionList = base.GetConditionsForExportToCompany(args);
            // Company export applies the ship filter too whenever args.IdShip is set.
            return GetConditionsByRequistion(args, conditionList);
        }

        private System.Data.Entity.Infrastructure.DbQuery<pms_FileInfo> getForExportWithCommonReference(MainContext context)
        {
            return context
                .pms_FileInfos
                .Include(ChangeInfoRecord.EntityName_FileData)
                .Include(String.Format("{0}.{1}", PMS_RequisitionFileInfo.RefEntitySetName, PMS_Requisition.EntityName));
        }

        /// <summary>
        /// With a ship id, a file qualifies when any linked requisition of that ship is at least
        /// issued; without one, any linked requisition that is at least issued qualifies the file.
        /// </summary>
        private static List<Expression<Func<pms_FileInfo, bool>>> GetConditionsByRequistion(EIArgs args, List<Expression<Func<pms_FileInfo, bool>>> conditionList)
        {
            // Each link points to exactly one requisition, so the grouping collects the file's
            // distinct requisitions. Example: one file linked to requisitions of ships 2 and 3,
            // both at Emis, passes for IdShip 2 or 3 and fails for 8.
            if (args.IdShip != null)
                conditionList.Add(item =>
                    item
                        .pms_Requisition_Files
                        .GroupBy(i => i.pms_Requisition)
                        .Where(r => r.Key.Status >= pms_Requisition_Status.Emis)
                        .Where(r => r.Key.IdShip == (int)args.IdShip)
                        .Any());
            else
                conditionList.Add(
                    item => item
                        .pms_Requisition_Files
                        .Any(i => i
                            .pms_Requisition
                            .Status >= pms_Requisition_Status.Emis)
                    );
            return conditionList;
        }

        protected override PMS_RequisitionFileInfo CreateEntity(pms_FileInfo c_entity)
        {
            return new PMS_RequisitionFileInfo(c_entity);
        }
        /// <summary>
        /// The id is a file-info id, matching the key of the rows this loader selects.
        /// </summary>
        public override byte[] GetFileData(int idFileInfo)
        {
            return PMS_FileInfoData.GetFileData(idFileInfo);
        }
    }
}

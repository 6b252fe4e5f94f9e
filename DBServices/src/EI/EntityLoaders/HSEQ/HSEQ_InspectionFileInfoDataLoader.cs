/*
 * Picks the pms_FileInfo rows whose file contents are exported with inspections, for export to the
 * ship and to the company alike. Both directions use one query that eager-loads the file-data
 * change record and the inspection link with its inspection. That query is then filtered by the
 * base condition list plus one inspection condition. Unless the export is a recovery, the base
 * list keeps only files never exported or modified since their last export. File bytes are fetched
 * separately by id.
 */
namespace DBServices.EI.EntityLoaders.HSEQ
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using DBServices.EDM;
    using DBServices.UsualEntity;
    using PMS;
    using DBServices.PMS.FileInfo;
    using ILoaders.FileData;
    using DBServices.HSEQ;

    /// <summary>
    /// Связь сущностей
    /// pms_FileInfo - сущность с файлами, которые подлежат выгрузке
    /// HSEQ_InspectionFileInfo - сущность с описанием передаваемой коллекции
    /// </summary>
    internal class HSEQ_InspectionFileInfoDataLoader : IFileDataOwnedByShipLoader<HSEQ_InspectionFileInfo, pms_FileInfo>
    {
        /// <summary>
        /// The args are not read here; the ship filter is added among the conditions instead.
        /// </summary>
        protected override IQueryable<pms_FileInfo> GetForExportToShip(MainContext context, EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var conditionList = base.GetConditionsForExportToShip(args);
            return GetConditionsByRequistion(args, conditionList);
        }

        protected override IQueryable<pms_FileInfo> GetForExportToCompany(MainContext context, EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            var conditionList = base.GetConditionsForExportToCompany(args);
            return GetConditionsByRequistion(args, conditionList);
        }

        private System.Data.Entity.Infrastructure.DbQuery<pms_FileInfo> getForExportWithCommonReference(MainContext context)
        {
            return context.pms_FileInfos
                            .Include(ChangeInfoRecord.EntityName_FileData)

                            .Include(HSEQ_InspectionFileInfo.RefEntitySetName + "." + HSEQ_Inspection.EntityName);
        }

        /// <summary>
        /// Adds one condition to the list it is given and returns that same list. With a ship, a
        /// file qualifies when at least one linked inspection has State &gt;= 1 and belongs to that
        /// ship; grouping by inspection does not change that result. Without a ship, any linked
        /// inspection with State &gt;= 1 is enough, and a file with no links never qualifies.
        /// </summary>
        private static List<Expression<Func<pms_FileInfo, Boolean>>> GetConditionsByRequistion(EIArgs args,
           List<Expression<Func<pms_FileInfo, Boolean>>> conditionList)
        {
            if (args.IdShip.HasValue)
                conditionList.Add(item => item.hseq_Inspection_Files.GroupBy(i => i.hseq_Inspection).Where(r => r.Key.State >= 1)
                                                                            .Where(r => r.Key.IdShip == args.IdShip.Value)
                                                                            .Any());
            else
                conditionList.Add(item => item.hseq_Inspection_Files.Any(i => i.hseq_Inspection.State >= 1));
            return conditionList;
        }

        protected override HSEQ_InspectionFileInfo CreateEntity(pms_FileInfo c_entity)
        {
            return new HSEQ_InspectionFileInfo(c_entity);
        }

        public override byte[] GetFileData(int idFileInfo)
        {
            return PMS_FileInfoData.GetFileData(idFileInfo);
        }
    }
}

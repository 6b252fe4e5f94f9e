/*
 * Picks the pms_FileInfo rows whose file contents are exported with observations, in both export
 * directions. One query serves both, eager-loading the file-data change record and the observation
 * link with its observation. The condition list is the base list plus a test on the inspection
 * that each linked observation belongs to. Unless the export is a recovery, the base list keeps
 * only files never exported or modified since their last export. File bytes are fetched separately
 * by id.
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
    /// HSEQ_ObservationFileInfo - сущность с описанием передаваемой коллекции
    /// </summary>
    internal class HSEQ_ObservationFileInfoDataLoader : IFileDataOwnedByShipLoader<HSEQ_ObservationFileInfo, pms_FileInfo>
    {
        protected override IQueryable<pms_FileInfo> GetForExportToShip(MainContext context, EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var conditionList = base.GetConditionsForExportToShip(args);
            return GetConditionsByRequistion(args, conditionList);
        }

        /// <summary>
        /// The args are not read here; filtering happens in the conditions.
        /// </summary>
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

                            .Include(HSEQ_ObservationFileInfo.RefEntitySetName + "." + HSEQ_Observation.EntityName);
        }

        /// <summary>
        /// Reaches the inspection through the observation. With a ship, a file qualifies when some
        /// linked observation's inspection has State &gt;= 1 and that ship; grouping by inspection
        /// does not change that result. Without a ship, State &gt;= 1 alone decides, and files with
        /// no observation links never qualify.
        /// </summary>
        private static List<Expression<Func<pms_FileInfo, Boolean>>> GetConditionsByRequistion(EIArgs args,
           List<Expression<Func<pms_FileInfo, Boolean>>> conditionList)
        {
            if (args.IdShip.HasValue)
                conditionList.Add(item => item.hseq_Observation_Files.GroupBy(i => i.hseq_Observation.hseq_Inspection).Where(r => r.Key.State >= 1)
                                                                            .Where(r => r.Key.IdShip == args.IdShip.Value)
                                                                            .Any());
            else
                conditionList.Add(item => item.hseq_Observation_Files.Any(i => i.hseq_Observation.hseq_Inspection.State >= 1));
            return conditionList;
        }

        protected override HSEQ_ObservationFileInfo CreateEntity(pms_FileInfo c_entity)
        {
            return new HSEQ_ObservationFileInfo(c_entity);
        }

        /// <summary>
        /// Delegates the read by file-info id to the shared PMS file-data reader.
        /// </summary>
        public override byte[] GetFileData(int idFileInfo)
        {
            return PMS_FileInfoData.GetFileData(idFileInfo);
        }
    }
}

/*
 * Selects the file-info rows attached to inspection observations for export between ship and
 * company, and builds their wrappers. Both export directions share a query that includes change
 * info, file data and the observation reached through the link set named by RefEntitySetName. Each
 * direction adds to the base conditions a rule on the owning inspection: its state must be at
 * least Validé, and for ship export it must also belong to the given ship. Loading by id or outer
 * id uses a separate query with optional references, filtered by the ship of the first linked
 * observation's inspection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.HSEQ
{
    internal class HSEQ_ObservationFileInfoLoader : IEntityOwnedByShipLoader<DBServices.HSEQ.HSEQ_ObservationFileInfo, pms_FileInfo>
    {
        protected override IQueryable<pms_FileInfo> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExport(context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var conditionList = base.GetConditionsForExportToShip(args);
            // args.IdShip may be null here; the helper then falls back to the branch without a
            // ship check.
            return getConditionsByRequisitionStatusAndShip(args.IdShip, conditionList);
        }


        protected override IQueryable<pms_FileInfo> GetForExportToCompany(MainContext Context, EIArgs args)
        {
            return getForExport(Context);
        }
        /// <summary>
        /// Company export passes no ship, so only the validated-state rule is added; any linked
        /// observation whose inspection is at least validated qualifies the file.
        /// </summary>
        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            var conditionList = base.GetConditionsForExportToCompany(args);
            // Passing null always selects the Any branch below, so company export never filters by
            // ship, even when args carries one.
            return getConditionsByRequisitionStatusAndShip(null, conditionList);
        }


        /// <summary>
        /// With a ship id, a file qualifies when any of its observations belongs to an inspection
        /// of that ship that is at least validated; without one, any linked observation whose
        /// inspection is at least validated qualifies the file.
        /// </summary>
        private static List<Expression<Func<pms_FileInfo, bool>>> getConditionsByRequisitionStatusAndShip(int? idShip,
            List<Expression<Func<pms_FileInfo, bool>>> conditionList)
        {
            // Links are grouped by their inspection and a file passes when any group survives both
            // filters. Example: a file linked to two observations of one Validé inspection of ship
            // 5 forms one group, which passes for idShip 5 and fails for idShip 6.
            if (idShip != null)
                conditionList.Add(item =>
                    item
                        .hseq_Observation_Files
                        .GroupBy(i => i.hseq_Observation.hseq_Inspection)
                        .Where(r => r.Key.State >= hseq_Inspection_State.Validé)
                        .Where(r => r.Key.IdShip == idShip.Value)
                        .Any());
            else
                conditionList.Add(
                    item => item
                        .hseq_Observation_Files
                        .Any(i => i
                            .hseq_Observation
                            .hseq_Inspection.State >= hseq_Inspection_State.Validé)
                    );
            return conditionList;
        }
        /// <summary>
        /// Only the first link in the collection is examined, so the ships of any further links
        /// never affect the result.
        /// </summary>
        private static List<Expression<Func<pms_FileInfo, bool>>> getConditionsByShip(int idShip,
           List<Expression<Func<pms_FileInfo, bool>>> conditionList)
        {
            conditionList.Add(item => item
                        .hseq_Observation_Files
                        .FirstOrDefault()
                        .hseq_Observation
                        .hseq_Inspection.IdShip == idShip
                       );
            return conditionList;
        }

        private static IQueryable<pms_FileInfo> getForExport(MainContext context)
        {
            return context
                .pms_FileInfos
                .Include(ChangeInfoRecord.EntityName)
                .Include(ChangeInfoRecord.EntityName_FileData)
                .Include(String.Format("{0}.{1}", DBServices.HSEQ.HSEQ_ObservationFileInfo.RefEntitySetName, DBServices.HSEQ.HSEQ_Observation.EntityName));
        }


        protected override IQueryable<pms_FileInfo> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            System.Data.Entity.Infrastructure.DbQuery<pms_FileInfo> q = context
                .pms_FileInfos;
            // On request only the change-info and file-data references are included; the
            // observation links are not loaded here.
            if (loadWithReferences)
                q = q.Include(ChangeInfoRecord.EntityName)
                    .Include(ChangeInfoRecord.EntityName_FileData);
            return q;
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            // The base conditions are not used on this path; with no ship id the list stays empty.
            var conditionList = new List<Expression<Func<pms_FileInfo, bool>>>();
            if (args.IdShip != null)
                conditionList = getConditionsByShip((int)args.IdShip, conditionList);
            return conditionList;
        }

        protected override DBServices.HSEQ.HSEQ_ObservationFileInfo CreateEntity(pms_FileInfo c_entity)
        {
            return new DBServices.HSEQ.HSEQ_ObservationFileInfo(c_entity);
        }

        protected override DBServices.HSEQ.HSEQ_ObservationFileInfo CreateEntityLoadedByIdOrIDOuter(pms_FileInfo c_entity, MainContext context)
        {
            return new DBServices.HSEQ.HSEQ_ObservationFileInfo(c_entity, context);
        }
    }
}

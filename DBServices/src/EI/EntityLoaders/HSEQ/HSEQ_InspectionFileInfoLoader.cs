/*
 * Loads pms_FileInfo rows tied to inspections as inspection file-info entities, both for export
 * and for loading single records by id. Export queries eager-load the general and file-data change
 * records plus the inspection link. The condition lists add an inspection State >= 1 test, tied to
 * the ship only for export to the ship. Loading by id uses a lighter query and, when a ship is
 * given, keeps only files whose first linked inspection belongs to that ship.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.HSEQ;

namespace DBServices.EI.EntityLoaders.HSEQ
{
    internal class HSEQ_InspectionFileInfoLoader : IEntityOwnedByShipLoader<HSEQ_InspectionFileInfo, pms_FileInfo>
    {
        /// <summary>
        /// The ship filter is applied through the conditions, not through this query.
        /// </summary>
        protected override IQueryable<pms_FileInfo> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExport(context);
        }

        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var conditionList = base.GetConditionsForExportToShip(args);
            // The base list is extended in place with the ship-bound State test.
            return getConditionsByRequisitionStatusAndShip(args.IdShip, conditionList);
        }

        /// <summary>
        /// Uses the same query as export to the ship; args are not read here.
        /// </summary>
        protected override IQueryable<pms_FileInfo> GetForExportToCompany(MainContext Context, EIArgs args)
        {
            return getForExport(Context);
        }

        /// <summary>
        /// The ship is deliberately passed as null, so export to the company checks only the state
        /// of the linked inspections; any one of them with State &gt;= 1 qualifies the file.
        /// </summary>
        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            var conditionList = base.GetConditionsForExportToCompany(args);
            return getConditionsByRequisitionStatusAndShip(null, conditionList);
        }

        private static List<Expression<Func<pms_FileInfo, Boolean>>> getConditionsByRequisitionStatusAndShip(int? idShip, List<Expression<Func<pms_FileInfo, Boolean>>> conditionList)
        {
            // With a ship, any linked inspection may satisfy the condition. Without one, any linked
            // inspection with State >= 1 qualifies the file; a file with no links does not match.
            if (idShip.HasValue)
                conditionList.Add(item => item.hseq_Inspection_Files.GroupBy(i => i.hseq_Inspection).Where(r => r.Key.State >= 1)
                                                                            .Where(r => r.Key.IdShip == idShip.Value)
                                                                            .Any());
            else
                conditionList.Add(item => item.hseq_Inspection_Files.Any(i => i.hseq_Inspection.State >= 1));
            return conditionList;
        }

        /// <summary>
        /// Compares only the ship of the inspection reached through the first link the query
        /// returns, so other links of the same file are not checked.
        /// </summary>
        private static List<Expression<Func<pms_FileInfo, Boolean>>> getConditionsByShip(int idShip, List<Expression<Func<pms_FileInfo, Boolean>>> conditionList)
        {
            conditionList.Add(item => item.hseq_Inspection_Files.FirstOrDefault().hseq_Inspection.IdShip == idShip);
            return conditionList;
        }

        private static IQueryable<pms_FileInfo> getForExport(MainContext context)
        {
            return context.pms_FileInfos
                            .Include(ChangeInfoRecord.EntityName)
                            .Include(ChangeInfoRecord.EntityName_FileData)

                            .Include(HSEQ_InspectionFileInfo.RefEntitySetName + "." + HSEQ_Inspection.EntityName);
        }

        /// <summary>
        /// Without references the bare set is returned; with them only the two change records are
        /// included, not the inspection link used by export.
        /// </summary>
        protected override IQueryable<pms_FileInfo> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            System.Data.Entity.Infrastructure.DbQuery<pms_FileInfo> queryBase = context.pms_FileInfos;

            if (loadWithReferences)
                queryBase = queryBase.Include(ChangeInfoRecord.EntityName).Include(ChangeInfoRecord.EntityName_FileData);

            return queryBase;
        }

        /// <summary>
        /// Starts from an empty list rather than the base conditions, so with no ship the load by
        /// id adds no condition at all.
        /// </summary>
        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            var conditionsList = new List<Expression<Func<pms_FileInfo, bool>>>();
            if (args.IdShip.HasValue)
                conditionsList = getConditionsByShip(args.IdShip.Value, conditionsList);
            return conditionsList;
        }

        protected override HSEQ_InspectionFileInfo CreateEntity(pms_FileInfo c_entity)
        {
            return new HSEQ_InspectionFileInfo(c_entity);
        }

        /// <summary>
        /// Used for entities loaded by id; unlike CreateEntity, it hands the context on to the
        /// entity.
        /// </summary>
        protected override HSEQ_InspectionFileInfo CreateEntityLoadedByIdOrIDOuter(pms_FileInfo c_entity, MainContext context)
        {
            return new HSEQ_InspectionFileInfo(c_entity, context);
        }
    }
}

/*
 * Provides the queries for counter log records on a base loader of ship-owned entities. Both
 * export directions share one query that eager-loads change info and the parent counter. Export to
 * ship can also keep only records whose counter belongs to the requested ship. Loading by id or
 * outer id uses the bare set, with change info added on request, and it applies the same ship
 * test. A record's ship is read through its counter, pms_Counter.IdShip, because these conditions
 * never use a ship field on the record itself.
 */
using BaseLib;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.PMS;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using DBServices.UsualEntity;
using DBServices.PMS.Requisition;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_CounterLogRecordLoader : IEntityOwnedByShipLoader<PMS_CounterLogRecord, pms_CounterLogRecord>
    {
        /// <summary>
        /// Export to company uses the same query as export to ship, and this class adds no
        /// company-side condition of its own.
        /// </summary>
        protected override IQueryable<pms_CounterLogRecord> GetForExportToCompany(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }

        protected override IQueryable<pms_CounterLogRecord> GetForExportToShip(MainContext Context, EIArgs args)
        {
            return getForExportWithCommonReference(Context);
        }

        protected override List<Expression<Func<pms_CounterLogRecord, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            // The ship condition is appended to whatever the base supplies, so it narrows the base
            // selection instead of replacing it.
            var conditionList = base.GetConditionsForExportToShip(args);

            // When IdShip is null, no ship condition is added, and records of every ship pass
            // these conditions.
            if (args.IdShip.HasValue)
                conditionList.Add(item => item.pms_Counter.IdShip == args.IdShip.Value);

            return conditionList;
        }
        /// <summary>
        /// Including the counter sends each record together with the counter it belongs to.
        /// </summary>
        private static IQueryable<pms_CounterLogRecord> getForExportWithCommonReference(MainContext context)
        {
            return context.pms_CounterLogRecords.Include(ChangeInfoRecord.EntityName).Include(PMS_Counter.EntityName);
        }

        protected override IQueryable<pms_CounterLogRecord> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var query = context.pms_CounterLogRecords as IQueryable<pms_CounterLogRecord>;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);
            return query;
        }

        /// <summary>
        /// This method starts from a new list instead of the base list, so only the ship test
        /// applies here. Without a ship id, the list is empty.
        /// </summary>
        protected override List<Expression<Func<pms_CounterLogRecord, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            var conditionList = new List<Expression<Func<pms_CounterLogRecord, bool>>>();
            if (args.IdShip.HasValue)
                conditionList.Add(item => item.pms_Counter.IdShip == args.IdShip.Value);
            return conditionList;
        }

        protected override PMS_CounterLogRecord CreateEntity(pms_CounterLogRecord c_entity)
        {
            return new PMS_CounterLogRecord(c_entity);
        }

        /// <summary>
        /// The context is passed on for rows fetched by id or outer id, unlike CreateEntity.
        /// </summary>
        protected override PMS_CounterLogRecord CreateEntityLoadedByIdOrIDOuter(pms_CounterLogRecord c_entity, MainContext context)
        {
            return new PMS_CounterLogRecord(c_entity, context);
        }
    }
}

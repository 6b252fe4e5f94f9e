/*
 * Supplies the queries and factory steps that a ship-owned loader needs for job history records.
 * Export to the company loads each record with its change info, attached files and parent job,
 * while export to the ship is refused with an exception. Lookups by id or outer id can include
 * change info and, when given a ship id, keep only records whose job belongs to that ship. Import
 * adds a record in the shared transaction first, then its files, its follow-up record after
 * postponement and its store inventory records, and each child first receives the parent's new Id.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_JobHistoryRecordLoader : IEntityOwnedByShipLoader<PMS_JobHistoryRecord, pms_JobHistoryRecord>
    {
        protected override IQueryable<pms_JobHistoryRecord> GetForExportToCompany(MainContext context)
        {
            // The Include calls bring the change info, the file set and the job into the same
            // query, so exported records carry them.
            return context.pms_JobHistoryRecords.Include(ChangeInfoRecord.EntityName).Include(PMS_JobHistoryRecord_File.EntitySetName).Include(PMS_Job.EntityName);
        }

        protected override IQueryable<pms_JobHistoryRecord> GetForExportToShip(MainContext Context)
        {
            // Every call throws, so job history never travels from the company to a ship through
            // this loader.
            throw new Exception("Inner error: JobHistoryRecord export to ship dont't supported!");
        }

        protected override IQueryable<pms_JobHistoryRecord> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_JobHistoryRecord> q = context.pms_JobHistoryRecords;
            if (loadWithReferences)
            {
                q = q.Include(ChangeInfoRecord.EntityName);
            }
            return q;
        }

        /// <summary>
        /// When shipId is null the list stays empty and no filter is added; with shipId 5 it holds
        /// one condition that keeps records whose job has IdShip 5.
        /// </summary>
        protected override List<Expression<Func<pms_JobHistoryRecord, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            var conditions = new List<Expression<Func<pms_JobHistoryRecord, bool>>>();
            if (shipId.HasValue)
                conditions.Add(item => item.pms_Job.IdShip == shipId.Value);
            return conditions;
        }
        
        protected override PMS_JobHistoryRecord CreateEntity(pms_JobHistoryRecord c_entity)
        {
            var obj = new PMS_JobHistoryRecord(c_entity);
            // Counter records are fetched with the freshly built object as their owner, so this
            // path returns records with their counters attached, unlike
            // CreateEntityLoadedByIdOrIDOuter.
            obj.HistoryCounterRecords = PMS_JobHistoryCounterRecord.GetForJobHistoryRecord(obj, true, true);
            return obj;
        }

        protected override PMS_JobHistoryRecord CreateEntityLoadedByIdOrIDOuter(pms_JobHistoryRecord c_entity, MainContext context)
        {
            return new PMS_JobHistoryRecord(c_entity, context);
        }

        protected internal override void AddByImportInTransact(PMS_JobHistoryRecord entity, ref List<UsedContext> listUsedContext)
        {
            // The record must be added before its children, because every child below copies
            // entity.Id as its foreign key.
            entity.AddInTransact(ref listUsedContext);

            if (entity.JobHistoryRecord_Files != null)
            {
                foreach (var item in entity.JobHistoryRecord_Files)
                {
                    item.IdJobHistoryRecord = entity.Id;
                    item.Add(SaveOptions.DetectChangesBeforeSave);
                    // Each file is saved through its own context, and that context is appended
                    // with the flag true, so listUsedContext ends up holding every context the
                    // import touched.
                    listUsedContext.Add(new UsedContext(item._context, true));
                }
            }

            // The recursion walks the chain of postponed records; each follow-up is imported with
            // the same context list, including its own files and inventory, and the chain stops at
            // a record with no follow-up.
            if (entity.JobHistoryRecordAfterPostponed != null)
            {
                //Callback to the record
                entity.JobHistoryRecordAfterPostponed.IdJobHistoryRecordPreviousPostponed = entity.Id;

                //Call function for a new record
                AddByImportInTransact(entity.JobHistoryRecordAfterPostponed, ref listUsedContext);
            }

            // Inventory records are linked and added only after the postponed chain has been
            // handled.
            if (entity.StoreInventoryRecords != null)
            {
                foreach (var item in entity.StoreInventoryRecords)
                {
                    item.IdJobHistoryRecord = entity.Id;
                    item.AddInTransact(ref listUsedContext);
                }
            }
        }
    }
}

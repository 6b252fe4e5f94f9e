/*
 * Supplies counter log records for export to the company, fetching each with its change info and
 * counter, and wraps every fetched row in a PMS_CounterLogRecord.
 */
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;
using System.Linq;

namespace DBServices.EI.EntityLoaders.PMS.LogRecord
{
    internal class PMS_CounterLogRecordLoader : ILogRecordOwnedByShipLoader<PMS_CounterLogRecord, pms_CounterLogRecord>
    {

        protected override IQueryable<pms_CounterLogRecord> GetForExportToCompany(MainContext context)
        {
            return context.pms_CounterLogRecords
                .Include(ChangeInfoRecord.EntityName)
                .Include(PMS_Counter.EntityName);
        }

        /// <summary>
        /// Wraps a fetched row without passing it a context.
        /// </summary>
        protected override PMS_CounterLogRecord CreateEntity(pms_CounterLogRecord c_entity)
        {
            return new PMS_CounterLogRecord(c_entity);
        }
    }
}

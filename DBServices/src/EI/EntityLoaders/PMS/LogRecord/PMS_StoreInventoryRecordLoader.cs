/*
 * Supplies the ship-owned log-record loader with the store-inventory query for export to the
 * company, and wraps each row in a PMS_StoreInventoryRecord.
 */
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS.LogRecord
{
    internal class PMS_StoreInventoryRecordLoader : ILogRecordOwnedByShipLoader<PMS_StoreInventoryRecord, pms_StoreInventoryRecord>
    {
        protected override IQueryable<pms_StoreInventoryRecord> GetForExportToCompany(MainContext context)
        {
            // Change info is included because the base export condition compares ExportDate with
            // ModifyDate.
            return context.pms_StoreInventoryRecords.Include(ChangeInfoRecord.EntityName);
        }

        protected override PMS_StoreInventoryRecord CreateEntity(pms_StoreInventoryRecord c_entity)
        {
            return new PMS_StoreInventoryRecord(c_entity);
        }
    }
}

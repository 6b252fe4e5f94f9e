/*
 * Supplies the queries and wrapper construction for SMS partition records. The loader derives from
 * the company-owned base and overrides only the ship export query, without extra predicates.
 */
using DBServices.DMS;
using DBServices.UsualEntity;
using DBServices.EI.EntityLoaders.ILoaders;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;

namespace DBServices.EI.EntityLoaders.DMS
{
    internal class DMS_SmsPartitionLoader : IEntityOwnedByCompanyLoader<DMS_SmsPartition, dms_smsPartition>
    {
        protected override IQueryable<dms_smsPartition> GetForExportToShip(MainContext context, EI.EIArgs args)
        {
            // Export loads change info alone, since partitions carry no other reference here.
            return context.dms_smsPartitions.Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<dms_smsPartition> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var res = context.dms_smsPartitions as IQueryable<dms_smsPartition>;
            // Id loading includes the same change info, but only when the flag is set.
            if (loadWithReferences)
                res = res.Include(ChangeInfoRecord.EntityName);
            return res;
        }

        protected override DMS_SmsPartition CreateEntity(dms_smsPartition c_entity)
        {
            return new DMS_SmsPartition(c_entity);
        }

        protected override DMS_SmsPartition CreateEntityLoadedByIdOrIDOuter(dms_smsPartition c_entity, MainContext context)
        {
            // Only this path hands the context to the wrapper.
            return new DMS_SmsPartition(c_entity, context);
        }
    }
}

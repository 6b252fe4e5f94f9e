/*
 * Supplies the company-owned loader base with partition queries and PMS_Partition wrappers, for
 * export to ships and for loading by Id or IDOuter.
 */
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.PMS;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_PartitionLoader : IEntityOwnedByCompanyLoader<PMS_Partition, pms_Partition>
    {
        protected override IQueryable<pms_Partition> GetForExportToShip(MainContext context)
        {
            // Every partition goes to ships with its change info; nothing here filters the set.
            return context.pms_Partitions.Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<pms_Partition> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            // Change info is included only when loadWithReferences is true; otherwise the bare set
            // is returned.
            return loadWithReferences ? context.pms_Partitions.Include(ChangeInfoRecord.EntityName) : context.pms_Partitions;
        }

        protected override PMS_Partition CreateEntity(pms_Partition c_entity)
        {
            return new PMS_Partition(c_entity);
        }

        protected override PMS_Partition CreateEntityLoadedByIdOrIDOuter(pms_Partition c_entity, MainContext context)
        {
            return new PMS_Partition(c_entity, context);
        }
    }
}

/*
 * Supplies the partition-specific queries and entity factories that the generic company-owned
 * loader calls. Partitions flagged for vessel documentation are chosen for export to ship, with
 * their change-info records loaded in the same query. Loading by id or outer id can optionally
 * include those records. Raw rows are then wrapped in DMS_Partition objects.
 */
using System.Data.Objects;
using System.Linq;
using DBServices.EDM;
using DBServices.DMS;

using DBServices.UsualEntity;
using System.Linq.Expressions;

namespace DBServices.EI.EntityLoaders.DMS
{
    internal class DMS_PartitionLoader : IEntityOwnedByCompanyLoader<DMS_Partition, dms_Partition>
    {
        protected override IQueryable<dms_Partition> GetForExportToShip(MainContext context)
        {
            return context.dms_Partitions
                .Include(ChangeInfoRecord.EntityName)
                .Where(item => item.IsForVesselDocumentation == true);
        }

        protected override IQueryable<dms_Partition> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            // Kept as an ObjectQuery so that Include can be chained; without references the plain
            // set is returned unfiltered.
            ObjectQuery<dms_Partition> result = context.dms_Partitions;
            if (loadWithReferences)
                result = result.Include(ChangeInfoRecord.EntityName);
            return result;
        }

        protected override DMS_Partition CreateEntity(dms_Partition c_entity)
        {
            return new DMS_Partition(c_entity);
        }

        protected override DMS_Partition CreateEntityLoadedByIdOrIDOuter(dms_Partition c_entity, MainContext context)
        {
            // Unlike CreateEntity, this passes the context on to the constructor.
            return new DMS_Partition(c_entity, context);
        }
    }
}

/*
 * Provides the export/import loader for requisition types with its queries and wrappers. The ship
 * export query always includes the change-info record. The lookup by id or outer id includes it
 * only when references are requested. The two factory methods wrap a row either on its own or
 * together with the context that loaded it.
 */
using System.Linq;
using DBServices.UsualEntity;
using DBServices.EDM;
using DBServices.PMS.Requisition;

namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_RequisitionTypeLoader : IEntityOwnedByCompanyLoader<PMS_RequisitionType, pms_RequisitionType>
    {
        protected override IQueryable<pms_RequisitionType> GetForExportToShip(MainContext context)
        {
            return context.pms_RequisitionTypes.Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<pms_RequisitionType> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            System.Data.Objects.ObjectQuery<pms_RequisitionType> result = context.pms_RequisitionTypes;
            if (loadWithReferences)
                result = result.Include(ChangeInfoRecord.EntityName);
            return result;
        }

        protected override PMS_RequisitionType CreateEntity(pms_RequisitionType c_entity)
        {
            return new PMS_RequisitionType(c_entity);
        }

        protected override PMS_RequisitionType CreateEntityLoadedByIdOrIDOuter(pms_RequisitionType c_entity, MainContext context)
        {
            // Passes along the loading context, unlike CreateEntity.
            return new PMS_RequisitionType(c_entity, context);
        }
    }
}

/*
 * Supplies the company-owned import/export loader for counter types with its queries and entity
 * wrappers. Ship export always loads each row with its change-info record, while loading by id or
 * outer id includes that record only when references are requested.
 */
using System.Linq;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS
{
    /// <summary>
    /// Вспомогательный объект импорта/экспорта для PMS_CounterType
    /// </summary>
    internal class PMS_CounterTypeLoader : IEntityOwnedByCompanyLoader<PMS_CounterType, pms_CounterType>
    {
        protected override IQueryable<pms_CounterType> GetForExportToShip(MainContext context)
        {
            // The change-info record is loaded together with each counter type row in the export
            // query.
            return context.pms_CounterTypes.Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<pms_CounterType> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            System.Data.Objects.ObjectQuery<pms_CounterType> result = context.pms_CounterTypes;
            // Without references, the bare entity set is returned and no related rows are eagerly
            // loaded.
            if (loadWithReferences)
                result = result.Include(ChangeInfoRecord.EntityName);
            return result;
        }
        protected override PMS_CounterType CreateEntity(pms_CounterType c_entity)
        {
            return new PMS_CounterType(c_entity);
        }
        /// <summary>
        /// Receives the context used for the query, unlike CreateEntity, which wraps the row alone.
        /// </summary>
        protected override PMS_CounterType CreateEntityLoadedByIdOrIDOuter(pms_CounterType c_entity, MainContext context)
        {
            return new PMS_CounterType(c_entity, context);
        }
    }
}

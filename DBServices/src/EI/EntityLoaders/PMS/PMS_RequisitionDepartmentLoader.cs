/*
 * Loads PMS_RequisitionDepartment records, which are owned by the company, for export to ships and
 * for loading by id. Export sends the whole set with change info and no ship filter, and entities
 * loaded by id are built together with the context.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects;
using DBServices.EDM;
using DBServices.PMS.Requisition;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS
{
    /// <summary>
    /// Загрузчик сущностей PMS_RequisitionDepartment.
    /// </summary>
    internal class PMS_RequisitionDepartmentLoader : IEntityOwnedByCompanyLoader<PMS_RequisitionDepartment, pms_RequisitionDepartment>
    {
        #region IEntityOwnedByCompanyLoader

        protected override IQueryable<pms_RequisitionDepartment> GetForExportToShip(MainContext context)
        {
            return context.pms_RequisitionDepartments
                .Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<pms_RequisitionDepartment> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_RequisitionDepartment> query = context.pms_RequisitionDepartments;
            // Without references, the query returns bare department rows with no change info
            // loaded.
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);

            return query;
        }

        protected override PMS_RequisitionDepartment CreateEntity(pms_RequisitionDepartment c_entity)
        {
            return new PMS_RequisitionDepartment(c_entity);
        }

        protected override PMS_RequisitionDepartment CreateEntityLoadedByIdOrIDOuter(pms_RequisitionDepartment c_entity, MainContext context)
        {
            return new PMS_RequisitionDepartment(c_entity, context);
        }

        #endregion
    }
}

/*
 * Supplies the ship-owned loader base class with requisition queries, export filters and wrappers.
 * Exports in both directions share one query that includes the change-info, department and type
 * paths. Export to ships can be narrowed to one ship, export to the company keeps only rows with
 * Status of at least 1, and loads by ID can be filtered by ship.
 */
using DBServices.EDM;
using DBServices.EI.EntityLoaders;
using DBServices.PMS.Requisition;
using DBServices.UsualEntity;
using System;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;

namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_RequisitionLoader : IEntityOwnedByShipLoader<PMS_Requisition, DBServices.EDM.pms_Requisition>
    {
        protected override IQueryable<pms_Requisition> GetForExportToShip(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_Requisition, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            // Starts from the base conditions and only adds to them; when args.IdShip is null the
            // ship filter is left out and every ship's requisitions pass.
            var conditions = base.GetConditionsForExportToShip(args);
            if (args.IdShip.HasValue)
                conditions.Add(item => item.IdShip == args.IdShip.Value);

            return conditions;
        }

        protected override IQueryable<pms_Requisition> GetForExportToCompany(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_Requisition, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            var conditions = base.GetConditionsForExportToCompany(args);
            // Requisitions with Status below 1 are withheld from the company; Status 0 is dropped,
            // while 1 and 2 pass.
            conditions.Add(item => item.Status >= 1);

            return conditions;
        }

        private ObjectQuery<pms_Requisition> getForExportWithCommonReference(MainContext context)
        {
            // Shared by both export directions so they always include the same three navigation
            // paths.
            return context.pms_Requisitions.Include(ChangeInfoRecord.EntityName).Include(PMS_RequisitionDepartment.EntityName).Include(PMS_RequisitionType.EntityName);
        }

        protected override IQueryable<pms_Requisition> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_Requisition> list = context.pms_Requisitions;
            // Loading by ID includes only the change-info path, not the department and type paths
            // used on export.
            if (loadWithReferences)
                list = list.Include(ChangeInfoRecord.EntityName);
            return list;
        }

        protected override List<Expression<Func<pms_Requisition, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            var list = new List<Expression<Func<pms_Requisition, bool>>>();
            // With a null shipId the list stays empty and no ship filter applies.
            if (shipId.HasValue)
                list.Add(item => item.IdShip == shipId.Value);
            return list;
        }

        protected override PMS_Requisition CreateEntity(pms_Requisition c_entity)
        {
            return new PMS_Requisition(c_entity);
        }

        protected override PMS_Requisition CreateEntityLoadedByIdOrIDOuter(pms_Requisition c_entity, MainContext context)
        {
            return new PMS_Requisition(c_entity, context);
        }
    }
}

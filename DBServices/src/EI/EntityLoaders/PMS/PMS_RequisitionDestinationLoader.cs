/*
 * Provides the hooks that a base loader of company-owned entities calls for requisition
 * destinations. Export to a ship reads every destination row and eager-loads its change-info
 * reference, with no filter of its own here. Loading by id or outer id reads the bare set and adds
 * change info only when references are requested. The two factory methods wrap a row in its domain
 * object, and the second one also passes the context.
 */
using BaseLib;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.PMS.Requisition;
using DBServices.UsualEntity;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_RequisitionDestinationLoader : IEntityOwnedByCompanyLoader<PMS_RequisitionDestination, pms_RequisitionDestination>
    {
        #region GetFor Export
        /// <summary>
        /// The query carries no condition here, so any narrowing of the export comes only from the
        /// base loader.
        /// </summary>
        protected override IQueryable<pms_RequisitionDestination> GetForExportToShip(MainContext context,EIArgs args)
        {
            return context.pms_RequisitionDestinations.Include(ChangeInfoRecord.EntityName);
        }
        #endregion

        protected override IQueryable<pms_RequisitionDestination> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            // The cast lets Include's IQueryable result be assigned back to the same variable.
            var query = context.pms_RequisitionDestinations as IQueryable<pms_RequisitionDestination>;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);
            return query;
        }

        protected override PMS_RequisitionDestination CreateEntity(pms_RequisitionDestination c_entity)
        {
            return new PMS_RequisitionDestination(c_entity);
        }

        /// <summary>
        /// This overload receives the context because it serves rows fetched by id or outer id,
        /// while CreateEntity serves export rows.
        /// </summary>
        protected override PMS_RequisitionDestination CreateEntityLoadedByIdOrIDOuter(pms_RequisitionDestination c_entity, MainContext context)
        {
            return new PMS_RequisitionDestination(c_entity, context);
        }
    }
}

/*
 * Supplies the company-owned loader base class with its job type queries and wrappers: export to
 * ships includes the change-info path, loading by ID includes it only on request, and each
 * pms_JobType row becomes a PMS_JobType.
 */
using DBServices.EDM;
using DBServices.EI.EntityLoaders;
using DBServices.PMS;
using DBServices.UsualEntity;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_JobTypeLoader : IEntityOwnedByCompanyLoader<PMS_JobType, DBServices.EDM.pms_JobType>
    {
        protected override IQueryable<DBServices.EDM.pms_JobType> GetForExportToShip(MainContext context)
        {
            return context.pms_JobTypes.Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<DBServices.EDM.pms_JobType> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_JobType> list = context.pms_JobTypes;
            // When references are not wanted the entity set is returned untouched, with no eager
            // loading.
            if (loadWithReferences)
                list = list.Include(ChangeInfoRecord.EntityName);
            return list;
        }

        protected override PMS_JobType CreateEntity(pms_JobType c_entity)
        {
            return new PMS_JobType(c_entity);
        }

        /// <summary>
        /// This overload passes the loading context to the wrapper as well as the row.
        /// </summary>
        protected override PMS_JobType CreateEntityLoadedByIdOrIDOuter(pms_JobType c_entity, MainContext context)
        {
            return new PMS_JobType(c_entity, context);
        }
    }
}

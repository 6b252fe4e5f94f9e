/*
 * Loads inspector rows for export to the ship and for loading by id, wrapping each row in an
 * HSEQ_Inspector entity.
 */
using System.Data.Entity;
using System.Linq;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.HSEQ;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.HSEQ
{
    internal class HSEQ_InspectorLoader : IEntityOwnedByCompanyLoader<HSEQ_Inspector, hseq_Inspector>
    {
        protected override IQueryable<hseq_Inspector> GetForExportToShip(MainContext context, EIArgs args)
        {
            // No filter is applied in this query: every inspector is a candidate, with its change
            // record eager-loaded.
            return context.hseq_Inspectors
                          .Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<hseq_Inspector> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            System.Data.Entity.Infrastructure.DbQuery<hseq_Inspector> queryBase = context.hseq_Inspectors;

            // References here mean only the change record.
            if (loadWithReferences)
                queryBase = queryBase.Include(ChangeInfoRecord.EntityName);

            return queryBase;
        }

        protected override HSEQ_Inspector CreateEntity(hseq_Inspector c_entity)
        {
            return new HSEQ_Inspector(c_entity);
        }

        /// <summary>
        /// Passes the context on to the entity for records loaded by id.
        /// </summary>
        protected override HSEQ_Inspector CreateEntityLoadedByIdOrIDOuter(hseq_Inspector c_entity, MainContext context)
        {
            return new HSEQ_Inspector(c_entity, context);
        }
    }
}

/*
 * Loads inspection-name rows for export to the ship and for loading by id, wrapping each row in an
 * HSEQ_InspectionName entity.
 */
using System.Data.Entity;
using System.Linq;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.HSEQ;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.HSEQ
{
    internal class HSEQ_InspectionNameLoader : IEntityOwnedByCompanyLoader<HSEQ_InspectionName, hseq_InspectionName>
    {
        protected override IQueryable<hseq_InspectionName> GetForExportToShip(MainContext context, EIArgs args)
        {
            // Only names flagged IsFlotInspection are sent to the ship, with their change record
            // eager-loaded.
            return context.hseq_InspectionNames
                          .Include(ChangeInfoRecord.EntityName)
                          .Where(item => item.IsFlotInspection);
        }

        protected override IQueryable<hseq_InspectionName> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            System.Data.Entity.Infrastructure.DbQuery<hseq_InspectionName> queryBase = context.hseq_InspectionNames;

            // The change record is included only when references are requested; otherwise the bare
            // set is returned.
            if (loadWithReferences)
                queryBase = queryBase.Include(ChangeInfoRecord.EntityName);
            return queryBase;
        }

        protected override HSEQ_InspectionName CreateEntity(hseq_InspectionName c_entity)
        {
            return new HSEQ_InspectionName(c_entity);
        }

        /// <summary>
        /// Unlike CreateEntity, the context is passed on to the entity.
        /// </summary>
        protected override HSEQ_InspectionName CreateEntityLoadedByIdOrIDOuter(hseq_InspectionName c_entity, MainContext context)
        {
            return new HSEQ_InspectionName(c_entity, context);
        }
    }
}

/*
 * Loads object-to-file link records for export, import and lookup by outer id. Company and ship
 * export share one query that eager-loads the change info, the owning object and the ship file
 * info. Ship export and lookup by outer id are both narrowed to one ship through the owning
 * object's IdShip. Loaded rows are wrapped into PMS_Object_File by one of two constructors: one
 * for export, and one that also takes the context for the load-by-id path.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;
using System.Linq.Expressions;

namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_Object_FileLoader : IEntityOwnedByShipLoader<PMS_Object_File, pms_Object_File>
    {
        protected override IQueryable<pms_Object_File> GetForExportToCompany(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override IQueryable<pms_Object_File> GetForExportToShip(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_Object_File, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            // The base conditions are kept. The ship filter is appended only when IdShip is set;
            // otherwise no ship restriction is added here.
            var result = base.GetConditionsForExportToShip(args);
            if (args.IdShip.HasValue)
                result.Add(item => item.pms_Object.IdShip == args.IdShip.Value);
            return result;
        }
        /// <summary>
        /// Each Include takes an entity-name string as a navigation path, so related records come
        /// back in the same query.
        /// </summary>
        private ObjectQuery<pms_Object_File> getForExportWithCommonReference(MainContext context)
        {
            return context.pms_Object_Files
                .Include(ChangeInfoRecord.EntityName)
                .Include(PMS_Object.EntityName)
                .Include(PMS_FileInfo_Ship.EntityName)
                ;
        }


           protected override IQueryable<pms_Object_File> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            // Only the change info is eager-loaded here, and only when loadWithReferences is true;
            // the owning object is not included.
            ObjectQuery<pms_Object_File> query = context.pms_Object_Files;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);
            return query;
        }

        protected override List<Expression<Func<pms_Object_File, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            // Starts from an empty list rather than from base conditions. A null shipId therefore
            // yields no conditions at all.
            var result = new List<Expression<Func<pms_Object_File, bool>>>();
            if (shipId.HasValue)
                result.Add(item => item.pms_Object.IdShip == shipId.Value);
            return result;
        }

        protected override PMS_Object_File CreateEntity(pms_Object_File c_entity)
        {
            return new PMS_Object_File(c_entity);
        }

        protected override PMS_Object_File CreateEntityLoadedByIdOrIDOuter(pms_Object_File c_entity, MainContext context)
        {
            return new PMS_Object_File(c_entity, context);
        }
    }
}

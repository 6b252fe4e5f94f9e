/*
 * Supplies the queries, filters and wrapper constructors that the ship-owned loader base class
 * calls for ship-managed file records. Export to the company pulls the records with their
 * change-info and file-data paths included, export to ships is refused, and loading by ID can be
 * narrowed to one ship. Each stored pms_FileInfoManagedByShip row is wrapped in a
 * PMS_FileInfoManagedByShip, with or without the context it came from.
 */
using DBServices.EDM;
using DBServices.EI.EntityLoaders;
using DBServices.UsualEntity;
using System;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;

namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_FileInfoManagedByShipLoader : IEntityOwnedByShipLoader<PMS_FileInfoManagedByShip, DBServices.EDM.pms_FileInfoManagedByShip>
    {
        protected override IQueryable<pms_FileInfoManagedByShip> GetForExportToCompany(MainContext context)
        {
            // Both include paths are loaded eagerly so the exported rows carry their change record
            // and file data without further queries.
            return context.pms_FileInfoManagedByShips.Include(ChangeInfoRecord.EntityName).Include(ChangeInfoRecord.EntityName_FileData);
        }

        /// <summary>
        /// Files managed by ships go to the company only.
        /// </summary>
        protected override IQueryable<pms_FileInfoManagedByShip> GetForExportToShip(MainContext context)
        {
            // Any attempt to export these records to a ship fails here with NotSupportedException.
            throw new NotSupportedException();
        }

        protected override IQueryable<pms_FileInfoManagedByShip> GetAllForLoadingByIdOrIDOuter(DBServices.EDM.MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_FileInfoManagedByShip> list = context.pms_FileInfoManagedByShips;
            // Without references the bare entity set is returned, so navigation properties stay
            // unloaded until asked for.
            if (loadWithReferences)
                list = list.Include(ChangeInfoRecord.EntityName).Include(ChangeInfoRecord.EntityName_FileData);
            return list;
        }

        protected override List<Expression<Func<pms_FileInfoManagedByShip, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            var list = new List<Expression<Func<pms_FileInfoManagedByShip, bool>>>();
            // A null shipId leaves the list empty, so no filter applies; shipId 5 keeps only rows
            // whose IdShip is 5.
            if (shipId.HasValue)
                list.Add(item => item.IdShip == shipId.Value);
            return list;
        }

        protected override PMS_FileInfoManagedByShip CreateEntity(pms_FileInfoManagedByShip c_entity)
        {
            return new PMS_FileInfoManagedByShip(c_entity);
        }

        /// <summary>
        /// Unlike CreateEntity, this wrapper is also handed the context the row was loaded from.
        /// </summary>
        protected override PMS_FileInfoManagedByShip CreateEntityLoadedByIdOrIDOuter(pms_FileInfoManagedByShip c_entity, MainContext context)
        {
            return new PMS_FileInfoManagedByShip(c_entity, context);
        }
    }
}

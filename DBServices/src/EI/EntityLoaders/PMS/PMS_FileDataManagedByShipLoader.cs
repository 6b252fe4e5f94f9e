/*
 * Ship-owned PMS file-info loader that exports only toward the company. It reads
 * pms_FileInfoManagedByShips and wraps each row in a PMS_FileInfoManagedByShip.
 */
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.EI.Services;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_FileDataManagedByShipLoader : IFileDataOwnedByShipLoader<PMS_FileInfoManagedByShip, pms_FileInfoManagedByShip>
    {
        protected override IQueryable<pms_FileInfoManagedByShip> GetForExportToCompany(MainContext context)
        {
            // The Include by file-data entity name loads that related data in the same query.
            return context.pms_FileInfoManagedByShips.Include(ChangeInfoRecord.EntityName_FileData);
        }

        /// <summary>
        /// Files managed by ships go to the company only.
        /// </summary>
        protected override IQueryable<pms_FileInfoManagedByShip> GetForExportToShip(MainContext context)
        {
            // The ship exporter built by the base constructor still points here, so invoking it
            // throws.
            throw new System.NotSupportedException();
        }

        protected override PMS_FileInfoManagedByShip CreateEntity(pms_FileInfoManagedByShip c_entity)
        {
            return new PMS_FileInfoManagedByShip(c_entity);
        }
    }
}

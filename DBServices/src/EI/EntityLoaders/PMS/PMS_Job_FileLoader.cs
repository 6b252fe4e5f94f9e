/*
 * Loads additional job files for export in both directions and for lookup by id or outer id.
 * Export queries load the change record, the owning job and the ship file info together. Export to
 * ships adds a ship filter on top of the base conditions. Outer-id lookups are limited to the
 * given ship's jobs.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using BaseLib;
using DBServices.EDM;

namespace DBServices.EI.EntityLoaders.PMS
{
    /// <summary>
    /// Загрузчик для доп. файла РТО.
    /// </summary>
    internal class PMS_Job_FileLoader : IEntityOwnedByShipLoader<DBServices.PMS.PMS_Job_File, EDM.pms_Job_File>
    {
        protected override IQueryable<pms_Job_File> GetForExportToCompany(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override IQueryable<pms_Job_File> GetForExportToShip(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_Job_File, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            // The list starts from the base conditions so they still apply. The file's ship is
            // reached through its job.
            List<Expression<Func<pms_Job_File, bool>>> lambdaList = base.GetConditionsForExportToShip(args);
            if (args.IdShip != null) lambdaList.Add(item => item.pms_Job.IdShip == args.IdShip.Value);
            return lambdaList;
        }

        private ObjectQuery<pms_Job_File> getForExportWithCommonReference(MainContext context)
        {
            var query = context.pms_Job_Files
                               .Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName)
                               .Include(DBServices.PMS.PMS_Job.EntityName)
                               .Include(DBServices.PMS.PMS_FileInfo_Ship.EntityName);
            return query;
        }

        protected override IQueryable<pms_Job_File> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_Job_File> query = context.pms_Job_Files;
            // Without references only the bare row is loaded, and the change record comes in only
            // when asked for.
            if (loadWithReferences) query = query.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName);
            return query;
        }

        protected override List<Expression<Func<pms_Job_File, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            var lambdaList = new List<Expression<Func<pms_Job_File, bool>>>();
            // A null shipId leaves the list empty, so the lookup is not limited to any ship.
            if (shipId != null) lambdaList.Add(item => item.pms_Job.IdShip == shipId.Value);
            return lambdaList;
        }

        protected override DBServices.PMS.PMS_Job_File CreateEntity(pms_Job_File c_entity)
        {
            return new DBServices.PMS.PMS_Job_File(c_entity);
        }

        protected override DBServices.PMS.PMS_Job_File CreateEntityLoadedByIdOrIDOuter(pms_Job_File c_entity, MainContext context)
        {
            // Entities found by id or outer id are built with the context passed along, unlike
            // those built for export.
            return new DBServices.PMS.PMS_Job_File(c_entity, context);
        }
    }
}

/*
 * Supplies the queries, ship filters and wrapper construction for report emission source records.
 * Only the export-to-ship direction has a query; the export-to-company override returns null. Ship
 * export and load by id both filter on the record's own IdShip, and the helper eager-loads change
 * info.
 */
using DBServices.MRV;
using DBServices.UsualEntity;
using DBServices.EI.EntityLoaders.ILoaders;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;

namespace DBServices.EI.EntityLoaders.MRV
{
    internal class MRV_Report_EmissionSourceLoader : IEntityOwnedByShipLoader<MRV_Report_EmissionSource, mrv_Report_EmissionSource>
    {
        protected override IQueryable<mrv_Report_EmissionSource> GetForExportToShip(MainContext context, EI.EIArgs args)
        {
            return this.getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<mrv_Report_EmissionSource, bool>>> GetConditionsForExportToShip(EI.EIArgs args)
        {
            // With no IdShip nothing is appended. With IdShip 4, only rows whose IdShip is 4 are
            // kept.
            var res = base.GetConditionsForExportToShip(args);
            if (args.IdShip.HasValue)
                res.Add(item => item.IdShip == args.IdShip.Value);
            return res;
        }

        protected override IQueryable<mrv_Report_EmissionSource> GetForExportToCompany(MainContext context, EI.EIArgs args)
        {
            //Companies don't send emission source entries, so we will not load anything for export
            return null;
        }

        /// <summary>
        /// Called only from the export-to-ship override, since the company direction returns null.
        /// </summary>
        private DbQuery<mrv_Report_EmissionSource> getForExportWithCommonReference(MainContext context)
        {
            return context.mrv_Report_EmissionSources.Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<mrv_Report_EmissionSource> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var res = context.mrv_Report_EmissionSources as IQueryable<mrv_Report_EmissionSource>;
            // Change info is included only when the flag is set.
            if (loadWithReferences)
                res = res.Include(ChangeInfoRecord.EntityName);
            return res;
        }

        protected override List<Expression<Func<mrv_Report_EmissionSource, bool>>> GetConditionsForLoadEntityByIDOuter(EI.EIArgs args)
        {
            // Built from an empty list, not the base's, so without IdShip id loading is not
            // filtered by ship.
            var res = new List<Expression<Func<mrv_Report_EmissionSource, bool>>>();
            if (args.IdShip.HasValue)
                res.Add(item => item.IdShip == args.IdShip.Value);
            return res;
        }

        protected override MRV_Report_EmissionSource CreateEntity(mrv_Report_EmissionSource c_entity)
        {
            return new MRV_Report_EmissionSource(c_entity);
        }

        protected override MRV_Report_EmissionSource CreateEntityLoadedByIdOrIDOuter(mrv_Report_EmissionSource c_entity, MainContext context)
        {
            return new MRV_Report_EmissionSource(c_entity, context);
        }
    }
}

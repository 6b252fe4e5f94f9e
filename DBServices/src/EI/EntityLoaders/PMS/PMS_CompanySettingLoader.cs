/*
 * Supplies the hooks that a base loader for company-owned entities calls when it handles company
 * settings. These hooks choose the rows read for export to a ship and the rows read when loading
 * by id or outer id. They also wrap each row in its domain object. Export always eager-loads the
 * change-info reference, while loading by id adds it only when the caller asks for references.
 */
using BaseLib;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.PMS;
using DBServices.UsualEntity;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_CompanySettingLoader : IEntityOwnedByCompanyLoader<PMS_CompanySetting, pms_CompanySetting>
    {
        protected override IQueryable<pms_CompanySetting> GetForExportToShip(MainContext context, EIArgs args)
        {
            return context.pms_CompanySettings.Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<pms_CompanySetting> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            // The cast makes the variable IQueryable, because Include on the set itself returns a
            // query type that could not be assigned back to a variable inferred as the set.
            var query = context.pms_CompanySettings as IQueryable<pms_CompanySetting>;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);
            return query;
        }

        protected override PMS_CompanySetting CreateEntity(pms_CompanySetting c_entity)
        {
            return new PMS_CompanySetting(c_entity);
        }

        /// <summary>
        /// Unlike CreateEntity, which builds from the row alone, this also passes the context to
        /// the domain object for rows fetched by id or outer id.
        /// </summary>
        protected override PMS_CompanySetting CreateEntityLoadedByIdOrIDOuter(pms_CompanySetting c_entity, MainContext context)
        {
            return new PMS_CompanySetting(c_entity, context);
        }
    }
}

/*
 * Loads and exports job statistic settings (pms_JobStatisticSetting), records owned by the company
 * and sent to ships. Export filtering is inherited from IEntityOwnedByCompanyLoader, so only
 * settings modified after the last package go out, and company-direction export is unsupported.
 * Loading by id or outer id adds change info only when references are requested; the two factories
 * differ only in whether the loading context is kept.
 */
using System.Linq;
using System.Data.SqlClient;
using System.Linq.Expressions;
using DBServices.EI.EntityLoaders;
using System.Data.Objects;
using DBServices.PMS.Job;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_JobStatisticSettingLoader : IEntityOwnedByCompanyLoader<PMS_JobStatisticSetting, DBServices.EDM.pms_JobStatisticSetting>
    {
        protected override IQueryable<DBServices.EDM.pms_JobStatisticSetting> GetForExportToShip(DBServices.EDM.MainContext context)
        {
            // No ship filter is applied, so every setting is a candidate for every ship package,
            // subject only to the inherited date condition.
            return context.pms_JobStatisticSettings.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName);
        }
        protected override IQueryable<DBServices.EDM.pms_JobStatisticSetting> GetAllForLoadingByIdOrIDOuter(DBServices.EDM.MainContext context, bool loadWithReferences)
        {
            ObjectQuery<DBServices.EDM.pms_JobStatisticSetting> jobStatisticSettings = context.pms_JobStatisticSettings;
            if (loadWithReferences)
                jobStatisticSettings = jobStatisticSettings.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName);
            return jobStatisticSettings;
        }

        /// <summary>
        /// Создает экземпляр сущности, ассоциированный с данными из БД
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override PMS_JobStatisticSetting CreateEntity(DBServices.EDM.pms_JobStatisticSetting c_entity)
        {
            return new PMS_JobStatisticSetting(c_entity);
        }
        protected override PMS_JobStatisticSetting CreateEntityLoadedByIdOrIDOuter(DBServices.EDM.pms_JobStatisticSetting c_entity, DBServices.EDM.MainContext context)
        {
            // Keeps the loading context, unlike CreateEntity.
            return new PMS_JobStatisticSetting(c_entity, context);
        }
    }
}

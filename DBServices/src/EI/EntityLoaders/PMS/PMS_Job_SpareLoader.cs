using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using DBServices;
using DBServices.EDM;
using DBServices.EI.EntityLoaders;
using DBServices.PMS;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_Job_SpareLoader :
        IEntityOwnedByShipLoader<PMS_Job_Spare, pms_Job_Spare>
    {
        #region Строительство запросов к базе.

        protected override IQueryable<pms_Job_Spare> GetForExportToCompany(MainContext context)
        {
            //Поскольку нет специального подхода к запросу для компании, управляемого параметрами args -
            //используем общий запрос.
            return getForExportWithCommonReference(context);
        }

        /// <summary>
        /// Export to a ship also needs the change info of the old copy, because the export
        /// conditions filter on its ModifyDate.
        /// </summary>
        protected override IQueryable<pms_Job_Spare> GetForExportToShip(MainContext context)
        {
            //Помимо общих ссылок загружаем ссылки характерные для клиента.
            return getForExportWithCommonReference(context).
                Include(PMS_TJob_Spare.EntityName + "." + ChangeInfoRecord.EntityName);
        }

        /// <summary>
        /// All conditions in the list must hold for a job-spare link to be exported to the ship.
        /// </summary>
        protected override List<Expression<Func<pms_Job_Spare, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            List<Expression<Func<pms_Job_Spare, bool>>> lc =
                new List<Expression<Func<pms_Job_Spare, bool>>>();

            //1. все используемые в работах расходные материалы, которые связаны с
            //ЗИПом путем полей: расходные материалы работы - средства ЗИПа - расходные материалы на борту. 
            if (args.IdShip.HasValue)
                lc.Add(item => item.pms_Job.IdShip == args.IdShip.Value);

            // 2. На основной базе со статусом NORMAL: старых копий не было или
            // они были уже перенесены со статусом WAITING. 
            lc.Add(item => item.pms_TJob_Spare == null ||
                item.pms_TJob_Spare.C_ChangeInfo.ModifyDate < args.CurrentPackageDate);

            // 3. На основной  базе не было экспортированных новых записей, которые не экспортировались, 
            // или они были изменены после последнего экспорта, а также присутствующие на базе 
            // модификаций старых копий был создан после последнего экспорта.
            if (args.LastPackageDate.HasValue)
                lc.Add(item =>
                    (!item.C_ChangeInfo.ExportDate.HasValue ||
                    item.C_ChangeInfo.ExportDate < item.C_ChangeInfo.ModifyDate ||
                    (item.pms_TJob_Spare != null &&
                    item.pms_TJob_Spare.C_ChangeInfo.ModifyDate > args.LastPackageDate.Value)));

            return lc;
        }      

        #region private methods

        private System.Data.Objects.ObjectQuery<pms_Job_Spare> getForExportWithCommonReference(MainContext context)
        {
            //Общие характерные для разных сценариев экспорта ссылки.
            return context.pms_Job_Spares.
                Include(ChangeInfoRecord.EntityName).
                Include(PMS_Spare_Ship.EntityName).
                Include(PMS_Job.EntityName);
        }
        #endregion
        #endregion

        #region 2-я группа методов загрузки определённой сущности - загрузка по внутреннему Id и внешнему IDOuter.

        /// <summary>
        /// Without references, neither the change info nor the old copy is loaded.
        /// </summary>
        protected override IQueryable<pms_Job_Spare> GetAllForLoadingByIdOrIDOuter(
            MainContext context, bool loadWithReferences)
        {
            System.Data.Objects.ObjectQuery<pms_Job_Spare> allEntities = context.pms_Job_Spares;

            if (loadWithReferences)
                allEntities = allEntities.
                    Include(ChangeInfoRecord.EntityName).
                    Include(PMS_TJob_Spare.EntityName);

            return allEntities;
        }

        protected override List<Expression<Func<pms_Job_Spare, bool>>> GetConditionsForLoadEntityByIDOuter(
            int? shipId)
        {
            List<Expression<Func<pms_Job_Spare, bool>>> conditions =
                new List<Expression<Func<pms_Job_Spare, bool>>>();

            if (shipId.HasValue)
                conditions.Add(item => item.pms_Job.IdShip == shipId.Value);

            return conditions;
        }
        #endregion

        #region 3-я группа методов загрузки сущности - создание объектного представления.

        protected override PMS_Job_Spare CreateEntity(pms_Job_Spare c_entity)
        {
            return new PMS_Job_Spare(c_entity);
        }

        /// <summary>
        /// Every link loaded by Id or IDOuter gets a fresh old-copy object, which has Id 0 until it
        /// is saved.
        /// </summary>
        protected override PMS_Job_Spare CreateEntityLoadedByIdOrIDOuter(
            pms_Job_Spare c_entity, MainContext context)
        {
            PMS_Job_Spare entity = new PMS_Job_Spare(c_entity, context);
            entity.OldCopy = new PMS_RefSpare_OldCopy(entity);
            return entity;
        }
        #endregion

        #region 4-я группа методов сохранения сущности.

        /// <summary>
        /// The entity is saved first. Its old copy is inserted only when it has no Id yet, so an
        /// existing old copy is never inserted twice.
        /// </summary>
        protected internal override void SaveByImportInTransact(PMS_Job_Spare entity,
            ref List<UsedContext> listUsedContext)
        {
            base.SaveByImportInTransact(entity, ref listUsedContext);

            //Добавление в базу новой записи ОсновнаяКопия.
            if (entity.OldCopy is PMS_EntityOldCopy)
            {
                PMS_EntityOldCopy oldCopy = entity.OldCopy as PMS_EntityOldCopy;

                //Новая запись ОСНОВНАЯ копия.
                if (oldCopy.Id == 0)
                    oldCopy.AddInTransact(ref listUsedContext);
            }
        }
        #endregion
    }
}

/*
 * Wraps the job statistics settings row, which holds two nullable periods: a number of days and a
 * percentage. It reports itself as a company-managed directory entity that is exchanged one way
 * and is not server-side. Adding the row, or saving it when something changed, also clears job
 * history statuses through the same list of contexts, so both take part in one multi-request
 * transaction. Get reads the first row, either detached or bound to a live context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using System.Data.Objects;
using DBServices.UsualEntity;

namespace DBServices.PMS.Job
{
    public class PMS_JobStatisticSetting : ChangingEntity<pms_JobStatisticSetting>
    {
        internal static string EntitySetName { get { return "pms_JobStatisticSettings"; } }
        internal static string EntityName { get { return "pms_JobStatisticSetting"; } }

        #region Свойства
        #region Period
        public Nullable<int> PeriodOfJobDataInputInDays
        {
            get { return this._entity.PeriodOfJobDataInputInDays; }
            set { this._entity.PeriodOfJobDataInputInDays = value; RaisePropertyChanged(() => this.PeriodOfJobDataInputInDays); }
        }
        public Nullable<int> PeriodOfJobDataInputInPercent
        {
            get { return this._entity.PeriodOfJobDataInputInPercent; }
            set { this._entity.PeriodOfJobDataInputInPercent = value; RaisePropertyChanged(() => this.PeriodOfJobDataInputInPercent); }
        }
        #endregion

        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                // A new specificity object is built each time the property is read.
                ChangingEntitySpecificity.Manager _manager = ChangingEntitySpecificity.Manager.Company;
                ChangingEntitySpecificity.ExportImportType _type = ChangingEntitySpecificity.ExportImportType.OneWay;
                bool _isServerSideClass = false;

                return new ChangingEntitySpecificity(_manager, _type, _isServerSideClass);
            }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Directory; }
        }
        #endregion

        #region Конструкторы
        public PMS_JobStatisticSetting()
            : base(EntitySetName)
        {
        }

        public PMS_JobStatisticSetting(int id)
            : base(EntitySetName, id)
        {
        }

        internal PMS_JobStatisticSetting(pms_JobStatisticSetting entity)
            : base(EntitySetName, entity)
        {
        }

        internal PMS_JobStatisticSetting(pms_JobStatisticSetting entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        protected override void createContextAndEntity(int id)
        {
            this._context = MainEntity.CreateCurrentContext();

            // Single throws when no row, or more than one row, has this id. Change info is eagerly
            // included.
            this._entity = this._context.pms_JobStatisticSettings.Include(ChangeInfoRecord.EntityName)
                .Single(item => item.Id == id);
        }
        #endregion

        #region Методы переопределения IS_SaveInTransactConcreteEntityInterface
        internal override ChangingEntity<pms_JobStatisticSetting> GetNewChangingIC_EntityObject()
        {
            return new PMS_JobStatisticSetting();
        }

        /// <summary>
        /// Сохранить изменения
        /// </summary>
        /// <param name="listUsedContext">Список использованных контекстов(для многозапросной транзакции)</param>
        /// <returns>true - были изменения и они успешно сохранены, false - в противном случае</returns>
        internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
        {
            // result is false when nothing changed, and in that case the statuses are left as they
            // are.
            bool result = base.SaveInTransact(ref listUsedContext);

            if (result)
                PMS_JobHistoryRecord.ClearStatuses(ref listUsedContext);

            return result;
        }

        /// <summary>
        /// Добавить новый объект c загрузкой данных
        /// </summary>
        /// <param name="listUsedContext">Список использованных контекстов(для многозапросной транзакции)</param>
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            base.AddInTransact(ref listUsedContext);

            // Unlike saving, adding always clears the statuses.
            PMS_JobHistoryRecord.ClearStatuses(ref listUsedContext);
        }
        #endregion

        #region Методы
        /// <summary>
        /// With readOnly true, the entity is built without a context and the context is disposed.
        /// With false, the entity keeps the open context. The method returns null when the table is
        /// empty. FirstOrDefault has no ordering, so if there are several rows the query does not
        /// fix which one is returned.
        /// </summary>
        public static PMS_JobStatisticSetting Get(bool readOnly)
        {
            MainContext context = MainEntity.CreateCurrentContext();

            PMS_JobStatisticSetting result = null;

            pms_JobStatisticSetting entity = context.pms_JobStatisticSettings.FirstOrDefault();
            if (entity != null)
                result = readOnly ?
                    new PMS_JobStatisticSetting(entity) :
                    new PMS_JobStatisticSetting(entity, context);

            if (readOnly) context.Dispose();

            return result;
        }
        #endregion
    }
}

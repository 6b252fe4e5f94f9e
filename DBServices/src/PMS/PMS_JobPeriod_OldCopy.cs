/*
 * Keeps the previous values of a job period's service and repair schedule settings in a separate
 * entity row, so the values before an edit can be kept. The copy is linked to its PMS_JobPeriod
 * owner through IdJobPeriod and is either created fresh or loaded by GetOldCopy. Each Set_ method
 * compares an incoming value with the owner's current one and, only when they differ, stores the
 * owner's current value here. The calendar period and notification are wrappers over the same
 * entity row and are built lazily.
 */
using System;
using System.Linq;



using System.Linq.Expressions;

using System.Data;




namespace DBServices.PMS
    {
    /// <summary>
    /// Старая копия для таблицы с параметрами графиков обслуживаний и ремонтов.
    /// </summary>
    public class PMS_JobPeriod_OldCopy : PMS_EntityOldCopy
        {
        /// <summary>
        /// Cached wrapper over _entity; it stays null until the entity holds a non-empty calendar
        /// value or Set_CalendarePeriod creates it.
        /// </summary>
        private PMS_JobDatePeriod _CalendarPeriod;
        private PMS_JobDateNotification _CalendarNotification;

        /// <summary>
        /// The job period whose values are copied; only the constructors taking a PMS_JobPeriod set
        /// it, and every Set_ method reads it, so those methods need such an instance.
        /// </summary>
        private PMS_JobPeriod Owner { get; set; }

        #region Свойства

        internal static string EntitySetName { get { return "pms_JobPeriod_OldCopies"; } }
        internal static string EntityName { get { return "pms_JobPeriod_OldCopy"; } }

        private EDM.pms_JobPeriod_OldCopy _entity { get { return (EDM.pms_JobPeriod_OldCopy)_entityObj; } set { _entityObj = value; } }

        /// <summary>
        /// Assignments are ignored; the key always comes from the entity.
        /// </summary>
        public override Int32 Id { get { return _entity.Id; } set { } }

        public Int32 IdJobPeriod { get { return _entity.IdJobPeriod; } set { _entity.IdJobPeriod = value; RaisePropertyChanged(() => IdJobPeriod); } }

        public Decimal? Period { get { return _entity.Period; } set { _entity.Period = value; RaisePropertyChanged(() => Period); } }

        public PMS_JobDatePeriod CalendarPeriod
            {
            get
                {
                // A wrapper over the same _entity is built on each read and kept only if it holds
                // a value, so an empty entity returns null and is checked again on the next read.
                if (_CalendarPeriod == null)
                    {
                    PMS_JobDatePeriod tmp = new PMS_JobDatePeriod(_entity);
                    if (tmp.IsValueNull() == false)
                        _CalendarPeriod = tmp;
                    }
                return _CalendarPeriod;
                }
            }

        public Decimal? Notification { get { return _entity.Notification; } set { _entity.Notification = value; RaisePropertyChanged(() => Notification); } }

        public PMS_JobDateNotification CalendarNotification
            {
            get
                {
                // Same lazy rule as CalendarPeriod: an empty notification yields null and is not
                // cached.
                if (_CalendarNotification == null)
                    {
                    PMS_JobDateNotification tmp = new PMS_JobDateNotification(_entity);
                    if (tmp.IsValueNull() == false)
                        _CalendarNotification = tmp;
                    }
                return _CalendarNotification;
                }
            }

        #endregion

        

        #region Конструкторы

        /// <summary>
        /// Конструктор для вызова в GetNewMainEntityObject.
        /// </summary>
        private PMS_JobPeriod_OldCopy() : base(EntitySetName) { _entity = new EDM.pms_JobPeriod_OldCopy(); }

        /// <summary>
        /// Конструктор для создания черновика нового экземпляра.
        /// </summary>
        /// <param name="jobPeriod"></param>
        public PMS_JobPeriod_OldCopy(PMS_JobPeriod jobPeriod) : base(EntitySetName)
            {
            // New unsaved row, tied to the owner through its Id.
            _entity = new EDM.pms_JobPeriod_OldCopy();
            Owner = jobPeriod;
            IdJobPeriod = jobPeriod.Id;
            }

        /// <summary>
        /// Конструктор для заданного Id.
        /// </summary>
        /// <param name="id"></param>
        public PMS_JobPeriod_OldCopy(Int32 id) : base(EntitySetName, id) { }

        /// <summary>
        /// Конструктор фабрики.
        /// </summary>
        /// <param name="entity">Объект сущности.</param>
        /// <param name="jobperiod">Владелец</param>
        internal PMS_JobPeriod_OldCopy(EDM.pms_JobPeriod_OldCopy entity, PMS_JobPeriod jobperiod) : base(EntitySetName, entity) { Owner = jobperiod; }

        #endregion

        #region Переопределяемые методы

        protected override void createContextAndEntity(Int32 id)
            {
            _context = MainEntity.CreateCurrentContext();
            // First throws if no row has this id.
            _entity = _context.pms_JobPeriod_OldCopies.Where(item => item.Id == id).First();
            }

        /// <summary>
        /// Bare instance with an empty entity for the base class factory; it has no Owner.
        /// </summary>
        internal override MainEntity GetNewMainEntityObject() { return new PMS_JobPeriod_OldCopy(); }
        #endregion

        #region Методы, специфичные только для этой сущности
        /// <summary>
        /// The owner's current value is stored, not newValue, so this must run before the owner is
        /// changed: owner Period 30 and newValue 45 store 30 and return true, while newValue 30
        /// changes nothing and returns false.
        /// </summary>
        public Boolean Set_Period(Decimal newValue)
            {
            Decimal? owner_Period = Owner.Period;
            if (OldCopyManager.IsEqual(newValue, owner_Period) == false)
                {
                Period = owner_Period;
                return true;
                }
            return false;
            }

        /// <summary>
        /// Same rule as Set_Period, applied to Notification.
        /// </summary>
        public Boolean Set_Notification(Decimal newValue)
            {
            Decimal? owner_Notification = Owner.Notification;
            if (OldCopyManager.IsEqual(newValue, owner_Notification) == false)
                {
                Notification = owner_Notification;
                return true;
                }
            return false;
            }

        /// <summary>
        /// Same compare-then-copy rule as Set_Period, for the year, month and day parts of the
        /// calendar period.
        /// </summary>
        public Boolean Set_CalendarePeriod(Int32 newValue_year, Int32 newValue_month, Int32 newValue_day)
            {
            PMS_JobDatePeriod owner_CalendarPeriod = Owner.CalendarPeriod;
            if (OldCopyManager.IsEqual(newValue_year, newValue_month, newValue_day, owner_CalendarPeriod) == false)
                {
                // The getter returns null while the entity holds no calendar value, so the wrapper
                // is assigned directly to give CopyFrom a target.
                if (CalendarPeriod == null)
                    _CalendarPeriod = new PMS_JobDatePeriod(_entity);
                CalendarPeriod.CopyFrom(owner_CalendarPeriod);
                return true;
                }
            return false;
            }

        public Boolean Set_CalendarNotification(Int32 newValue_year, Int32 newValue_month, Int32 newValue_day)
            {
            PMS_JobDateNotification owner_CalendarNotification = Owner.CalendarNotification;
            // Same rule as Set_CalendarePeriod, for the calendar notification.
            if (OldCopyManager.IsEqual(newValue_year, newValue_month, newValue_day, owner_CalendarNotification) == false)
                {
                if (CalendarNotification == null)
                    _CalendarNotification = new PMS_JobDateNotification(_entity);
                CalendarNotification.CopyFrom(owner_CalendarNotification);
                return true;
                }
            return false;
            }

        #endregion

        #region Методы, сгенерированные автоматически

        /// <summary>
        /// Loads the copy by the owner's Id and sets Owner to period, so the Set_ methods work on
        /// the result; First throws if no copy exists.
        /// </summary>
        public static PMS_JobPeriod_OldCopy GetOldCopy(PMS_JobPeriod period)
            {
            PMS_JobPeriod_OldCopy result = null;
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
                {
                EDM.pms_JobPeriod_OldCopy entity = context.pms_JobPeriod_OldCopies.Where(item => item.IdJobPeriod == period.Id).First();
                result = new PMS_JobPeriod_OldCopy(entity, period);
                }
            return result;
            }

        /// <summary>
        /// Без жестного сброса слоя сохранения.
        /// </summary>
        public override void Clear()
            {
            // Scalars are set to null through their setters, which raise change notifications;
            // calendar wrappers are cleared only when present and non-empty.
            Notification = null;
            Period = null;
            if (CalendarPeriod != null && CalendarPeriod.IsValueNull() == false)
                CalendarPeriod.Clear();
            if (CalendarNotification != null && CalendarNotification.IsValueNull() == false)
                CalendarNotification.Clear();
            }
        #endregion  
        }
    }

/*
 * Wraps one stored job history counter record so that a view can edit it and be told of each
 * change. Almost every value property reads and writes the underlying entity object held by the
 * base class, so the wrapper keeps no copies of these values. The Counter, CounterType and
 * CalendarPeriod wrappers are built on first read and then cached in private fields.
 * GetForJobHistoryRecord loads all records of one history record, with optional eager loading. The
 * two CalculateNextDate overloads add a calendar period to a date.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    /// <summary>
    /// Id, IdJobHistoryRecord and the counter, date, postponed, plan and on-enter values all pass
    /// straight through to the entity.
    /// </summary>
    public class PMS_JobHistoryCounterRecord: MainEntity, PMS_IIsOwnedByShip
    {
        /// <summary>
        /// Caches for the lazy getters below. Once one of them is filled or assigned, it is not
        /// rebuilt, even if IdCounter or IdCounterType changes later.
        /// </summary>
        private PMS_JobDatePeriod _CalendarPeriod;
        private PMS_Counter _Counter;
        private PMS_CounterType _CounterType;

        //----------------------------------------------------------------------------------------------

        internal static string EntitySetName
        {
            get
            {
                // Passed to every base constructor below, together with the id or entity.
                return "pms_JobHistoryCounterRecords";
            }
        }

        //----------------------------------------------------------------------

        internal static string EntityName
        {
            get
            {
                return "pms_JobHistoryCounterRecord";
            }
        }

        //----------------------------------------------------------------------------------------------

        private EDM.pms_JobHistoryCounterRecord _entity
        {
            get
            {
                // A direct cast. It throws InvalidCastException if the base class holds an entity
                // of another type.
                return (EDM.pms_JobHistoryCounterRecord)_entityObj;
            }
            set
            {
                // The setter stores into the base field, so every later property access reads this
                // same entity object.
                _entityObj = (System.Data.Objects.DataClasses.EntityObject)value;
            }
        }

        //----------------------------------------------------------------------

        public override int Id
        {
            get
            {
                return _entity.Id;
            }
            set
            {
                // Unlike the other setters, this one raises no property change notification.
                _entity.Id = value;
            }
        }

        //----------------------------------------------------------------------

        public int IdJobHistoryRecord
        {
            get
            {
                return _entity.IdJobHistoryRecord;
            }
            set
            {
                _entity.IdJobHistoryRecord = value;
                // The lambda form gives the property name from the expression, so renaming the
                // property keeps the notification in step.
                RaisePropertyChanged(() => IdJobHistoryRecord);
            }
        }

        //----------------------------------------------------------------------

        public int? IdCounterType
        {
            get
            {
                return _entity.IdCounterType;
            }
            set
            {
                _entity.IdCounterType = value;
                RaisePropertyChanged(() => IdCounterType);
            }
        }

        //----------------------------------------------------------------------

        public int? IdCounter
        {
            get
            {
                return _entity.IdCounter;
            }
            set
            {
                _entity.IdCounter = value;
                RaisePropertyChanged(() => IdCounter);
            }
        }

        //----------------------------------------------------------------------

        public Decimal? CounterValue
        {
            get
            {
                return _entity.CounterValue;
            }
            set
            {
                _entity.CounterValue = value;
                RaisePropertyChanged(() => CounterValue);
            }
        }

        //----------------------------------------------------------------------

        public DateTime? DateValue
        {
            get
            {
                return _entity.DateValue;
            }
            set
            {
                _entity.DateValue = value;
                RaisePropertyChanged(() => DateValue);
            }
        }

        //----------------------------------------------------------------------

        public Decimal? Period
        {
            get
            {
                return _entity.Period;
            }
            set
            {
                _entity.Period = value;
                RaisePropertyChanged(() => Period);
            }
        }

        //----------------------------------------------------------------------

        public Decimal? CounterValue_PostponedTo
        {
            get
            {
                return _entity.CounterValue_PostponedTo;
            }
            set
            {
                _entity.CounterValue_PostponedTo = value;
                RaisePropertyChanged(() => CounterValue_PostponedTo);
            }
        }

        //----------------------------------------------------------------------

        public DateTime? DateValue_PostponedTo
        {
            get
            {
                return _entity.DateValue_PostponedTo;
            }
            set
            {
                _entity.DateValue_PostponedTo = value;
                RaisePropertyChanged(() => DateValue_PostponedTo);
            }
        }

        //----------------------------------------------------------------------

        public Decimal? CounterValue_Plan
        {
            get
            {
                return _entity.CounterValue_Plan;
            }
            set
            {
                _entity.CounterValue_Plan = value;
                RaisePropertyChanged(() => CounterValue_Plan);
            }
        }

        //----------------------------------------------------------------------

        public DateTime? DateValue_Plan
        {
            get
            {
                return _entity.DateValue_Plan;
            }
            set
            {
                _entity.DateValue_Plan = value;
                RaisePropertyChanged(() => DateValue_Plan);
            }
        }

        //----------------------------------------------------------------------

        public Decimal? CounterValue_OnEnter
        {
            get
            {
                return _entity.CounterValue_OnEnter;
            }
            set
            {
                _entity.CounterValue_OnEnter = value;
                RaisePropertyChanged(() => CounterValue_OnEnter);
            }
        }

        //----------------------------------------------------------------------

        public DateTime? DateValue_OnEnter
        {
            get
            {
                return _entity.DateValue_OnEnter;
            }
            set
            {
                _entity.DateValue_OnEnter = value;
                RaisePropertyChanged(() => DateValue_OnEnter);
            }
        }

        //----------------------------------------------------------------------

        public PMS_JobDatePeriod CalendarPeriod
        {
            get
            {
                // A period is built only for a calendar record (one with no counter type), and it
                // is built from this record's own entity. For a counter-based record the getter
                // returns null unless a value was assigned.
                if (_CalendarPeriod == null)
                    if (IsCalendarPeriod)
                        _CalendarPeriod = new PMS_JobDatePeriod(_entity);

                // The period is cached on the first read. If IdCounterType later becomes null, the
                // getter still returns the earlier null until a value is assigned.
                return _CalendarPeriod;
            }
            set
            {
                _CalendarPeriod = value;
                RaisePropertyChanged(() => CalendarPeriod);
            }
        }

        //----------------------------------------------------------------------

        /// <summary>
        /// Определяет, является ли эта запись календарным периодом
        /// </summary>
        public bool IsCalendarPeriod
        {
            get
            {
                // A record with no counter type counts as a calendar period, whatever IdCounter
                // holds.
                return IdCounterType == null;
            }
        }

        //----------------------------------------------------------------------------------------------

        #region PMS_IIsOwnedByShip Members

        public int? IdShip
        {
            get
            {
                // The record carries no ship of its own. The getter always returns null, and the
                // setter discards its value.
                return null;
            }
            set
            {
            }
        }

        #endregion


        //----------------------------------------------------------------------

        public PMS_Counter Counter
        {
            get
            {
                // The wrapper is built only when the navigation reference was loaded with the
                // entity, as createContextAndEntity and GetForJobHistoryRecord with withCounters
                // do. Otherwise the getter returns null even when IdCounter is set.
                if (_Counter == null)
                    if ((IdCounter != null) && (_entity.pms_CounterReference.IsLoaded))
                        _Counter = new PMS_Counter(_entity.pms_Counter);

                return _Counter;
            }
            set
            {
                _Counter = value;
                RaisePropertyChanged(() => Counter);
            }
        }

        //----------------------------------------------------------------------

        public PMS_CounterType CounterType
        {
            get
            {
                // createContextAndEntity does not load the counter type. After a load by id this
                // getter returns null unless the record was fetched with withCounterType or the
                // value was assigned.
                if (_CounterType == null)
                    if ((IdCounterType != null) && (_entity.pms_CounterTypeReference.IsLoaded))
                        _CounterType = new PMS_CounterType(_entity.pms_CounterType);

                return _CounterType;
            }
            set
            {
                _CounterType = value;
                RaisePropertyChanged(() => CounterType);
            }
        }

        //----------------------------------------------------------------------

        public PMS_JobHistoryCounterRecord()
            : base(EntitySetName)
        {
            // Creates a fresh, detached entity for a record that has not been stored yet. The
            // other constructors hand over or load an existing one.
            _entity = new EDM.pms_JobHistoryCounterRecord();
        }

        //----------------------------------------------------------------------

        public PMS_JobHistoryCounterRecord(int id)
            : base(EntitySetName, id)
        {
        }

        //----------------------------------------------------------------------

        internal PMS_JobHistoryCounterRecord(EDM.pms_JobHistoryCounterRecord entity)
            : base(EntitySetName, entity)
        {
        }

        //----------------------------------------------------------------------

        protected PMS_JobHistoryCounterRecord(System.Data.Objects.DataClasses.EntityObject entity)
            : base(EntitySetName, entity)
        {
        }


        //----------------------------------------------------------------------------------------------

        #region MainEntity Members

        protected override void createContextAndEntity(int id)
        {
            //counters
            _context = MainEntity.CreateCurrentContext();
            // Only the counter navigation is loaded eagerly here. Single throws if no row has this
            // id.
            _entity = (from item in _context.pms_JobHistoryCounterRecords.Include(PMS_Counter.EntityName)
                      where item.Id == id
                      select item).Single();
        }

        //---------------------------------------------------------------------------------------------------

        internal override MainEntity GetNewMainEntityObject()
        {
            // Returns a blank record wrapping a new entity.
            return new PMS_JobHistoryCounterRecord();
        }
        #endregion

        //----------------------------------------------------------------------

        public static ObservableCollection<PMS_JobHistoryCounterRecord> GetForJobHistoryRecord(PMS_JobHistoryRecord jobHistoryRecord, bool withCounters, bool withCounterType)
        {
            // Each wrapper keeps its entity after the context below is disposed. Because of this,
            // only the references included here report IsLoaded to the lazy getters.
            ObservableCollection<PMS_JobHistoryCounterRecord> result = new ObservableCollection<PMS_JobHistoryCounterRecord>();

            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // Includes are chained onto the object set before the filter is applied, because
                // Include belongs to ObjectQuery and not to the IQueryable that Where returns.
                ObjectQuery<EDM.pms_JobHistoryCounterRecord> baseData = context.pms_JobHistoryCounterRecords;

                if (withCounters)
                    baseData = baseData.Include(PMS_Counter.EntityName);

                if (withCounterType)
                    baseData = baseData.Include(PMS_CounterType.EntityName);

                // jobHistoryRecord must be non-null, since its Id is read when the filter is
                // built.
                IQueryable<pms_JobHistoryCounterRecord> data = baseData.Where(item => item.IdJobHistoryRecord == jobHistoryRecord.Id);

                // Сортировку по Типам
                if (withCounters)
                    data = data.OrderBy(item => item.pms_Counter.IdType);


                // The query runs here, inside the using block, while the context is still open.
                // When withCounters is false, no OrderBy is applied and the row order is left to
                // the database.
                foreach(var dataItem in data)
                    result.Add(new PMS_JobHistoryCounterRecord(dataItem));
            }

            return result;
        }

        #region Methods
        /// <summary>
        /// Вычисляет следующую дату с учетом переданных периодов работы
        /// </summary>
        /// <param name="LastDateValue">крайняя дата(1 из двух датчиков с периодом)</param>
        /// <param name="datePeriod">периоды работы</param>
        /// <returns></returns>
        public static Nullable<DateTime> CalculateNextDate(DateTime LastDateValue, PMS_JobPeriod datePeriod)
        {
            //если не календарный период - то календарной даты нет, умолчание вернем NULL
            if(!datePeriod.IsCalendarPeriod)
                return default (DateTime?);
            // A counter-based period gives no calendar date, so null is returned above. Otherwise
            // the work goes to the PMS_JobDatePeriod overload.
            return CalculateNextDate(LastDateValue, datePeriod.CalendarPeriod);
        }

        /// <summary>
        /// Вычисляет следующую дату с учетом переданных периодов работы
        /// </summary>
        /// <param name="LastDateValue">крайняя дата(1 из двух датчиков с периодом)</param>
        /// <param name="calendarPeriod">периоды работы</param>
        /// <returns></returns>
        public static Nullable<DateTime> CalculateNextDate(DateTime LastDateValue, PMS_JobDatePeriod calendarPeriod)
        {
            // Parts that are null are skipped, so with all three null the result is LastDateValue
            // unchanged, never null.
            DateTime nextDate = LastDateValue;
            if (calendarPeriod.Value_inDays != null)
                nextDate = nextDate.AddDays((double)calendarPeriod.Value_inDays.Value);
            if (calendarPeriod.Value_inMonths != null)
                nextDate = nextDate.AddMonths(calendarPeriod.Value_inMonths.Value);
            if (calendarPeriod.Value_inYears != null)
                nextDate = nextDate.AddYears(calendarPeriod.Value_inYears.Value);

            return nextDate;
        }
        #endregion
    }
}

/*
 * Wraps a stored counter readout entity and keeps its absolute Value and its Increase in step,
 * measuring both against the previous readout held in LastLogRecord. Setting either one recomputes
 * the other, so Counter and LastLogRecord should be assigned before Value or Increase; otherwise
 * the increase simply equals the value. For counters whose type is special, the previous reading
 * is rounded down to a whole number before the comparison. Static queries open their own context,
 * load readouts for one counter, either all of them, those within a date range, or the one with
 * the highest Id, and wrap each entity.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DBServices.EDM;
using System.Linq.Expressions;
using System;

namespace DBServices.PMS
{
    public partial class PMS_CounterLogRecord : PMS_ChangingLogRecord<pms_CounterLogRecord>, PMS_INotRequiredAcceptByCompany, PMS_IIsOwnedByShip, PMS_ICanExportToCompany
    {
        #region Fields
        private UsualEntity.ChangeInfoRecord _ChangeInfo;
        private PMS_Counter _Counter;
        /// <summary>
        /// Kept only in the wrapper, not in the entity, so it is recomputed whenever Value is set.
        /// </summary>
        private decimal _Increase;
        #endregion

        #region Properties
        internal static string EntitySetName { get { return "pms_CounterLogRecords"; } }
        internal static string EntityName { get { return "pms_CounterLogRecord"; } }
        public DateTime ReadoutDate
        {
            get { return _entity.ReadoutDate; }
            set { this._entity.ReadoutDate = value; this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReadoutDate")); }
        }

        public int IdCounter
        {
            get { return _entity.IdCounter; }
            set { this._entity.IdCounter = value; this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdCounter")); }
        }

        public decimal Value
        {
            get { return _entity.Value; }
            // Assigns the entity directly and then derives Increase from the new value and
            // LastLogRecord.
            set { _entity.Value = value; CountIncreaseFromNewValue(); RaisePropertyChanged(() => Value); }
        }

        public bool IsReset
        {
            get { return _entity.IsReset; }
            set { this._entity.IsReset = value; this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsReset")); }
        }
        #region PMS_INotRequiredAcceptByCompany
        public int? RecordNumber
        {
            get { return _entity.RecordNumber; }
            set { _entity.RecordNumber = value; RaisePropertyChanged(() => RecordNumber); }
        }
        #endregion
        public decimal Increase
        {
            get { return _Increase; }
            // AddIncreaseToValue writes _entity.Value and not the Value setter, so setting
            // Increase does not loop back into CountIncreaseFromNewValue.
            set { _Increase = value; RaisePropertyChanged(() => Increase); AddIncreaseToValue(); }
        }
        /// <summary>
        /// Built lazily, and only when the entity's counter reference is already loaded; otherwise
        /// it stays null until assigned, which also makes IdShip null and skips the special-type
        /// handling.
        /// </summary>
        public PMS_Counter Counter { get { if (_Counter == null && _entity.pms_CounterReference.IsLoaded) _Counter = new PMS_Counter(_entity.pms_Counter); return _Counter; } set { _Counter = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Counter")); } }
        /// <summary>
        /// Previous readout used as the baseline for Value and Increase; null means this is treated
        /// as the first readout.
        /// </summary>
        public PMS_CounterLogRecord LastLogRecord { get; set; }
        #endregion
        #region IIsOwnedByShip

        /// <summary>
        /// The readout belongs to the ship of its counter.
        /// </summary>
        public int? IdShip
        {
            get { return Counter != null ? Counter.IdShip : null; }
            // The ship is derived from the counter and cannot be assigned here.
            set { throw new NotSupportedException(); }
        }

        #endregion
        #region Constructors
        public PMS_CounterLogRecord()
            : base(EntitySetName)
        {
            _entity = new pms_CounterLogRecord();
        }
        public PMS_CounterLogRecord(int id)
            : base(EntitySetName, id)
        { }
        internal PMS_CounterLogRecord(pms_CounterLogRecord entity)
            : base(EntitySetName, entity)
        { }
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // First throws if no readout has this id.
            this._entity = (from item in _context.pms_CounterLogRecords
                            where item.Id == id
                            select item).First();
        }
        #endregion
        #region Methods
        public override T SelfConstructor<T>()
        {
            return new PMS_CounterLogRecord() as T;
        }
        private void AddIncreaseToValue()
        {
            // Example: last value 120.7 and increase 5 give 125 for a special counter type (floor
            // 120 + 5), and 125.7 otherwise.
            if (Counter != null && Counter.CounterType.IsSpecial)
                _entity.Value = (LastLogRecord == null) ? Increase : Math.Floor(LastLogRecord.Value) + Increase;
            else
                _entity.Value = (LastLogRecord == null) ? Increase : LastLogRecord.Value + Increase;
            RaisePropertyChanged(() => Value);
        }
        private void CountIncreaseFromNewValue()
        {
            // Example with last value 120.7: a new value 125.3 gives 5.3 for a special type
            // (against 120) or 4.6 otherwise; a new value 118 is below either baseline and gives
            // 0, so Increase never goes negative.
            if (Counter != null && Counter.CounterType.IsSpecial)
                _Increase = (LastLogRecord == null) ? Value : Math.Floor(LastLogRecord.Value) <= Value ? Value - Math.Floor(LastLogRecord.Value) : 0;
            else
                _Increase = (LastLogRecord == null) ? Value : LastLogRecord.Value <= Value ? Value - LastLogRecord.Value : 0;
            // The backing field is set and the event raised without going through the Increase
            // setter, which would rewrite Value.
            RaisePropertyChanged(() => Increase);
        }
        public static ObservableCollection<PMS_CounterLogRecord> GetForCounter(PMS_Counter counter, DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<PMS_CounterLogRecord> records = new ObservableCollection<PMS_CounterLogRecord>();
            using (var db = MainEntity.CreateCurrentContext())
            {
                // Both date bounds are inclusive.
                var ents = db.pms_CounterLogRecords.Where(item => item.IdCounter == counter.Id).Where(item => item.ReadoutDate >= dateFrom && item.ReadoutDate <= dateTo);
                // The entities are wrapped while the context is still open; Counter is not set on
                // these wrappers, so it depends on the counter reference being loaded.
                foreach (var item in ents)
                    records.Add(new PMS_CounterLogRecord(item));
            }
            return records;
        }
        public static List<PMS_CounterLogRecord> GetForCounter(PMS_Counter counter)
        {
            List<PMS_CounterLogRecord> records = new List<PMS_CounterLogRecord>();
            using (var db = MainEntity.CreateCurrentContext())
            {
                var ents = db.pms_CounterLogRecords.Where(item => item.IdCounter == counter.Id);
                foreach (var item in ents)
                    records.Add(new PMS_CounterLogRecord(item));
            }
            return records;
        }
        public static PMS_CounterLogRecord GetLastRecordForCounter(PMS_Counter counter)
        {
            using (var db = MainEntity.CreateCurrentContext())
            {
                // The last record is chosen by highest Id, not by latest ReadoutDate.
                pms_CounterLogRecord entity = (from item in db.pms_CounterLogRecords
                        where item.IdCounter == counter.Id
                        orderby item.Id descending
                        select item).FirstOrDefault();
                if (entity == null)
                    return null;
                // The given counter is attached so Counter and IdShip work without loading the
                // reference.
                return new PMS_CounterLogRecord(entity) { Counter = counter };
            }
        }        
        #endregion
    }
}

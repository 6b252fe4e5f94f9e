/*
 * Wraps a pms_Counter database record as a change-tracked counter that belongs to a ship and may
 * sit in a partition. Its current reading comes from the newest log record. Objects come either
 * from the by-id constructor path, whose createContextAndEntity loads the record with its newest
 * log record, change info, type and partition in one query, or from static finders. Each finder
 * opens a short-lived context, filters counters by ship and partition, and fills the cached
 * wrapper fields directly. Setters write to the underlying entity and raise PropertyChanged.
 * Deactivation gathers every context it uses in one list so they can accept changes after the
 * transaction completes and be disposed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DBServices.EDM;
using System.ComponentModel;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    public class PMS_Counter: PMS_ChangingEntity<pms_Counter>, PMS_IIsOwnedByShip, PMS_ICanExportToCompany, PMS_ICanExportToShip
    {
        #region Support Fields and Entities

        /// <summary>
        /// Stays null until LoadCounterLog is called; no finder in this class fills it.
        /// </summary>
        private ObservableCollection<PMS_CounterLogRecord> _CounterLog;
        /// <summary>
        /// Filled only by createContextAndEntity or LoadLastLogRecord. Objects built by
        /// GetForPartitionOfShip, GetAllForShip, GetByTypeForObject or LoadById keep it null, so
        /// their Value reads 0 and their ReadoutValue reads null.
        /// </summary>
        private PMS_CounterLogRecord _LastLogRecord;
        /// <summary>
        /// Filled by createContextAndEntity and GetForPartitionOfShip when the record has change
        /// info; other finders leave it null.
        /// </summary>
        private ChangeInfoRecord _ChangeInfo;
        private PMS_CounterType _CounterType;
        private PMS_Partition _Partition;
        /// <summary>
        /// Null unless GetForPartitionOfShip set it. There it is true when at least one
        /// pms_Object_Counters row points at this counter.
        /// </summary>
        private bool? _IsUsedByObject;

        #endregion

        #region Static Properties

        /// <summary>
        /// Passed to every base constructor below, so all wrappers of this class address the same
        /// entity set.
        /// </summary>
        internal static string EntitySetName
        {
            get { return "pms_Counters"; }
        }
        internal static string EntityName
        {
            get { return "pms_Counter"; }
        }

        #endregion

        #region Properties

        public string Name
        {
            get { return _entity.Name; }
            set 
            {
                _entity.Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }
        public int? IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdShip"));
            }
        }
        public int IdType
        {
            get { return _entity.IdType; }
            set
            {
                _entity.IdType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdType"));
            }
        }
        public int? IdPartition
        {
            get { return _entity.IdPartition; }
            set
            {
                _entity.IdPartition = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdPartition"));
            }
        }
        public bool IsActive
        {
            get { return _entity.IsActive; }
            set
            {
                _entity.IsActive = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsActive"));
            }
        }
        /// <summary>
        /// A counter with no loaded log record reports 0, the same as a real reading of zero; check
        /// LastLogRecord to tell them apart.
        /// </summary>
        public decimal Value
        {
            get
            {
                return LastLogRecord != null ? LastLogRecord.Value : 0;
            }
        }
        public DateTime? ReadoutValue
        {
            get
            {
                return LastLogRecord != null ? LastLogRecord.ReadoutDate : (DateTime?)null;
            }
        }
        public PMS_CounterLogRecord LastLogRecord
        {
            get { return _LastLogRecord; }
        }
        public ObservableCollection<PMS_CounterLogRecord> CounterLog
        {
            get { return _CounterLog; }
        }
        public bool? IsUsedByObject
        {
            get { return _IsUsedByObject; }
        }
        /// <summary>
        /// Reads the cached field, not the lazy CounterType property. It returns null until a
        /// loader has filled _CounterType or CounterType has been read or set; Unit behaves the
        /// same way.
        /// </summary>
        public string CounterTypeName
        {
            get { return _CounterType != null ? _CounterType.Name : null; }
        }
        public string Unit
        {
            get { return _CounterType != null ? _CounterType.Unit : null; }
        }
        public string PartitionName
        {
            get { return _Partition != null ? _Partition.Name : null; }
        }
        /// <summary>
        /// Builds the wrapper lazily, and only when the entity's partition reference is already
        /// loaded. Otherwise it returns null without loading anything. Once built, the wrapper is
        /// cached and later changes to IdPartition do not refresh it.
        /// </summary>
        public PMS_Partition Partition
        {
            get
            {
                if ((_Partition == null) && _entity.pms_PartitionReference.IsLoaded)
                    _Partition = new PMS_Partition(_entity.pms_Partition);
                return _Partition;
            }
        }
        public PMS_CounterType CounterType
        {
            get
            {
                if ((_CounterType == null) && _entity.pms_CounterTypeReference.IsLoaded)
                    _CounterType = new PMS_CounterType(_entity.pms_CounterType);
                return _CounterType;
            }
            // Replaces only the cached wrapper; IdType on the entity is left as it was, so
            // persisting a new type needs IdType set as well.
            set
            {
                _CounterType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CounterType"));
            }
        }

        public List<PMS_Object_Counter> ObjectCounterList { get; set; }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Counter; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Starts from a new, unsaved entity with default field values.
        /// </summary>
        public PMS_Counter() : base(EntitySetName)
        {
            _entity = new pms_Counter();
        }
        public PMS_Counter(int id) : base(EntitySetName, id) { }

        internal PMS_Counter(pms_Counter entity)
            : base(EntitySetName, entity)
        { }
        internal PMS_Counter(pms_Counter entity, MainContext context)
            : base(EntitySetName, entity, context)
        { }

        #endregion

        #region Load from database

        /// <summary>
        /// Loads the counter with the given id, together with related rows, in a single projection,
        /// so later reads need no further round trips. The newest log record is ordered by
        /// ReadoutDate and then by Id, so two readings on the same date with ids 7 and 9 yield 9.
        /// First throws when no counter has this id. The context stays in _context and is not
        /// disposed here.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            var query = from item in _context.pms_Counters
                            where item.Id == id
                            select new //choose enough properties to try to avoid loading from database after returning
                            {
                                entity = item,
                                LastLogRecord = (from r in item.pms_CounterLogRecords 
                                                 orderby r.ReadoutDate descending, r.Id descending 
                                                 select r).FirstOrDefault(),
                                ChangeInfo = item.C_ChangeInfo,
                                CounterType = item.pms_CounterType,
                                Partition = item.pms_Partition
                            };
            var obj = query.First();
            _entity = obj.entity;
            if (obj.LastLogRecord != null)
                _LastLogRecord = new PMS_CounterLogRecord(obj.LastLogRecord);
            if (obj.ChangeInfo != null)
                _ChangeInfo = new ChangeInfoRecord(obj.ChangeInfo);
            if (obj.CounterType != null)
                _CounterType = new PMS_CounterType(obj.CounterType);
            if (obj.Partition != null) 
                _Partition = new PMS_Partition(obj.Partition);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a new empty counter; the "as" cast yields null when T cannot hold a PMS_Counter.
        /// </summary>
        public override T SelfConstructor<T>()
        {
            return new PMS_Counter() as T;
        }

        /// <summary>
        /// Fetches all log records of this counter and hands them to the manager, which registers
        /// the contexts it uses in the shared list.
        /// </summary>
        private void DeleteLogInTransact(ref List<UsedContext> listUsedContext)
        {
            List<PMS_CounterLogRecord> listLog = PMS_CounterLogRecord.GetForCounter(this);
            ChangingEntityManager<PMS_CounterLogRecord>.DeleteEntityListInTransact(listLog, ref listUsedContext);
        }
        /// <summary>
        /// The log records are queued for deletion before the counter itself, so the counter is
        /// removed only after its log.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            DeleteLogInTransact(ref listUsedContext);
            base.DeleteInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Saves the inactive flag first and registers the counter's own context with the disposal
        /// flag set. It then deletes the log and detaches every object link by clearing its
        /// IdCounter. The caller owns the list and must complete the transaction and dispose the
        /// contexts it collects.
        /// </summary>
        internal void SetUnActiveAndDeleteLog(ref List<UsedContext> listUsedContext)
        {
            IsActive = false;
            Save(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(_context, true));
            DeleteLogInTransact(ref listUsedContext);

            List<PMS_Object_Counter> list = PMS_Object_Counter.GetAllForCounter(this);
            // Without links, no extra context is created or registered.
            if ((list == null) || (list.Count == 0))
                return;
            MainContext context = MainEntity.CreateCurrentContext();
            foreach (PMS_Object_Counter i in list)
            {
                // All links are attached to one new context so that a single SaveChanges writes
                // every cleared IdCounter.
                i.AttachEntityToNewContext(context);
                i.IdCounter = null;
            }
            context.SaveChanges(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        /// <summary>
        /// Returns active counters sorted by name. A null shipId means any ship. Partition
        /// selection: None keeps only counters without a partition, and Specific keeps the chosen
        /// id. All with a null availablePartitions adds no partition filter; otherwise it keeps
        /// unpartitioned counters plus listed ones, so {2, 5} returns counters in partition 2, in
        /// partition 5 or in none. Any other selection type adds no partition filter.
        /// </summary>
        public static ObservableCollection<PMS_Counter> GetForPartitionOfShip(int? shipId, EntityItem<PMS_Partition> partitionSelectItem,
            List<int> availablePartitions)
        {
            ObservableCollection<PMS_Counter> ret = new ObservableCollection<PMS_Counter>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var query = from item in context.pms_Counters
                            where item.IsActive
                            select item;
                if (shipId != null)
                    query = from item in query
                            where item.IdShip == shipId
                            select item;
                switch (partitionSelectItem.Type)
                {
                    case TypeItem.None:
                        query = from item in query
                                where item.IdPartition == null
                                select item;
                        break;
                    case TypeItem.Specific:
                        query = from item in query
                                where item.IdPartition == partitionSelectItem.IdItem
                                select item;
                        break;
                    case TypeItem.All:
                        if (availablePartitions != null)
                            query = from item in query
                                    where item.IdPartition == null || availablePartitions.Contains(item.IdPartition.Value)
                                    select item;
                        break;
                }
                // Change info, type, partition and the usage flag are fetched in the same server
                // query. IsUsed is true when at least one object link exists.
                var query1 = from item in query
                                select new
                                {
                                    entity = item,
                                    ChangeInfo = item.C_ChangeInfo,
                                    CounterType = item.pms_CounterType,
                                    Partition = item.pms_Partition,
                                    IsUsed = item.pms_Object_Counters.FirstOrDefault() != null
                                };
                var result = from item in query1
                                orderby item.entity.Name
                                select item;
                PMS_Counter obj;
                // Enumeration happens inside the using block because the context is disposed when
                // it ends.
                foreach(var item in result)
                {
                    obj = new PMS_Counter(item.entity);
                    if (item.ChangeInfo != null)
                        obj._ChangeInfo = new ChangeInfoRecord(item.ChangeInfo);
                    if (item.CounterType != null)
                        obj._CounterType = new PMS_CounterType(item.CounterType);
                    if (item.Partition != null)
                        obj._Partition = new PMS_Partition(item.Partition);
                    obj._IsUsedByObject = item.IsUsed;
                    ret.Add(obj);
                }
            }
            return ret;
        }

        /// <summary>
        /// Includes inactive counters and every partition, and returns all counters when shipId is
        /// null. No related rows are loaded, so CounterTypeName, Unit and PartitionName read null.
        /// </summary>
        public static List<PMS_Counter> GetAllForShip(int? shipId)
        {
            List<PMS_Counter> ret = new List<PMS_Counter>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var query = context.pms_Counters as IQueryable<pms_Counter>;
                if (shipId != null)
                    query = from item in query
                            where item.IdShip == shipId
                            select item;
                foreach (var item in query)
                    ret.Add(new PMS_Counter(item));
            }
            return ret;
        }

        /// <summary>
        /// Uses the same ship and partition filters as GetForPartitionOfShip and also skips
        /// counters in change states 3 and 4. It loads type and partition but not change info or
        /// the usage flag, then reads each counter's newest log record.
        /// </summary>
        public static ObservableCollection<PMS_Counter> GetWithCurrentValueForPartitionsOfShip(int? shipId, EntityItem<PMS_Partition> partitionSelectItem,
            List<int> availablePartitions)
        {
            ObservableCollection<PMS_Counter> ret = new ObservableCollection<PMS_Counter>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var query = from item in context.pms_Counters
                            where item.IsActive && !(item.C_ChangeInfo.State == (byte)4 || item.C_ChangeInfo.State == (byte)3) //not waiting on create or delete
                            select item;
                if (shipId != null)
                    query = from item in query
                            where item.IdShip == shipId
                            select item;
                switch (partitionSelectItem.Type)
                {
                    case TypeItem.None:
                        query = from item in query
                                where item.IdPartition == null
                                select item;
                        break;
                    case TypeItem.Specific:
                        query = from item in query
                                where item.IdPartition == partitionSelectItem.IdItem
                                select item;
                        break;
                    case TypeItem.All:
                        if (availablePartitions != null)
                            query = from item in query
                                    where item.IdPartition == null || availablePartitions.Contains(item.IdPartition.Value)
                                    select item;
                        break;
                }
                var query1 = from item in query
                             select new
                             {
                                 entity = item,
                                 CounterType = item.pms_CounterType,
                                 Partition = item.pms_Partition
                             };
                var result = from item in query1
                             orderby item.entity.Name
                             select item;
                PMS_Counter obj;
                foreach (var item in result)
                {
                    obj = new PMS_Counter(item.entity);
                    if (item.CounterType != null)
                        obj._CounterType = new PMS_CounterType(item.CounterType);
                    if (item.Partition != null)
                        obj._Partition = new PMS_Partition(item.Partition);
                    // This runs a separate query per counter, so 50 counters cost 50 extra round
                    // trips after the main query.
                    obj.LoadLastLogRecord();
                    ret.Add(obj);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns active counters of the given type, on the object's ship when the object has one,
        /// whose change state is 2, 3 or 4. Unpartitioned counters are always included, plus
        /// counters in the object's partition when it has one. Results are sorted by name, except
        /// that a counter linked to the parent object for this type is moved to the front. A null
        /// type or object throws.
        /// </summary>
        public static ObservableCollection<PMS_Counter> GetByTypeForObject(PMS_CounterType type, PMS_Object obj)
        {
            ObservableCollection<PMS_Counter> ret = new ObservableCollection<PMS_Counter>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var query = from item in context.pms_Counters
                            where item.IsActive && item.IdType == type.Id
                            select item;
                if (obj.IdShip != null)
                    query = from item in query
                            where item.IdShip == obj.IdShip
                            select item;
                query = from item in query
                        where (item.C_ChangeInfo.State == (byte)3 || item.C_ChangeInfo.State == (byte)4 || item.C_ChangeInfo.State == (byte)2)
                        select item;
                if (obj.IdPartition != null)
                    query = from item in query
                            where item.IdPartition == null || item.IdPartition == obj.IdPartition
                            select item;
                else
                    query = from item in query
                            where item.IdPartition == null
                            select item;
                var resQuery = from item in query
                            orderby item.Name
                            select item;
                foreach (var item in resQuery)
                    ret.Add(new PMS_Counter(item));
                if (obj.IdParent != null)
                {
                    // Looks for the counter linked to the parent object under this counter type;
                    // FirstOrDefault gives null when the parent has no such link.
                    var idCounterOfParent = (from i in context.pms_Object_Counters
                                             where i.IdObject == obj.IdParent && i.IdCounterType == type.Id
                                             select i.IdCounter).FirstOrDefault();
                    // A zero or null id from the parent link means the parent has no counter of
                    // this type, so the order stays unchanged; so does a parent's counter that is
                    // not in ret, for example when it is inactive, on another ship or in another
                    // partition.
                    if ((idCounterOfParent.HasValue) && (idCounterOfParent.Value > 0) && ret.Any(i => i.Id == idCounterOfParent))
                    {
                        //Set first counter. He has relation with counter of parent.
                        PMS_Counter item = ret.Where(i => i.Id == idCounterOfParent).First();
                        // Removing and reinserting at index 0 keeps the rest of the name order;
                        // for example, [A, B, C] with B as the parent's counter becomes [B, A, C].
                        ret.Remove(item);
                        ret.Insert(0, item);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Replaces the cached newest record and raises change notifications for Value and
        /// ReadoutValue too, because both are derived from it.
        /// </summary>
        public void LoadLastLogRecord()
        {
            _LastLogRecord = PMS_CounterLogRecord.GetLastRecordForCounter(this);
            OnPropertyChanged(new PropertyChangedEventArgs("LastLogRecord"));
            OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            OnPropertyChanged(new PropertyChangedEventArgs("ReadoutValue"));
        }
        /// <summary>
        /// Replaces the whole collection instead of updating it, so a binding held to the old
        /// collection sees no later reloads, only the CounterLog notification.
        /// </summary>
        public void LoadCounterLog(DateTime dateFrom, DateTime dateTo)
        {
            _CounterLog = PMS_CounterLogRecord.GetForCounter(this, dateFrom, dateTo);
            OnPropertyChanged(new PropertyChangedEventArgs("CounterLog"));
        }

        /// <summary>
        /// Returns null when the id is missing or a filter excludes the record. withWaitingState
        /// keeps only change state 1, and withOutLinksWithObjects requires that no object link
        /// exists. No related rows are loaded.
        /// </summary>
        public static PMS_Counter LoadById(int id, bool withWaitingState, bool withOutLinksWithObjects)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var query = from item in context.pms_Counters
                            where item.Id == id
                            select item;
                if (withWaitingState)
                    query = from item in query
                            where item.C_ChangeInfo.State == (byte)1
                            select item;
                if (withOutLinksWithObjects)
                    query = from item in query
                            where !item.pms_Object_Counters.Any()
                            select item;
                pms_Counter rec = query.FirstOrDefault();
                if (rec != null)
                    return new PMS_Counter(rec);
                else
                    return null;
            }
        }

        /// <summary>
        /// Ids that are missing or filtered out are left out without error, and each matching
        /// record appears once even if its id repeats in idList. No order is applied, so results
        /// need not follow idList.
        /// </summary>
        public static List<PMS_Counter> LoadById(List<int> idList, bool withWaitingState, bool withOutLinksWithObjects)
        {
            List<PMS_Counter> ret = new List<PMS_Counter>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var query = from item in context.pms_Counters
                            where idList.Contains(item.Id)
                            select item;
                if (withWaitingState)
                    query = from item in query
                            where item.C_ChangeInfo.State == (byte)1
                            select item;
                if (withOutLinksWithObjects)
                    query = from item in query
                            where !item.pms_Object_Counters.Any()
                            select item;
                foreach (var rec in query)
                    ret.Add(new PMS_Counter(rec));
            }
            return ret;
        }

        #region Actions while delete

        /// <summary>
        /// Opens its own context and checks for any job history counter record that refers to this
        /// counter's Id.
        /// </summary>
        public bool HasRelatedWithJobHistory()
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                return (from item in context.pms_JobHistoryCounterRecords
                        where item.IdCounter == this.Id
                        select item).Any();
            }
        }

        /// <summary>
        /// Runs the internal deactivation and the remove command against one transaction.
        /// AcceptAllChanges is called on the collected contexts only after Complete. An exception
        /// skips both Complete and AcceptAllChanges, while the finally block still disposes the
        /// contexts that asked for it.
        /// </summary>
        public void SetUnActiveAndDeleteLog()
        {
            using (var trans = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    SetUnActiveAndDeleteLog(ref listUsedContext);
                    ChangingEntityManager.AddRemoveCommandInTransact(RemoveCommand, ref listUsedContext);

                    trans.Complete();
                    foreach (UsedContext i in listUsedContext)
                        i.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext i in listUsedContext)
                        i.DisposeContextOnRequest();
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns the name, which is null when the entity has no name set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #endregion
    }
}

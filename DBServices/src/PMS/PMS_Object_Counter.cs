/*
 * Wraps the link between a PMS object and a counter type, which may also point at a concrete
 * counter; IsCounterMaket is true when no counter id is set. Navigation getters wrap related rows
 * only when their references were eagerly loaded, so the queries that use Include are the ones
 * that fill Counter, CounterType and Object. Deletion can remove the linked counter together with
 * the link, and DeleteWithRelatedEntitiesInTransact first removes the job periods that use the
 * link. Add and Save insert a new counter before the link inside one transaction, copy the
 * generated ids into the referencing fields, accept changes only after the transaction completes,
 * and always dispose the contexts they used.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Transactions;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Collections.ObjectModel;

#endregion

namespace DBServices.PMS
{
    public class PMS_Object_Counter : PMS_ChangingEntity<pms_Object_Counter>, PMS_IIsOwnedByShip, PMS_ICanExportToCompany, PMS_ICanExportToShip
    {
        #region fields

        private ChangeInfoRecord _ChangeInfo;
        /// <summary>
        /// Caches for the wrapped related rows; each one is filled by its getter or by its setter.
        /// </summary>
        private PMS_Counter _Counter;
        private PMS_CounterType _CounterType;
        private PMS_Object _Object;

        #endregion

        #region properties

        #region ChangingEntity

        internal static string EntitySetName
        {
            get { return "pms_Object_Counters"; }
        }

        internal static string EntityName
        {
            get { return "pms_Object_Counter"; }
        }

        #endregion

        #region Object_Counter

        public int IdObject
        {
            get { return _entity.IdObject; }
            set
            {
                _entity.IdObject = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdObject"));
            }
        }

        public int? IdCounter
        {
            get { return _entity.IdCounter; }
            set
            {
                _entity.IdCounter = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdCounter"));
            }
        }

        public int IdCounterType
        {
            get { return _entity.IdCounterType; }
            set
            {
                _entity.IdCounterType = value;
                RaisePropertyChanged(() => IdCounterType);
            }
        }

        public bool IsCounterMaket
        {
            get { return !IdCounter.HasValue; }
        }
        /// <summary>
        /// The display properties return null, or 0 for CounterValue, when the counter or counter
        /// type is not available.
        /// </summary>
        public string CounterName
        {
            get { return Counter != null ? Counter.Name : null; }
        }
        public decimal CounterValue
        {
            get { return Counter != null ? Counter.Value : 0; }
        }
        public string CounterTypeName
        {
            get { return CounterType != null ? CounterType.Name : null; }
        }
        public string Unit
        {
            get { return CounterType != null ? CounterType.Unit : null; }
        }

        #endregion

        #region Entity

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Object_Counter; }
        }
        #endregion

        #region IIsOwnedByShip

        /// <summary>
        /// Auto-property held only in memory; it is not read from or written to the underlying
        /// entity.
        /// </summary>
        public int? IdShip { get; set; }

        #endregion

        #region Counter

        public PMS_Counter Counter
        {
            get
            {
                // Wraps the counter only if the link has a counter id and the reference was
                // loaded; otherwise this returns null even when IdCounter is set.
                if (_Counter == null && IdCounter.HasValue && _entity.pms_CounterReference.IsLoaded)
                    _Counter = new PMS_Counter(_entity.pms_Counter);
                return _Counter;
            }
            set
            {
                // Sets only the cached wrapper, not IdCounter; Add and Save copy the id across
                // when the counter is new.
                _Counter = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Counter"));
            }
        }

        #endregion

        #region CounterType

        public PMS_CounterType CounterType
        {
            get
            {
                if (_CounterType == null && _entity.pms_CounterTypeReference.IsLoaded)
                    _CounterType = new PMS_CounterType(_entity.pms_CounterType);
                return _CounterType;
            }
            set
            {
                _CounterType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CounterType"));
            }
        }

        #endregion

        #region Object

        public PMS_Object Object
        {
            get
            {
                if (_Object == null && _entity.pms_ObjectReference.IsLoaded)
                    _Object = new PMS_Object(_entity.pms_Object);
                return _Object;
            }
            set
            {
                _Object = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Object"));
            }
        }

        #endregion

        #endregion

        #region Constructors

        public PMS_Object_Counter() : base(EntitySetName)
        {
            _entity = new pms_Object_Counter();
        }

        public PMS_Object_Counter(int id) : base(EntitySetName, id)
        {
        }

        internal PMS_Object_Counter(pms_Object_Counter entity)
            : base(EntitySetName, entity)
        {
        }

        internal PMS_Object_Counter(pms_Object_Counter entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        #endregion

        #region overrides
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // Eager-loads counter, counter type and change info so that the navigation getters can
            // wrap them.
            _entity =
                _context.pms_Object_Counters.Include(PMS_Counter.EntityName).Include(PMS_CounterType.EntityName).Include
                    (ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
        }

        public override T SelfConstructor<T>()
        {
            // Because of the as cast, the result is null when T is not compatible with
            // PMS_Object_Counter.
            return new PMS_Object_Counter() as T;
        }
        #endregion

        #region methods

        internal static void DeleteObjectCounterListInTransact(List<PMS_Object_Counter> objConterForDeleting, bool delNotConfirmCounters, ref List<UsedContext> listUsedContext)
        {
            List<int> counters = null;

            if (delNotConfirmCounters)
            {
                // Counter ids are collected before the links are deleted, with nulls skipped and
                // duplicates removed, e.g. links with counters 5, 5, none and 7 give [5, 7].
                counters = objConterForDeleting.Where(i => i.IdCounter.HasValue).Select(i => i.IdCounter.Value).Distinct().ToList();
            }

            ChangingEntityManager<PMS_Object_Counter>.DeleteEntityListInTransact(objConterForDeleting, ref listUsedContext);

            // отдельно счетчики
            if (counters != null && counters.Count > 0)
            {
                // The counters are deleted only after all the links in the list, and only when
                // delNotConfirmCounters was true.
                List<PMS_Counter> pmsCounters = PMS_Counter.LoadById(counters, true, true);
                ChangingEntityManager<PMS_Counter>.DeleteEntityListInTransact(pmsCounters, ref listUsedContext);
            }
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            PMS_Counter pmsCounter = null;

            // The counter is loaded before the link is deleted, and only when the link has one and
            // is in the Waiting state; in every other case the counter itself is kept.
            if (!IsCounterMaket && State == EntityState.Waiting)
                pmsCounter = PMS_Counter.LoadById(IdCounter.Value, true, true);

            base.DeleteInTransact(ref listUsedContext);

            // отдельно счетчик
            if (pmsCounter != null)
                pmsCounter.DeleteInTransact(ref listUsedContext);
        }

        internal override void CheckForAcceptInTransact(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            // Checks the link first and then its counter; Counter must already be loaded or set
            // whenever IdCounter has a value, because it is used here without a null check.
            base.CheckForAcceptInTransact(updateChangeInfo, context);

            if (!IsCounterMaket)
                Counter.CheckForAcceptInTransact(updateChangeInfo, context);
        }
        internal override void DeleteWithRelatedEntitiesInTransact(ref List<UsedContext> listUsedContext)
        {
            // Job periods that reference this link are deleted first, then the link itself,
            // together with its counter when DeleteInTransact allows it.
            List<PMS_JobPeriod> jobPeriods = PMS_JobPeriod.GetForObjectCounter(this);
            ChangingEntityManager<PMS_JobPeriod>.DeleteEntityListInTransact(jobPeriods, ref listUsedContext);

            DeleteInTransact(ref listUsedContext);
        }

        public static ObservableCollection<PMS_Object_Counter> GetAllForObjectWithFullInfo(PMS_Object obj, bool withMakets)
        {
            ObservableCollection<PMS_Object_Counter> res = new ObservableCollection<PMS_Object_Counter>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                // Include makes counter, counter type and change info available after the context
                // is disposed below.
                IQueryable<pms_Object_Counter> itemWR = context.pms_Object_Counters.Include(PMS_Counter.EntityName).Include(PMS_CounterType.EntityName).Include(ChangeInfoRecord.EntityName).Where(item => item.IdObject == obj.Id);

                // Links without a counter are kept only when withMakets is true.
                if (!withMakets)
                    itemWR = itemWR.Where(item => item.IdCounter != null);

                // Sorted by the linked counter's name in the database query.
                var item1 = itemWR.OrderBy(item => item.pms_Counter.Name);

                foreach (pms_Object_Counter item in item1)
                    res.Add(new PMS_Object_Counter(item));
            }
            return res;
        }

        public static ObservableCollection<PMS_Object_Counter> GetForObject(PMS_Object obj)
        {
            ObservableCollection<PMS_Object_Counter> res = new ObservableCollection<PMS_Object_Counter>();
            // The context is not disposed here; it is passed to every wrapper, so they share it.
            var context = CreateCurrentContext();
            IQueryable<pms_Object_Counter> itemWR = context.pms_Object_Counters.Where(item => item.IdObject == obj.Id);
            foreach (pms_Object_Counter item in itemWR)
                res.Add(new PMS_Object_Counter(item, context));

            return res;
        }

        public static PMS_Object_Counter GetByCounterTypeForObject(int counterTypeId, int objId)
        {
            using (var context = CreateCurrentContext())
            {
                // Filters on both the object id and the counter type id, returning the first match
                // or null.
                var item = context.pms_Object_Counters.Where(item1 => item1.IdObject == objId).Where(item1 => item1.IdCounterType == counterTypeId).FirstOrDefault();
                if (item != null)
                    return new PMS_Object_Counter(item);
                else
                    return null;
            }
        }

        public static List<PMS_Object_Counter> GetForObjectWithCounters(PMS_Object obj)
        {
            List<PMS_Object_Counter> res = new List<PMS_Object_Counter>();
            var context = CreateCurrentContext();
            // The dotted include path loads each counter together with its own change info record,
            // and the wrappers keep the shared context, which is not disposed here.
            IQueryable<pms_Object_Counter> itemWR =
                context.pms_Object_Counters.Include(ChangeInfoRecord.EntityName)
                .Include(string.Format("{0}.{1}", PMS_Counter.EntityName, ChangeInfoRecord.EntityName)).
                Where(item => item.IdObject == obj.Id);

            foreach (pms_Object_Counter item in itemWR)
                res.Add(new PMS_Object_Counter(item, context));

            return res;
        }

        public static List<PMS_Object_Counter> GetAllForCounter(PMS_Counter counter)
        {
            List<PMS_Object_Counter> res = new List<PMS_Object_Counter>();
            using (var context = CreateCurrentContext())
            {
                // Matches links by counter id, so maket links, which have no counter, are never
                // returned.
                IQueryable<pms_Object_Counter> itemWR = context.pms_Object_Counters.Where(item => item.IdCounter == counter.Id);
                foreach (pms_Object_Counter item in itemWR)
                    res.Add(new PMS_Object_Counter(item));
            }
            return res;
        }

        public void Add()
        {
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<ObjectContext> listUsedContext = new List<ObjectContext>();
                try
                {
                    // A counter with Id 0 is still unsaved and must be inserted first, so that its
                    // generated id exists before the link stores it in IdCounter.
                    if (Counter != null && Counter.Id == 0)
                    {
                        // The counter's change info is inserted before the counter so that
                        // Counter.IdChangeInfo can take its generated id.
                        if (Counter.ChangeInfo != null)
                        {
                            Counter.ChangeInfo.Add(SaveOptions.DetectChangesBeforeSave);
                            listUsedContext.Add(Counter.ChangeInfo._context);
                            Counter.IdChangeInfo = Counter.ChangeInfo.Id;
                        }

                        Counter.Add(SaveOptions.DetectChangesBeforeSave);
                        listUsedContext.Add(Counter._context);
                        IdCounter = Counter.Id;
                    }

                    // The link's own change info is saved just before the link, for the same
                    // reason.
                    if (ChangeInfo != null)
                    {
                        ChangeInfo.Add(SaveOptions.DetectChangesBeforeSave);
                        listUsedContext.Add(ChangeInfo._context);
                        IdChangeInfo = ChangeInfo.Id;
                    }
                    Add(SaveOptions.DetectChangesBeforeSave);
                    // Every context that took part is recorded so it can accept changes after
                    // Complete and be disposed afterwards.
                    listUsedContext.Add(_context);

                    // If any step above throws, Complete is skipped, the scope rolls the
                    // transaction back, and no context accepts its changes.
                    transaction.Complete();

                    foreach (ObjectContext usedItem in listUsedContext)
                        usedItem.AcceptAllChanges();
                }
                finally
                {
                    // Runs even on failure; this also disposes the link's own _context and the
                    // counter's context.
                    foreach (ObjectContext usedItem in listUsedContext)
                            usedItem.Dispose();
                }
            }
        }

        /// <summary>
        /// Works like Add, but updates the link instead of inserting it and never saves the link's
        /// change info; a new counter is still inserted first.
        /// </summary>
        public bool Save()
        {
            bool saveResult = false;
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<ObjectContext> listUsedContext = new List<ObjectContext>();
                try
                {
                    if (Counter != null && Counter.Id == 0)
                    {
                        if (Counter.ChangeInfo != null)
                        {
                            Counter.ChangeInfo.Add(SaveOptions.DetectChangesBeforeSave);
                            listUsedContext.Add(Counter.ChangeInfo._context);
                            Counter.IdChangeInfo = Counter.ChangeInfo.Id;
                        }

                        Counter.Add(SaveOptions.DetectChangesBeforeSave);
                        listUsedContext.Add(Counter._context);
                        IdCounter = Counter.Id;
                    }

                    // The returned flag comes from the base save; if anything throws, the
                    // exception propagates instead of returning false.
                    saveResult = Save(SaveOptions.DetectChangesBeforeSave);
                    listUsedContext.Add(_context);

                    transaction.Complete();

                    foreach (ObjectContext usedItem in listUsedContext)
                        usedItem.AcceptAllChanges();
                }
                finally
                {
                    foreach (ObjectContext usedItem in listUsedContext)
                            usedItem.Dispose();
                }
            }
            return saveResult;
        }

        public bool IsUsedInJobsPeriods()
        {
            using (var Maincontext = CreateCurrentContext())
            {
                // True when at least one job period references this link's id; an unsaved link has
                // Id 0.
                return Maincontext.pms_JobPeriods.Where(item => item.IdObjCounter == Id).Any();
            }
        }
        #endregion
    }
}

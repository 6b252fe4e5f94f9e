/*
 * Wraps one job history database row (a job execution or a date correction record) and exposes its
 * fields as change-notifying properties. Related job, plan, responsible person and child
 * collections are built lazily from the underlying entity, and only when the matching reference or
 * collection is already loaded. Static helpers build LINQ to Entities queries through the shared
 * Filter and Sort steps and run them in short-lived contexts, so results are materialized before
 * the context is disposed. Saving and deleting go through the transactional overrides, which add
 * counter records and file links or remove attached files. Status calculation and statistics calls
 * run on the context.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.ComponentModel;
using System.IO;

namespace DBServices.PMS
{
    public class PMS_JobHistoryRecord : ChangingEntity<EDM.pms_JobHistoryRecord>
    {
        internal static string EntitySetName { get { return "pms_JobHistoryRecords"; } }
        internal static string EntityName { get { return "pms_JobHistoryRecord"; } }

        /// <summary>
        /// Cached wrappers over the entity's navigation properties; each stays null until its
        /// getter finds the related data loaded or a setter assigns it.
        /// </summary>
        private PMS_Job _Job;
        private PMS_JobPlan _JobPlan;
        private UsualEntity.Person _Responsible;
        private UsualEntity.ChangeInfoRecord _ChangeInfo;
        private ObservableCollection<PMS_JobHistoryCounterRecord> _HistoryCounterRecords;
        private ObservableCollection<PMS_StoreInventoryRecord> _StoreInventoryRecords;
        private ObservableCollection<PMS_IFileInfo> _AttachedFiles;
        private ObservableCollection<PMS_JobHistoryRecord_File> _JobHistoryRecord_Files;

        #region Props
        public int IdJob { get { return _entity.IdJob; } set { _entity.IdJob = value; OnPropertyChanged(new PropertyChangedEventArgs("IdJob")); } }
        public DateTime ExecuteDate { get { return _entity.ExecuteDate; } set { _entity.ExecuteDate = value; OnPropertyChanged(new PropertyChangedEventArgs("ExecuteDate")); } }
        public int? IdJobPlan { get { return _entity.IdJobPlan; } set { _entity.IdJobPlan = value; OnPropertyChanged(new PropertyChangedEventArgs("IdJobPlan")); } }
        //тип записи - выполнение работы или корректировка дат
        public JobHistRecordType RecordType { get { return (JobHistRecordType)_entity.RecordType; } set { _entity.RecordType = (int)value; OnPropertyChanged(new PropertyChangedEventArgs("RecordType")); } }
        public string JobDoneInfo { get { return _entity.JobDoneInfo; } set { _entity.JobDoneInfo = value; OnPropertyChanged(new PropertyChangedEventArgs("JobDoneInfo")); } }
        public string ControlState { get { return _entity.ControlState; } set { _entity.ControlState = value; OnPropertyChanged(new PropertyChangedEventArgs("ControlState")); } }
        public int? IdResponsible { get { return _entity.IdResponsible; } set { _entity.IdResponsible = value; OnPropertyChanged(new PropertyChangedEventArgs("IdResponsible")); } }
        public int? IdJobHistoryRecordPreviousPostponed { get { return _entity.IdJobHistoryRecordPreviousPostponed; } set { _entity.IdJobHistoryRecordPreviousPostponed = value; RaisePropertyChanged(() => IdJobHistoryRecordPreviousPostponed); } }
        public bool? IsNotOnTime_Do { get { return _entity.IsNotOnTime_Do; } set { _entity.IsNotOnTime_Do = value; RaisePropertyChanged(() => IsNotOnTime_Do); } }
        /// <summary>
        /// Read-only here; the value is only read from the entity and never set through this class.
        /// </summary>
        public bool? IsNotOnTime_Result { get { return _entity.IsNotOnTime_Result; } }
        /// <summary>
        /// Derived from JobPlan, so it is null both when the record has no plan and when the plan
        /// reference was not loaded.
        /// </summary>
        public DateTime? PlanDate { get { return JobPlan == null ? (DateTime?)null : JobPlan.PlanDate; } }
        public PMS_JobPlan JobPlan
        {
            get
            {
                // Builds the wrapper only when IdJobPlan has a value and the reference is loaded.
                // Otherwise it returns null without caching anything, so a later call can still
                // succeed once the data is loaded.
                if (_JobPlan == null && IdJobPlan.HasValue && _entity.pms_JobPlanReference.IsLoaded) _JobPlan = new PMS_JobPlan(_entity.pms_JobPlan);
                return _JobPlan;
            }
            // Replaces only the cached wrapper; IdJobPlan on the entity is left unchanged.
            set { _JobPlan = value; RaisePropertyChanged(() => JobPlan); }
        }
        /// <summary>
        /// Same lazy pattern as JobPlan but without an id check, because IdJob is a non-nullable
        /// int.
        /// </summary>
        public PMS_Job Job { get { if (_Job == null && _entity.pms_JobReference.IsLoaded) _Job = new PMS_Job(_entity.pms_Job); return _Job; } set { _Job = value; OnPropertyChanged(new PropertyChangedEventArgs("Job")); } }
        public UsualEntity.Person Responsible
        {
            // Returns null when IdResponsible is empty or the person reference was not included in
            // the query.
            get { if (_Responsible == null && IdResponsible.HasValue && _entity.C_PersonReference.IsLoaded) _Responsible = new UsualEntity.Person(_entity.C_Person); return _Responsible; }
            set { _Responsible = value; OnPropertyChanged(new PropertyChangedEventArgs("Responsible")); }
        }
        //Запись о работе отложена до...
        public PMS_JobHistoryRecord JobHistoryRecordAfterPostponed { get; set; }

        /// <summary>
        /// Записи о выполнении счетчиков по работе
        /// </summary>
        public ObservableCollection<PMS_JobHistoryCounterRecord> HistoryCounterRecords
        {
            get
            {
                // If the child collection is not loaded, the getter returns null rather than an
                // empty collection, and callers check for null before use.
                if (_HistoryCounterRecords == null && _entity.pms_JobHistoryCounterRecords.IsLoaded)
                {
                    _HistoryCounterRecords = new ObservableCollection<PMS_JobHistoryCounterRecord>();
                    foreach (EDM.pms_JobHistoryCounterRecord entityItem in _entity.pms_JobHistoryCounterRecords)
                        _HistoryCounterRecords.Add(new PMS_JobHistoryCounterRecord(entityItem));
                }
                return _HistoryCounterRecords;
            }
            // Assigning a collection replaces the cached wrapper list; the entity's own child
            // collection is not modified.
            set { _HistoryCounterRecords = value; RaisePropertyChanged(() => HistoryCounterRecords); }
        }

        /// <summary>
        /// Записи о движении запасов по работе
        /// </summary>
        public ObservableCollection<PMS_StoreInventoryRecord> StoreInventoryRecords
        {
            get
            {
                // Same rule as HistoryCounterRecords: null until the related rows are loaded.
                if (_StoreInventoryRecords == null && _entity.pms_StoreInventoryRecords.IsLoaded)
                {
                    _StoreInventoryRecords = new ObservableCollection<PMS_StoreInventoryRecord>();
                    foreach (EDM.pms_StoreInventoryRecord entityItem in _entity.pms_StoreInventoryRecords)
                        _StoreInventoryRecords.Add(new PMS_StoreInventoryRecord(entityItem));
                }
                return _StoreInventoryRecords;
            }
            set { _StoreInventoryRecords = value; RaisePropertyChanged(() => StoreInventoryRecords); }
        }

        /// <summary>
        /// Привязанные файлы
        /// </summary>
        public ObservableCollection<PMS_JobHistoryRecord_File> JobHistoryRecord_Files
        {
            get
            {
                // Same rule: the link rows are wrapped only once they are loaded on the entity.
                if (_JobHistoryRecord_Files == null && _entity.pms_JobHistoryRecord_Files.IsLoaded)
                {
                    _JobHistoryRecord_Files = new ObservableCollection<PMS_JobHistoryRecord_File>();
                    foreach (EDM.pms_JobHistoryRecord_File entityItem in _entity.pms_JobHistoryRecord_Files)
                        _JobHistoryRecord_Files.Add(new PMS_JobHistoryRecord_File(entityItem));
                }
                return _JobHistoryRecord_Files;
            }
            set { _JobHistoryRecord_Files = value; RaisePropertyChanged(() => JobHistoryRecord_Files); }
        }

        /// <summary>
        /// Привязанные файлы
        /// </summary>
        public ObservableCollection<PMS_IFileInfo> AttachedFiles
        {
            get
            {
                // Has no lazy loading; it holds only what a caller assigned, and AddInTransact
                // turns each file into a new link row.
                return _AttachedFiles;
            }
            set { _AttachedFiles = value; RaisePropertyChanged(() => AttachedFiles); }
        }

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.JournalRecord; } }

        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                // A new specificity object is created on every read rather than cached.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship, ChangingEntitySpecificity.ExportImportType.OneWay, true);
            }
        }
        #endregion


        #region Constructors
        /// <summary>
        /// Starts with a fresh, unsaved entity that has no context attached.
        /// </summary>
        public PMS_JobHistoryRecord() : base(EntitySetName) { _entity = new EDM.pms_JobHistoryRecord(); }
        public PMS_JobHistoryRecord(int id) : base(EntitySetName, id) { }
        internal PMS_JobHistoryRecord(EDM.pms_JobHistoryRecord entity) : base(EntitySetName, entity) { }
        /// <summary>
        /// The cast uses "as", so an EntityObject of another type reaches the base constructor as
        /// null.
        /// </summary>
        protected PMS_JobHistoryRecord(EntityObject entity) : base(EntitySetName, entity as EDM.pms_JobHistoryRecord) { }
        internal PMS_JobHistoryRecord(EDM.pms_JobHistoryRecord entity, EDM.MainContext context) : base(EntitySetName, entity, context) { }

        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // Eagerly includes job, plan, person and change info, so those lazy getters work on an
            // instance loaded by id. Single throws if no row has this id.
            _entity = _context.pms_JobHistoryRecords.Include(PMS_Job.EntityName).Include(PMS_JobPlan.EntityName).Include(UsualEntity.Person.EntityName).Include(UsualEntity.ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }

        /// <summary>
        /// Returns a blank record with a new entity, which the base class can use as an empty copy
        /// target.
        /// </summary>
        internal override ChangingEntity<DBServices.EDM.pms_JobHistoryRecord> GetNewChangingIC_EntityObject()
        {
            return new PMS_JobHistoryRecord();
        }
        #endregion


        #region Методы
        /// <summary>
        /// Narrows a query by partition, job type, responsible person and an inclusive date range.
        /// The query stays deferred, so callers compose it further before execution.
        /// </summary>
        internal static IQueryable<EDM.pms_JobHistoryRecord> Filter(IQueryable<EDM.pms_JobHistoryRecord> collection, DateTime dateFrom, DateTime dateTo, List<int> avaiblePartitions,
                        EntityItem<PMS_JobType> jobType, EntityItem<UsualEntity.Person> responsible, EntityItem<PMS_Partition> partition)
        {
            // TypeItem.All restricts only when a partition list is given, and records whose object
            // has no partition always pass. Example: with list {3,5}, partitions 3 and null pass
            // and 7 is dropped. With a null list nothing is filtered.
            switch (partition.Type)
            {
                case TypeItem.All:
                    if (avaiblePartitions != null) collection = collection.Where(item => item.pms_Job.pms_Object.IdPartition == null || avaiblePartitions.Contains(item.pms_Job.pms_Object.IdPartition.Value));
                    break;
                case TypeItem.None:
                    collection = collection.Where(item => item.pms_Job.pms_Object.IdPartition == null);
                    break;
                case TypeItem.Specific:
                    collection = collection.Where(item => item.pms_Job.pms_Object.IdPartition == partition.IdItem);
                    break;
            }


            // TypeItem.All (and any other value) adds no job type condition.
            switch (jobType.Type)
            {
                case TypeItem.None:
                    //не указан вид работы ни в задании ни в режиме работы
                    collection = collection.Where(item => item.pms_Job.IdTJob != null && item.pms_Job.pms_TJob.IdJobType == null || item.pms_Job.IdTJob == null && item.pms_Job.IdJobType == null);
                    break;
                case TypeItem.Specific:
                    //базовый вид работ может быть задан как явно в Режиме работы, так и в задании
                    collection = collection.Where(item => item.pms_Job.IdTJob != null && item.pms_Job.pms_TJob.IdJobType == jobType.IdItem || item.pms_Job.IdTJob == null && item.pms_Job.IdJobType == jobType.IdItem);
                    break;
            }

            switch (responsible.Type)
            {
                case TypeItem.None:
                    collection = collection.Where(item => item.IdResponsible == null);
                    break;
                case TypeItem.Specific:
                    collection = collection.Where(item => item.IdResponsible == responsible.IdItem);
                    break;
            }

            // Both bounds are inclusive, so a record executed exactly at dateTo is kept.
            collection = collection.Where(item => item.ExecuteDate >= dateFrom && item.ExecuteDate <= dateTo);
            return collection;
        }

        /// <summary>
        /// Client modules order by IDOuter, then by creation date from the change info; other
        /// modules order by Id. The direction flips all keys together.
        /// </summary>
        internal static IQueryable<EDM.pms_JobHistoryRecord> Sort(IQueryable<EDM.pms_JobHistoryRecord> collection, ListSortDirection sortDirection = ListSortDirection.Ascending)
        {
            // In Descending mode, FirstOrDefault on the result gives the latest record by this
            // ordering, which is how the last-record lookups choose their answer.
            bool isClient = BaseLib.AppManager.CommonInfo.Module == BaseLib.CommonProgrammInfo.TypeModule.Client;
            if (sortDirection == ListSortDirection.Ascending)
            {
                if (isClient)
                    return collection.OrderBy(item => item.IDOuter).ThenBy(item => item.C_ChangeInfo.CreateDate);
                return collection.OrderBy(item => item.Id);
            }
            else
            {
                if (isClient)
                    return collection.OrderByDescending(item => item.IDOuter).ThenByDescending(item => item.C_ChangeInfo.CreateDate);
                return collection.OrderByDescending(item => item.Id);
            }
        }

        /// <summary>
        /// Получает историю выполнения работ по идентификатору работы в указанные даты
        /// </summary>
        /// <param name="job"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <returns></returns>
        protected static List<EntityObject> getHistoryForJob(PMS_Job job, DateTime dateFrom, DateTime dateTo)
        {
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // Includes plan and person so JobPlan, PlanDate and Responsible work after the
                // context is closed.
                IQueryable<EDM.pms_JobHistoryRecord> collection = context.pms_JobHistoryRecords.Include(PMS_JobPlan.EntityName).Include(UsualEntity.Person.EntityName)
                                                                                               .Where(item => item.IdJob == job.Id)
                                                                                               .Where(item => item.ExecuteDate >= dateFrom && item.ExecuteDate <= dateTo);
                // ToList runs the query inside the using block. A deferred query returned here
                // would fail once the context was disposed.
                return Sort(collection).ToList<EntityObject>();
            }
        }

        /// <summary>
        /// Получает историю выполнения работ по указанному судну в указанные даты с учетом заданных фильтров
        /// </summary>
        /// <param name="idShip"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <returns></returns>
        protected static List<EntityObject> getJobHistoryForShip(int? idShip, DateTime dateFrom, DateTime dateTo,
                                        List<int> avaiblePartitions, EntityItem<PMS_JobType> jobType, EntityItem<UsualEntity.Person> responsible, EntityItem<PMS_Partition> partition)
        {
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // The include paths are dotted chains, e.g. plan to order item to requisition, so
                // whole object graphs come back in one query for later display.
                IQueryable<EDM.pms_JobHistoryRecord> collection = context.pms_JobHistoryRecords.Include(string.Format("{0}.{1}.{2}", PMS_JobPlan.EntityName, Requisition.PMS_JobOrderItem.EntityName, Requisition.PMS_Requisition.EntityName))
                                                                                                        .Include(string.Format("{0}.{1}", PMS_Job.EntityName, PMS_TJob.EntityName))
                                                                                                        .Include(string.Format("{0}.{1}.{2}", PMS_Job.EntityName, PMS_Object.EntityName, PMS_Partition.EntityName))
                                                                                                        .Include(string.Format("{0}.{1}.{2}", PMS_Job.EntityName, PMS_Object.EntityName, PMS_TObject.EntityName))
                                                                                                        .Include(UsualEntity.Person.EntityName)
                                                                                                        .Where(item => item.RecordType == (int)JobHistRecordType.Executed);
                // A null idShip skips the ship condition, so records from every ship are
                // considered.
                if (idShip.HasValue) collection = collection.Where(item => item.pms_Job.IdShip == idShip);

                collection = Filter(collection, dateFrom, dateTo, avaiblePartitions, jobType, responsible, partition);

                // Ordered by ExecuteDate, not through Sort, so the result is chronological
                // whatever the module type.
                return collection.OrderBy(item => item.ExecuteDate).ToList<EntityObject>();
            }
        }

        /// <summary>
        /// Получает последнюю запись указанных типов по работе
        /// </summary>
        /// <param name="job"></param>
        /// <param name="types"></param>
        /// <returns></returns>
        protected static EntityObject getLastHistRecordForJobByTypes(PMS_Job job, List<JobHistRecordType> types)
        {
            // Passes only the job's Id to the id-based overload.
            return getLastHistRecordForJobByTypes(job.Id, types);
        }
        protected static EntityObject getLastHistRecordForJobByTypes(int jobId, List<JobHistRecordType> types)
        {
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                ObjectQuery<EDM.pms_JobHistoryRecord> collection = context.pms_JobHistoryRecords;
                IQueryable<EDM.pms_JobHistoryRecord> queryRes = collection.Where(item => item.IdJob == jobId);
                // A null or empty type list adds no type condition, so the latest record of any
                // type is returned.
                if (types != null && types.Count > 0)
                {
                    // The enum values are turned into a local list of ints so that Contains can be
                    // translated against the int RecordType column.
                    List<int> typesNum = types.Cast<int>().ToList();
                    queryRes = queryRes.Where(item => typesNum.Contains(item.RecordType));
                }
                // Sorted descending, so FirstOrDefault gives the latest record by Sort's ordering,
                // or null when the job has no matching records.
                return Sort(queryRes, ListSortDirection.Descending).FirstOrDefault();
            }
        }
        #endregion



        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            // The base call runs first; the child rows below take this.Id only after it has
            // returned.
            base.AddInTransact(ref listUsedContext);
            //записи о выполнении счетчиков
            if (HistoryCounterRecords != null)
            {
                // Each counter record is saved with change detection before save, and its context
                // is added to the shared list with the flag set to true.
                foreach (PMS_JobHistoryCounterRecord record in HistoryCounterRecords)
                {
                    record.IdJobHistoryRecord = this.Id;
                    record.Add(SaveOptions.DetectChangesBeforeSave);
                    //хак, чтобы сохранились записи о выполнении счетчиков, требуются, очевидно, какие-то изменения
                    listUsedContext.Add(new UsedContext(record._context, true));
                }
            }

            if (AttachedFiles != null)
            {
                // A new link row is created for each attached file and joins the same transaction
                // list through its own AddInTransact. The file itself is set through the link's
                // File property.
                foreach (PMS_IFileInfo attachedFile in AttachedFiles)
                {
                    PMS_JobHistoryRecord_File jhrf = new PMS_JobHistoryRecord_File();
                    jhrf.IdJobHistoryRecord = this.Id;
                    jhrf.File = attachedFile;
                    jhrf.AddInTransact(ref listUsedContext);
                }                
            }
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            //удаляем привязанные файлы
            List<PMS_IFileInfo> attachedFiles = PMS_JobHistoryRecord_File.GetAllForJobHistoryRecord(this).ToList();
            // The files are deleted before the base deletion of this record, and both go into the
            // same list of used contexts.
            ChangingEntityManager<PMS_IFileInfo>.DeleteEntityListInTransact(attachedFiles, ref listUsedContext);
            
            base.DeleteInTransact(ref listUsedContext);
        }

        internal static void ClearStatuses(ref List<UsedContext> listUsedContext)
        {
            // The context is not disposed here. It is passed to the caller's list together with
            // the true flag, and the call on it happens before it is handed over.
            EDM.MainContext context = MainEntity.CreateCurrentContext();
            context.ClearStatusForJobHistory();
            listUsedContext.Add(new UsedContext(context, true));
        }

        /// <summary>
        /// Loads every record for the job with no includes, so the lazy related properties stay
        /// null on the returned wrappers.
        /// </summary>
        internal static List<PMS_JobHistoryRecord> GetAllHistoryForJob(PMS_Job job, bool needSorting)
        {
            List<PMS_JobHistoryRecord> res = new List<PMS_JobHistoryRecord>();
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<EDM.pms_JobHistoryRecord> collection = context.pms_JobHistoryRecords.Where(item => item.IdJob == job.Id);
                // When needSorting is false, no order is applied and the row order is whatever the
                // query returns.
                if (needSorting) collection = Sort(collection, ListSortDirection.Descending);
                // The query runs and the wrappers are built inside the using block, before the
                // context is disposed.
                foreach (EDM.pms_JobHistoryRecord entityItem in collection) res.Add(new PMS_JobHistoryRecord(entityItem));
            }
            return res;
        }

        public static List<PMS_JobHistoryRecord> GetHistoryForJobByPeriod(PMS_Job job, DateTime dateFrom, DateTime dateTo)
        {
            List<PMS_JobHistoryRecord> res = new List<PMS_JobHistoryRecord>();
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // Includes the plan to order item to requisition chain plus the person. Unlike
                // getJobHistoryForShip, every record type is returned.
                IQueryable<EDM.pms_JobHistoryRecord> collection = context.pms_JobHistoryRecords.Include(string.Format("{0}.{1}.{2}", PMS_JobPlan.EntityName, Requisition.PMS_JobOrderItem.EntityName, Requisition.PMS_Requisition.EntityName))
                                                                                                                               .Include(UsualEntity.Person.EntityName)
                                                                                                                               .Where(item => item.IdJob == job.Id)
                                                                                                                               .Where(item => item.ExecuteDate >= dateFrom && item.ExecuteDate <= dateTo);
                // Sorted ascending through Sort, so the order depends on whether the module is a
                // client.
                foreach (EDM.pms_JobHistoryRecord entityItem in Sort(collection, ListSortDirection.Ascending))
                {
                    res.Add(new PMS_JobHistoryRecord(entityItem));
                }
            }
            return res;
        }

        /// <summary>
        /// Получает историю выполнения работ по указанному судну в указанные даты с учетом заданных фильтров
        /// </summary>
        /// <param name="idShip"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <returns></returns>
        public static List<PMS_JobHistoryRecord> GetHistoryForShipByPeriodAndFilters(int? idShip, DateTime dateFrom, DateTime dateTo, 
            List<int> avaiblePartitions, EntityItem<PMS_JobType> jobType, EntityItem<UsualEntity.Person> responsible, EntityItem<PMS_Partition> partition)
        {
            List<PMS_JobHistoryRecord> res = new List<PMS_JobHistoryRecord>();
            // The filtering and chronological ordering come from getJobHistoryForShip; here each
            // raw entity is only wrapped.
            List<EntityObject> rawData = getJobHistoryForShip(idShip, dateFrom, dateTo, avaiblePartitions, jobType, responsible, partition);
            foreach (EntityObject entityObject in rawData)
            {
                res.Add(new PMS_JobHistoryRecord(entityObject as EDM.pms_JobHistoryRecord));
            }
            return res;
        }

        /// <summary>
        /// Returns the first record linked to the plan, or null when there is none. No ordering is
        /// applied, so when several rows share a plan the choice is not defined here.
        /// </summary>
        public static PMS_JobHistoryRecord GetByPlan(PMS_JobPlan plan)
        {
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<EDM.pms_JobHistoryRecord> collection = context.pms_JobHistoryRecords.Where(item => item.IdJobPlan == plan.Id);
                EDM.pms_JobHistoryRecord entityItem = collection.FirstOrDefault();
                if (entityItem != null) return new PMS_JobHistoryRecord(entityItem);
            }
            return null;
        }

        /// <summary>
        /// Получает последнюю запись указанных типов по работе
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="withCountersRecords"></param>
        /// <param name="types"></param>
        /// <returns></returns>
        public static PMS_JobHistoryRecord GetLastHistRecordForJobByTypes(int jobId, bool withCountersRecords, List<JobHistRecordType> types)
        {
            // Goes through the protected id-based lookup, which does not include any related
            // entities.
            EntityObject histRecord = getLastHistRecordForJobByTypes(jobId, types);
            if (histRecord == null)
                return null;
            // Uses the EntityObject constructor, which casts the object back to the history entity
            // type.
            PMS_JobHistoryRecord jhr = new PMS_JobHistoryRecord(histRecord);
            // The counters are loaded by a separate call and assigned, so the lazy getter is
            // bypassed. Without the flag, HistoryCounterRecords stays null unless the collection
            // is loaded later.
            if (withCountersRecords) jhr.HistoryCounterRecords = PMS_JobHistoryCounterRecord.GetForJobHistoryRecord(jhr, false, false);
            return jhr;
        }

        public static void CalculateStatus(PMS_Job job, DateTime dateFrom, DateTime dateTo)
        {
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // For the job overload the ship argument is null and the job id is set. The ship
                // overload below does the reverse.
                context.CalcStatusForJobHistoryByShipByPeriod(null, job.Id, dateFrom, dateTo);
            }
        }
        public static void CalculateStatus(int? shipID, DateTime dateFrom, DateTime dateTo)
        {
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // A null shipID is passed through unchanged, and no job id is given.
                context.CalcStatusForJobHistoryByShipByPeriod(shipID, null, dateFrom, dateTo);
            }
        }
        public static void CountStatisticForShipByPeriod(int? shipID, DateTime dateFrom, DateTime dateTo, int idUser,
            out int count_IsNotOnTime_Critical, out int count_IsOnTime_Critical, out int count_IsNotOnTime_NotCritical, out int count_IsOnTime_NotCritical)
        {
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // The four output parameters are declared as int and named for the counts they
                // receive. Their values can be read only after the call on the context has
                // returned.
                ObjectParameter p1 = new ObjectParameter("count_IsNotOnTime_Critical", typeof(int));
                ObjectParameter p2 = new ObjectParameter("count_IsOnTime_Critical", typeof(int));
                ObjectParameter p3 = new ObjectParameter("count_IsNotOnTime_NotCritical", typeof(int));
                ObjectParameter p4 = new ObjectParameter("count_IsOnTime_NotCritical", typeof(int));
                context.CountStatisticForJobHistoryByShipByPeriod(shipID, dateFrom, dateTo, idUser, p1, p2, p3, p4);
                // Each output value is cast to int, so the out arguments are all assigned before
                // the method returns.
                count_IsNotOnTime_Critical = (int)p1.Value;
                count_IsOnTime_Critical = (int)p2.Value;
                count_IsNotOnTime_NotCritical = (int)p3.Value;
                count_IsOnTime_NotCritical = (int)p4.Value;
            }
        }        
    }
}

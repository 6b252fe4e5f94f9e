/*
 * Wraps a pms_TJob entity object and exposes its columns as properties that raise change
 * notifications. It also wraps loaded navigation references (rank, job type, change info, spares)
 * on first read, and holds lists of periods, files and spares. Each public write operation opens a
 * TransactionScope and runs the *InTransact helpers, which record every context they touch in a
 * shared List<UsedContext>. After Complete it calls AcceptAllChanges on those contexts and, in
 * finally, disposes them on request. Saving periods marks removed periods for deletion, saves the
 * job, then adds new periods, and resets the deleted ones on failure. Deleting loads periods,
 * files and spares so they go before the job.
 */
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;

namespace DBServices.PMS
{
    /// <summary>
    /// Template job kept in the base class field _entityObj, which the typed _entity property reads
    /// and writes.
    /// </summary>
    public class PMS_TJob : PMS_TEntity
    {
        /// <summary>
        /// Entity set name handed to every base constructor; the entity name is not used inside
        /// this class.
        /// </summary>
        internal static string EntitySetName { get { return "pms_TJobs"; } }
        internal static string EntityName { get { return "pms_TJob"; } }

        #region Entity
        /// <summary>
        /// Casts the base field on every access, so it throws InvalidCastException if the base
        /// holds an object of another entity type.
        /// </summary>
        private pms_TJob _entity
        {
            get { return (pms_TJob)_entityObj; }
            set { _entityObj = value; }
        }
        #endregion

        #region Scalar properties
        /// <summary>
        /// The setter is empty, so assigning Id has no effect and the value always comes from the
        /// stored entity.
        /// </summary>
        public override int Id { get { return _entity.Id; } set { } }
        public string Description
        {
            get { return _entity.Description; }
            set
            {
                _entity.Description = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Description"));
            }
        }
        public int? IdResponsibleRank
        {
            get { return _entity.IdResponsibleRank; }
            set
            {
                _entity.IdResponsibleRank = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdResponsibleRank"));
            }
        }
        public string InstructionRef
        {
            get { return _entity.InstructionRef; }
            set
            {
                _entity.InstructionRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InstructionRef"));
            }
        }
        public string Instruction
        {
            get { return _entity.Instruction; }
            set
            {
                _entity.Instruction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Instruction"));
            }
        }
        public string AdditionalInfo
        {
            get { return _entity.AdditionalInfo; }
            set
            {
                _entity.AdditionalInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AdditionalInfo"));
            }
        }
        public int? NormPerformance
        {
            // A null stored value reads as 0, so the getter never returns null even though the
            // type is nullable; the setter can still store null.
            get { return _entity.NormPerformance == null ? 0 : _entity.NormPerformance; }
            set
            {
                _entity.NormPerformance = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NormPerformance"));
            }
        }
        public int IdTObject
        {
            get { return _entity.IdTObject; }
            set
            {
                _entity.IdTObject = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdTObject"));
            }
        }
        public virtual int? IdJobType
        {
            get { return _entity.IdJobType; }
            set
            {
                _entity.IdJobType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdJobType"));
            }
        }
        public bool? IsOneTime
        {
            get { return _entity.IsOneTime; }
            set
            {
                // Both null and false are stored as false, so assigning null reads back as false.
                _entity.IsOneTime = value == null || !value.Value ? false : true;
                OnPropertyChanged(new PropertyChangedEventArgs("IsOneTime"));
            }
        }
        public bool? IsInMonitoring
        {
            get { return _entity.IsInMonitoring; }
            set
            {
                _entity.IsInMonitoring = value == null || !value.Value ? false : true;
                // Turning monitoring off also clears the short name through its own setter, which
                // raises that notification before the one for IsInMonitoring.
                if (value == null || value.Value == false)
                    ShortNameForMonitoring = null;
                RaisePropertyChanged(() => IsInMonitoring);
            }
        }
        public string ShortNameForMonitoring
        {
            get { return _entity.ShortNameForMonitoring; }
            set
            {
                _entity.ShortNameForMonitoring = value;
                RaisePropertyChanged(() => ShortNameForMonitoring);
            }
        }
        public bool? IsSupervised
        {
            get { return _entity.IsSupervised; }
            set
            {
                _entity.IsSupervised = value == null || !value.Value ? false : true;
                OnPropertyChanged(new PropertyChangedEventArgs("IsSupervised"));
            }
        }
        /// <summary>
        /// Holds the key of the change-info row; addPeriodsInTransact fills it on periods once
        /// their change info has been added and has an Id.
        /// </summary>
        public override int IdChangeInfo
        {
            get { return _entity.IdChangeInfo; }
            set
            {
                _entity.IdChangeInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdChangeInfo"));
            }
        }
        /// <summary>
        /// False whenever JobType is null, which includes the case where IdJobType is set but the
        /// job type reference was not loaded.
        /// </summary>
        public bool IsReplacement
        {
            get { return JobType == null ? false : JobType.IsReplacement; }
        }
        #endregion

        #region Complex properties
        private Rank _ResponsibleRank;
        public Rank ResponsibleRank
        {
            get
            {
                // The wrapper is built once, and only when a rank id is set and the reference was
                // loaded. Otherwise it returns null and checks again on the next read. The setter
                // replaces the cached wrapper without changing IdResponsibleRank.
                if (_ResponsibleRank == null && IdResponsibleRank != null && _entity.C_RankReference.IsLoaded)
                    _ResponsibleRank = new Rank(_entity.C_Rank);
                return _ResponsibleRank;
            }
            set
            {
                _ResponsibleRank = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ResponsibleRank"));
            }
        }

        private PMS_JobType _JobType;
        public PMS_JobType JobType
        {
            get
            {
                // Lazy wrapper with the same rules as ResponsibleRank: built only when IdJobType
                // is set and the reference is loaded, and the setter does not touch IdJobType.
                if (_JobType == null && IdJobType != null && _entity.pms_JobTypeReference.IsLoaded)
                    _JobType = new PMS_JobType(_entity.pms_JobType);
                return _JobType;
            }
            set
            {
                _JobType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JobType"));
            }
        }

        private List<PMS_TJobPeriod> _Periods;
        /// <summary>
        /// Stays null until GetAllForTObject fills it from a loaded collection or
        /// LoadingPeriodsAndFilesAndSpares fetches it; callers such as AddWithPeriodsInTransact
        /// expect it non-null.
        /// </summary>
        public List<PMS_TJobPeriod> Periods { get { return _Periods; } set { _Periods = value; } }

        private ObservableCollection<PMS_TJob_Spare> _TObject_Spares;
        public ObservableCollection<PMS_TJob_Spare> Spares
        {
            get
            {
                // When the spare collection was loaded with the entity, it is wrapped into a new
                // observable collection on first read; otherwise the getter returns null until
                // something assigns a value.
                if (_TObject_Spares == null && _entity.pms_TJob_Spares.IsLoaded)
                {
                    _TObject_Spares = new ObservableCollection<PMS_TJob_Spare>();
                    foreach (var item in _entity.pms_TJob_Spares)
                        _TObject_Spares.Add(new PMS_TJob_Spare(item));
                }
                return _TObject_Spares;
            }
            set
            {
                _TObject_Spares = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TObject_Spares"));
            }
        }

        private List<PMS_TJob_File> _Files;
        /// <summary>
        /// Null until filled by GetAllForTObject, LoadingPeriodsAndFilesAndSpares or CreateCopy;
        /// DeleteInTransact and PasteCopyTo enumerate it.
        /// </summary>
        public List<PMS_TJob_File> Files { get { return _Files; } set { _Files = value; } }

        private ChangeInfoRecord _ChangeInfo;
        public override ChangeInfoRecord ChangeInfo
        {
            get
            {
                // Wrapped only when the change-info reference is loaded, which
                // createContextAndEntity ensures through its Include.
                if (_ChangeInfo == null && _entity.C_ChangeInfoReference.IsLoaded)
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }
            set
            {
                _ChangeInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfo"));
            }
        }
        #endregion

        #region Ctors
        public PMS_TJob() : base(EntitySetName) { _entity = new pms_TJob(); }//Ctor for create new entity
        public PMS_TJob(int id) : base(EntitySetName, id) { }//Ctor for read available entity
        internal PMS_TJob(pms_TJob entity) : base(EntitySetName, entity) { }//Ctor for read available entity
        protected PMS_TJob(EntityObject entity) : base(EntitySetName, entity) { }
        /// <summary>
        /// Copies only the descriptive scalar fields onto a fresh entity. Owner, monitoring,
        /// supervision, periods, spares and files are not copied, and a null IsOneTime becomes
        /// false through its setter.
        /// </summary>
        internal PMS_TJob(PMS_TJob copyFromObj)//Ctor for create new entity from copyFromObj
            : this()
        {
            this.Description = copyFromObj.Description;
            this.IdResponsibleRank = copyFromObj.IdResponsibleRank;
            this.InstructionRef = copyFromObj.InstructionRef;
            this.Instruction = copyFromObj.Instruction;
            this.AdditionalInfo = copyFromObj.AdditionalInfo;
            this.IsOneTime = copyFromObj.IsOneTime;
            this.IdJobType = copyFromObj.IdJobType;
            this.NormPerformance = copyFromObj.NormPerformance;
        }
        #endregion

        #region Export functions
        protected override void createContextAndEntity(int id)
        {
            // A new context is kept in _context for later saves. The query eagerly includes rank,
            // job type and change info so the lazy getters can wrap them, and First throws
            // InvalidOperationException when no row has this id.
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_TJobs.Include(Rank.EntityName).
                                         Include(PMS_JobType.EntityName).
                                         Include(ChangeInfoRecord.EntityName).
                                         Where(item => item.Id == id).First();
        }
        public override T SelfConstructor<T>()
        {
            // Returns a new, empty template job; the as cast yields null when T is not compatible
            // with PMS_TJob.
            return new PMS_TJob() as T;
        }
        #endregion

        internal void CreateAndAddJobsUsedTJobInTransact(PMS_TObject tObj,
                                                         PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod,
                                                         ref List<UsedContext> listUsedContext)
        {
            // For each object that uses the given template object, a job is created from this
            // template job. Every call appends the contexts it uses to the shared list, so all of
            // them commit or roll back together.
            foreach (PMS_Object item in PMS_Object.GetObjectsUsedThisTObj(tObj, false, false, false))
            {
                PMS_Job.CreateAndAddJobByTJobForObjectInTransact(this,
                                                                 item,
                                                                 setChangeInfoMethod,
                                                                 ref listUsedContext);
            }
        }

        #region Get data
        /// <summary>
        /// Static method for implementation general part of GetAll... methods.
        /// </summary>
        protected static List<EntityObject> getAllForTObject(
            PMS_TObject tObject,
            bool LoadWithFullInfo,
            bool LoadWithTJobPeriods,
            bool LoadWithTJobSpares,
            bool LoadWithTJobFiles
        )
        {
            // The flags decide which related sets are eagerly included. ToList runs the query
            // inside the using block, so the rows are read before the context is disposed.
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                ObjectQuery<pms_TJob> query = context.pms_TJobs;

                if (LoadWithFullInfo)
                    query = query.Include(Rank.EntityName).
                                  Include(PMS_JobType.EntityName);
                if (LoadWithTJobPeriods)
                    query = query.Include(PMS_TJobPeriod.EntitySetName);
                if (LoadWithTJobSpares)
                    query = query.Include(PMS_TJob_Spare.EntitySetName);
                if (LoadWithTJobFiles)
                    query = query.Include(PMS_TJob_File.EntitySetName);

                // Only template jobs belonging to the given template object are returned, as a
                // list of EntityObject for the typed wrapper to cast back.
                return query.Where(item => item.IdTObject == tObject.Id).ToList<EntityObject>();
            }
        }
        #endregion

        private void deletePeriodsInTransact(List<PMS_TJobPeriod> periodsForDeleting, ref List<UsedContext> listUsedContext)
        {
            foreach (PMS_TJobPeriod period in periodsForDeleting)
            {
                // Each period's change info is marked for deletion in this job's context before
                // the period itself, so both are handled by the Save that
                // SaveWithPeriodsInTransact calls next.
                if (period.ChangeInfo != null)
                {
                    period.ChangeInfo.CheckForDelete(_context);
                }
                period.CheckForDelete(_context);
            }
        }
        private void recoverDeletedPeriodsInTransact(List<PMS_TJobPeriod> periodsForDeleting)
        {
            foreach (PMS_TJobPeriod item in periodsForDeleting)
            {
                // Reverses the deletion marks made by deletePeriodsInTransact, returning each
                // period and its change info to Unchanged in this job's context after a failed
                // save.
                item.ChangeEntityState(_context, System.Data.EntityState.Unchanged);
                if (item.ChangeInfo != null)
                    item.ChangeInfo.ChangeEntityState(_context, System.Data.EntityState.Unchanged);
            }
        }
        private bool addPeriodsInTransact(List<PMS_TJobPeriod> periodsForAdding, ref List<UsedContext> listUsedContext)
        {
            // Returns false for an empty list, so SaveWithPeriodsInTransact reports no change from
            // additions; a null list throws here.
            if (periodsForAdding.Count == 0)
                return false;
            foreach (PMS_TJobPeriod item in periodsForAdding)
            {
                if (item.ChangeInfo != null)
                {
                    // The change info is added first so its generated Id exists and can be copied
                    // into the period's IdChangeInfo before the period is added.
                    item.ChangeInfo.Add(SaveOptions.DetectChangesBeforeSave);
                    listUsedContext.Add(new UsedContext(item.ChangeInfo._context, true));
                    item.IdChangeInfo = item.ChangeInfo.Id;
                }
                item.Add(SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(item._context, true));
            }
            return true;
        }

        internal void AddWithPeriodsInTransact(ref List<UsedContext> listUsedContext)
        {
            // The job is added first so its Id is available to stamp on each period as IdTJob.
            // Periods must therefore be non-null before this call.
            AddInTransact(ref listUsedContext);

            foreach (PMS_TJobPeriod item in Periods)
                item.IdTJob = this.Id;
            addPeriodsInTransact(Periods, ref listUsedContext);
        }
        /// <summary>
        /// Return true if updeate operation really done.
        /// </summary>
        internal bool SaveWithPeriodsInTransact(List<PMS_TJobPeriod> periodsForAdding, List<PMS_TJobPeriod> periodsForDeleting, ref List<UsedContext> listUsedContext)
        {
            // Deletion marks go into this job's context before Save is called, and additions come
            // after. Example: if Save returns false but two periods are added, the result is true.
            bool result = false;
            deletePeriodsInTransact(periodsForDeleting, ref listUsedContext);
            result |= Save(SaveOptions.DetectChangesBeforeSave);
            result |= addPeriodsInTransact(periodsForAdding, ref listUsedContext);
            return result;
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Loads any missing child lists first, so periods, files and spares are deleted in the
            // same transaction and before the job row itself.
            LoadingPeriodsAndFilesAndSpares();
            PMS_TJobPeriod.DeletePeriodListInTransact(Periods, ref listUsedContext);
            PMS_TEntity_File.DeleteFileListInTransact(Files.Cast<PMS_TEntity_File>().ToList(), ref listUsedContext);
            PMS_TEntity_Spare.DeleteSpareListInTransact(Spares.Cast<PMS_TEntity_Spare>().ToList(), ref listUsedContext);
            base.DeleteInTransact(ref listUsedContext);
        }

        internal static void DeleteJobListInTransact(List<PMS_TJob> jobsForDeleting, ref List<UsedContext> listUsedContext)
        {
            foreach (PMS_TJob item in jobsForDeleting)
            {
                // Each job is attached to a new context (null argument) before its deletion is
                // staged.
                item.AttachEntityToNewContext(null);
                item.DeleteInTransact(ref listUsedContext);
            }
        }

        internal void FreeJobsFromTemplInTransact(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            // Files, periods and spares are released from the template first, and then every job
            // created from this template job is released.
            LoadingPeriodsAndFilesAndSpares();

            foreach (var item in Files)
                item.FreeRefFilesFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);

            foreach (var item in Periods)
                item.FreePeriodsFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);

            foreach (var item in Spares)
                item.FreeRefSparesFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);

            List<PMS_Job> items = PMS_Job.GetJobsUsedThisTJob(this, false, true);
            PMS_Job.FreeJobsFromTemplInTransact(items, false, updateChangeInfoForEntity, ref listUsedContext);
        }

        /// <summary>
        /// Periods and Files are set only when their collections were included. Spares are not
        /// copied here, but the Spares getter wraps them on first read when LoadWithTJobSpares
        /// included them.
        /// </summary>
        public static ObservableCollection<PMS_TJob> GetAllForTObject(
            PMS_TObject tObject,
            bool LoadWithFullInfo,
            bool LoadWithTJobPeriods,
            bool LoadWithTJobSpares = false,
            bool LoadWithTJobFiles = false
        )
        {
            ObservableCollection<PMS_TJob> result = new ObservableCollection<PMS_TJob>();
            PMS_TJob item;
            foreach (pms_TJob entityItem in getAllForTObject(
                tObject,
                LoadWithFullInfo,
                LoadWithTJobPeriods,
                LoadWithTJobSpares,
                LoadWithTJobFiles
            ))
            {
                item = new PMS_TJob(entityItem);

                if (entityItem.pms_TJobPeriods.IsLoaded)
                {
                    item.Periods = new List<PMS_TJobPeriod>();
                    foreach (var entity in entityItem.pms_TJobPeriods)
                        item.Periods.Add(new PMS_TJobPeriod((pms_TJobPeriod)entity));
                }
                if (entityItem.pms_TJob_Files.IsLoaded)
                {
                    item.Files = new List<PMS_TJob_File>();
                    foreach (var entity in entityItem.pms_TJob_Files)
                        item.Files.Add(new PMS_TJob_File((pms_TJob_File)entity));
                }
                result.Add(item);
            }
            return result;
        }

        public void LoadingPeriodsAndFilesAndSpares()
        {
            // Only lists that are still null are fetched, so a list already edited in memory is
            // kept.
            if (Periods == null)
                Periods = PMS_TJobPeriod.GetForTJob(this, null);
            if (Files == null)
                Files = PMS_TJob_File.GetForTJob(this, null);
            if (Spares == null)
                Spares = PMS_TJob_Spare.GetAllForTJob(this);
        }

        public void AddWithCatalogueJobs(PMS_TObject ownerTObj, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            // Complete is reached only if every step succeeds, and AcceptAllChanges runs only
            // after it. An exception skips both, so the scope rolls back on dispose while finally
            // still disposes the collected contexts.
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    AddWithPeriodsInTransact(ref listUsedContext);

                    CreateAndAddJobsUsedTJobInTransact(ownerTObj, setChangeInfoMethod, ref listUsedContext);

                    transaction.Complete();
                    foreach (UsedContext contextItem in listUsedContext)
                        contextItem.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext contextItem in listUsedContext)
                        contextItem.DisposeContextOnRequest();
                }
            }
        }
        /// <summary>
        /// Return true if updeate operation really done.
        /// </summary>
        public bool Save(List<PMS_TJobPeriod> periodsForAdding, List<PMS_TJobPeriod> periodsForDeleting)
        {
            bool result = false;
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Runs the delete, save and add steps in order and returns whether anything
                    // was written.
                    result = SaveWithPeriodsInTransact(periodsForAdding, periodsForDeleting, ref listUsedContext);

                    transaction.Complete();
                    foreach (UsedContext contextItem in listUsedContext)
                        contextItem.Context.AcceptAllChanges();
                }
                catch
                {
                    // Deletion marks are undone before rethrowing, so the caller's period objects
                    // stay usable after the rollback; throw keeps the original stack trace.
                    recoverDeletedPeriodsInTransact(periodsForDeleting);
                    throw;
                }
                finally
                {
                    foreach (UsedContext contextItem in listUsedContext)
                        contextItem.DisposeContextOnRequest();
                }
            }
            return result;
        }
        /// <summary>
        /// Return true if updeate operation really done.
        /// </summary>
        public bool Save(List<PMS_TJobPeriod> periodsForAdding, List<PMS_TJobPeriod> periodsForDeleting
            , List<PMS_JobPeriod> periodsForAddingToCatalogue, List<PMS_JobPeriod> periodsForDeletingFromCatalogue)
        {
            // A null catalogue add list falls back to the two-list overload, and in that case
            // periodsForDeletingFromCatalogue is ignored.
            if (periodsForAddingToCatalogue == null)
                return Save(periodsForAdding, periodsForDeleting);

            bool result = false;
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Catalogue periods are removed before the template periods change.
                    PMS_JobPeriod.DeletePeriodListInTransact(periodsForDeletingFromCatalogue, ref listUsedContext);

                    result = SaveWithPeriodsInTransact(periodsForAdding, periodsForDeleting, ref listUsedContext);

                    foreach (var item in periodsForAddingToCatalogue)
                        item.IdTJobPeriod = item.TJobPeriod.Id;
                    PMS_JobPeriod.AddPeriodListInTransact(periodsForAddingToCatalogue, ref listUsedContext);

                    transaction.Complete();
                    foreach (UsedContext contextItem in listUsedContext)
                        contextItem.Context.AcceptAllChanges();
                }
                catch
                {
                    recoverDeletedPeriodsInTransact(periodsForDeleting);
                    throw;
                }
                finally
                {
                    foreach (UsedContext contextItem in listUsedContext)
                        contextItem.DisposeContextOnRequest();
                }
            }
            return result;
        }
        public void DeleteWithJobs(List<PMS_Job> jobs)
        {
            // The template is attached to a new context before the transaction starts, and the
            // jobs made from it are deleted before it within the same scope.
            this.AttachEntityToNewContext(null);
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Jobs are deleted first, then the template job with its periods, files and
                    // spares.
                    PMS_Job.DeleteJobListInTransact(jobs, ref listUsedContext);
                    DeleteInTransact(ref listUsedContext);

                    transaction.Complete();
                    foreach (UsedContext contextItem in listUsedContext)
                        contextItem.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext contextItem in listUsedContext)
                        contextItem.DisposeContextOnRequest();
                }
            }
        }
        public void DeleteAndReleaseJobsFromTempl(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity)
        {
            // Dependent jobs are released from the template inside the same transaction before the
            // template is deleted, so either both steps commit or neither does.
            this.AttachEntityToNewContext(null);
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    FreeJobsFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);
                    DeleteInTransact(ref listUsedContext);

                    transaction.Complete();
                    foreach (UsedContext contextItem in listUsedContext)
                        contextItem.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext contextItem in listUsedContext)
                        contextItem.DisposeContextOnRequest();
                }
            }
        }
        public static bool HasRank(int rankId)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Uses its own short-lived context; Any asks only whether at least one template
                // job names this rank as responsible.
                return context.pms_TJobs.Where(item => item.IdResponsibleRank == rankId).Any();
            }
        }

        public PMS_TJob CreateCopy()
        {
            // The copy gets the descriptive scalars from the copy constructor. Missing source
            // spares and files are fetched first, with files loaded with full info, and periods
            // are not copied.
            PMS_TJob result = new PMS_TJob(this);

            if (Spares == null)
                Spares = PMS_TJob_Spare.GetAllForTJob(this);
            if (Files == null)
                Files = PMS_TJob_File.GetAllForTJobWithFullInfo(this).Cast<PMS_TJob_File>().ToList();

            // The copy's lists are always non-null, and stay empty when the source lists could not
            // be loaded.
            result.Spares = new ObservableCollection<PMS_TJob_Spare>();
            if (Spares != null)
            {
                foreach (PMS_TJob_Spare item in Spares)
                    result.Spares.Add(item.CreateCopy());
            }
            result.Files = new List<PMS_TJob_File>();
            if (Files != null)
            {
                foreach (PMS_TJob_File item in Files)
                    result.Files.Add(item.CreateCopy());
            }

            return result;
        }
        public void PasteCopyTo(object ObjOwner)
        {
            // ObjOwner must be a PMS_TObject, otherwise the cast throws InvalidCastException. The
            // job is added under that owner first so its Id exists when spares and files are
            // pasted to it.
            this.IdTObject = ((PMS_TObject)ObjOwner).Id;
            this.AddComplex();
            // Expects Spares and Files to be non-null, as CreateCopy leaves them.
            foreach (PMS_TJob_Spare item in Spares)
                item.PasteCopyTo(this);
            foreach (PMS_TJob_File item in Files)
                PMS_RefFileManager.PasteCopyTo(item, this);
        }

        public override string ToString()
        {
            // Shows the description, which may be null.
            return Description;
        }
    }
}

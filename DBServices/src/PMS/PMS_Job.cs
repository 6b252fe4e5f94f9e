/*
 * Wraps one stored job row and decides, field by field, whether its values come from the job
 * itself or from a linked template job: when IdTJob is set, the template-aware getters read the
 * template, while every setter writes only the job's own columns. Protected static query helpers
 * filter jobs by object, ship, partition, job type, responsible person, started flag and
 * change-info state, and return raw entities that the public loaders wrap. Every multi-step write
 * (period save, include into template, restart, stop, postpone, execute) follows one pattern. It
 * opens a TransactionScope and gathers each touched context into a shared UsedContext list. It
 * completes the scope, then calls AcceptAllChanges on every listed context, and in finally calls
 * DisposeContextOnRequest on each. SubordinateToTempl and FreeFromTempl move the descriptive
 * values between the job and a template in opposite directions.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Collections.ObjectModel;
using System.Transactions;
using BaseLib;
using DBServices;
using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.PMS.Requisition;

namespace DBServices.PMS
{
    public class PMS_Job : PMS_EntityObeyTemplate<pms_Job>, PMS_IRequiredAcceptByCompanyInFact, PMS_IIsOwnedByShip, PMS_IManagedByModifyProposeItems,
        PMS_ICouldHaveOldCopy
    {
		#region Variables
		/// <summary>
		/// Cached template wrapper, filled lazily by the TJob getter or assigned directly by the
		/// template-linking methods and GetJobsUsedThisTJob.
		/// </summary>
		private PMS_TJob _TJob;
        private Rank _ResponsibleRank;
        private Person _Responsible;
        private PMS_JobType _JobType;
        private PMS_Object _Object;
        private ChangeInfoRecord _ChangeInfo;
        /// <summary>
        /// Null means not yet computed; once IsPlanExisted has queried it, the value is kept for
        /// the life of this wrapper and is not refreshed here.
        /// </summary>
        protected bool? _IsPlanExisted;

        /// <summary>
        /// Written only through CalculateStatus; until that runs it holds the enum default.
        /// </summary>
        private JobStatus _status;
        /// <summary>
        /// These three lists stay null until LoadingPeriodsAndFilesAndSpares or a caller assigns
        /// them; AddInTransact, AddWithContentInTransact and the loader treat null as "not loaded"
        /// rather than "empty".
        /// </summary>
        private List<PMS_JobPeriod> _periods;
        private List<PMS_Job_File> _files;
        private List<PMS_Job_Spare> _spares;
		#endregion

        #region Properties
        /// <summary>
        /// Passed to every base constructor; it matches the context's pms_Jobs set queried below.
        /// </summary>
        internal static string EntitySetName
        {
            get { return "pms_Jobs"; }
        }

        internal static string EntityName
        {
            get { return "pms_Job"; }
        }

        public virtual string Description
        {
            // A value set while the job is template-linked lands in the job's own column but stays
            // hidden behind the template's value, and FreeFromTempl later overwrites it.
            get { return IsUseTemplate ? TJob.Description : _entity.Description; }
            set
            {
                _entity.Description = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Description"));
            }
        }

        /// <summary>
        /// Not template-aware: the ship always comes from the job row, which
        /// CreateAndAddJobByTJobForObjectInTransact copies from the owning object.
        /// </summary>
        public override int? IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdShip"));
            }
        }

        public int IdObject
        {
            get { return _entity.IdObject; }
            set
            {
                _entity.IdObject = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdObject"));
            }
        }

        /// <summary>
        /// Setting or clearing this flips IsUseTemplate and so switches all template-aware getters
        /// at once; it does not touch the cached _TJob wrapper.
        /// </summary>
        public int? IdTJob
        {
            get { return _entity.IdTJob; }
            set
            {
                _entity.IdTJob = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdTJob"));

            }
        }

        public int? IdResponsibleRank
        {
            // Template-aware: with IdTJob set, the template's rank id is returned even if the
            // job's own column still holds a value.
            get { return IsUseTemplate ? TJob.IdResponsibleRank : _entity.IdResponsibleRank; }
            set
            {
                _entity.IdResponsibleRank = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdResponsibleRank"));
            }
        }

        public string InstructionRef
        {
            get { return IsUseTemplate ? TJob.InstructionRef : _entity.InstructionRef; }
            set
            {
                _entity.InstructionRef = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("InstructionRef"));
            }
        }

        public string Instruction
        {
            get { return IsUseTemplate ? TJob.Instruction : _entity.Instruction; }
            set
            {
                _entity.Instruction = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Instruction"));
            }
        }

        public string AdditionalInfo
        {
            get { return IsUseTemplate ? TJob.AdditionalInfo : _entity.AdditionalInfo; }
            set
            {
                _entity.AdditionalInfo = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AdditionalInfo"));
            }
        }

        public int? NormPerformance
        {
            // Only the job's own value is defaulted: with no template and a null column the getter
            // gives 0, but a template with a null NormPerformance still yields null.
            // SubordinateToTempl reads through this getter, so an unlinked job with no value hands
            // 0, not null, to the new template.
            get { return IsUseTemplate ? TJob.NormPerformance : _entity.NormPerformance.HasValue ? _entity.NormPerformance : 0; }
            set
            {
                _entity.NormPerformance = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NormPerformance"));
            }
        }

        public int? IdResponsible
        {
            // Not template-aware; the responsible person is always the job's own, which is also
            // how every responsible filter below matches it.
            get { return _entity.IdResponsible; }
            set
            {
                _entity.IdResponsible = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdResponsible"));
            }
        }

        public string Note
        {
            get { return _entity.Note; }
            set
            {
                _entity.Note = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Note"));
            }
        }

        public bool IsStarted
        {
            // Own column only; CalculateStatus and the started-job queries filter on it.
            get { return _entity.IsStarted; }
            set
            {
                _entity.IsStarted = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsStarted"));
            }
        }

        public int? IdJobType
        {
            get { return IsUseTemplate ? TJob.IdJobType : _entity.IdJobType; }
            set
            {
                _entity.IdJobType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdJobType"));
            }
        }

        public bool? IsOneTime
        {
            get { return IsUseTemplate ? TJob.IsOneTime : _entity.IsOneTime; }
            set
            {
                _entity.IsOneTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsOneTime"));
            }
        }

        public bool? IsInMonitoring
        {
            get { return IsUseTemplate ? TJob.IsInMonitoring : _entity.IsInMonitoring; }
            set
            {
                _entity.IsInMonitoring = value;
                // Switching monitoring off or to null also wipes the own short name through its
                // setter, so that notification fires before the one for IsInMonitoring. A caller
                // that sets both must set IsInMonitoring first or the name is lost.
                if (!value.HasValue || !value.Value) ShortNameForMonitoring = null; 
                RaisePropertyChanged(() => IsInMonitoring);
            }
        }

        public string ShortNameForMonitoring
        {
            // Template-aware like the other descriptive fields.
            get { return IsUseTemplate ? TJob.ShortNameForMonitoring : _entity.ShortNameForMonitoring; }
            set
            {
                _entity.ShortNameForMonitoring = value;
                RaisePropertyChanged(() => ShortNameForMonitoring);
            }
        }

        public bool? IsSupervised
        {
            get { return IsUseTemplate ? TJob.IsSupervised : _entity.IsSupervised; }
            set
            {
                _entity.IsSupervised = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsSupervised"));
            }
        }
        #endregion

        #region Subordinate Model Properties
        public override bool IsUseTemplate
        {
            // Depends only on IdTJob, not on whether the template is loaded; template-aware
            // getters therefore need TJob to be available (assigned, or the pms_TJob reference
            // loaded) whenever IdTJob is set.
            get { return IdTJob.HasValue; }
        }

        public bool IsReplacement
        {
            // A job with no resolvable job type, own or template, counts as not a replacement.
            get { return JobType != null ? JobType.IsReplacement : false; }
        }

        public bool IsPlanExisted
        {
            get
            {
                // The null second argument is passed on unchanged to HasActualForJob; only the
                // first call queries.
                if (!_IsPlanExisted.HasValue)
                    _IsPlanExisted = PMS_JobPlan.HasActualForJob(this, null);
                return _IsPlanExisted.Value;
            }
        }

        public JobStatus Status
        {
            get { return _status; }
            private set { _status = value; }
        }

        /// <summary>
        /// Exposes the template to the base class under its generic template type.
        /// </summary>
        public override PMS_TEntity TEntity
        {
            get { return TJob; }
        }

        public PMS_TJob TJob
        {
            get
            {
                // The wrapper is built only when the job is linked and the navigation was eagerly
                // loaded; otherwise the getter returns whatever was cached or assigned, which may
                // be null.
                if (_TJob == null && IsUseTemplate && _entity.pms_TJobReference.IsLoaded)
                    _TJob = new PMS_TJob(_entity.pms_TJob);
                return _TJob;
            }
            // Replaces only the cache; it neither changes IdTJob nor the entity's navigation.
            set
            {
                _TJob = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TJob"));
            }
        }

        public Rank ResponsibleRank
        {
            get
            {
                // Linked jobs delegate entirely to the template; the own-column check below uses
                // the raw entity field, not the template-aware property.
                if (IsUseTemplate) return TJob.ResponsibleRank;
                if (_ResponsibleRank == null && _entity.IdResponsibleRank.HasValue && _entity.C_RankReference.IsLoaded)
                    _ResponsibleRank = new Rank(_entity.C_Rank);
                return _ResponsibleRank;
            }
            set
            {
                _ResponsibleRank = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ResponsibleRank"));
            }
        }

        public Person Responsible
        {
            get
            {
                // Built from the loaded C_Person navigation only when an id is set; otherwise the
                // cached or assigned value is returned.
                if (_Responsible == null && IdResponsible.HasValue && _entity.C_PersonReference.IsLoaded)
                    _Responsible = new Person(_entity.C_Person);
                return _Responsible;
            }
            set
            {
                _Responsible = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Responsible"));
            }
        }

        public PMS_JobType JobType
        {
            get
            {
                // Same resolution as ResponsibleRank: template first, then the own navigation if
                // it was eagerly loaded.
                if (IsUseTemplate) return TJob.JobType;
                if (_JobType == null && _entity.IdJobType.HasValue && _entity.pms_JobTypeReference.IsLoaded)
                    _JobType = new PMS_JobType(_entity.pms_JobType);
                return _JobType;
            }
            set
            {
                _JobType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobType"));
            }
        }

        public List<PMS_JobPeriod> Periods
        {
            get { return _periods; }
            set { _periods = value; }
        }

        public List<PMS_Job_File> Files
        {
            get { return _files; }
            set { _files = value; }
        }

        public List<PMS_Job_Spare> Spares
        {
            get { return _spares; }
            set { _spares = value; }
        }

        public PMS_Object Object
        {
            get
            {
                // No id check is needed because IdObject is a non-nullable int; only the loaded
                // state of the navigation matters.
                if (_Object == null && _entity.pms_ObjectReference.IsLoaded)
                    _Object = new PMS_Object(_entity.pms_Object);
                return _Object;
            }
            set
            {
                _Object = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Object"));
            }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Job; }
        }
        #endregion

        #region Create/Load
        /// <summary>
        /// Creates a detached, unsaved row; SelfConstructor and the object initializer in
        /// CreateAndAddJobByTJobForObjectInTransact start from here.
        /// </summary>
        public PMS_Job()
            : base(EntitySetName)
        {
            _entity = new pms_Job();
        }

        public PMS_Job(int id)
            : base(EntitySetName, id)
        {
        }

        internal PMS_Job(pms_Job entity)
            : base(EntitySetName, entity)
        {
        }

        /// <summary>
        /// The as cast turns any entity that is not a pms_Job into null before it reaches the base.
        /// </summary>
        protected PMS_Job(EntityObject entity)
            : base(EntitySetName, entity as pms_Job)
        {
        }

        /// <summary>
        /// Passes the other wrapper's entity object to the base, so both wrappers start from the
        /// same row instance.
        /// </summary>
        protected PMS_Job(PMS_Job job)
            : base(EntitySetName, job._entity)
        {
        }

        internal PMS_Job(pms_Job entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }
        
        /// <summary>
        /// Eager-loads the person, own job type, own rank, the template with its job type and rank,
        /// and the change info. This way the template-aware getters and the lazy wrappers find
        /// their references already loaded. First throws InvalidOperationException when no row has
        /// this id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_Jobs.Include(Person.EntityName).Include(PMS_JobType.EntityName).Include(Rank.EntityName)
                .Include(String.Format("{0}.{1}", PMS_TJob.EntityName, PMS_JobType.EntityName))
                .Include(String.Format("{0}.{1}", PMS_TJob.EntityName, Rank.EntityName))
                .Include(ChangeInfoRecord.EntityName)
                .Where(item => item.Id == id).First();
        }

        public override T SelfConstructor<T>()
        {
            // The as cast yields null for any T that a PMS_Job cannot be converted to.
            return new PMS_Job() as T;
        }

        /// <summary>
        /// When a context is supplied, the entities stay tracked by it and it is left open.
        /// Otherwise a private context is created and disposed before returning. onlyUsed keeps
        /// rows whose change info is not flagged unused, and onlyWithConfirmedState keeps only the
        /// Normal and NormalOnlyUse states.
        /// </summary>
        protected static List<EntityObject> getAllForObject(PMS_Object obj, bool loadChangeInfo, bool loadTJob, bool onlyWithConfirmedState, bool onlyUsed, MainContext context = null)
        {
            MainContext curCont;
            if (context == null) curCont = MainEntity.CreateCurrentContext();
            else curCont = context;
            ObjectQuery<pms_Job> tmp = curCont.pms_Jobs;
            if (loadChangeInfo) tmp = tmp.Include(ChangeInfoRecord.EntityName);
            if (loadTJob) tmp = tmp.Include(PMS_TJob.EntityName);
            // Nothing runs against the database until ToList below; each Where only extends the
            // query.
            IQueryable<pms_Job> query = tmp.Where(item => item.IdObject == obj.Id);
            if (onlyUsed) query = query.Where(item => item.C_ChangeInfo.IsNotUsed == false);
            if (onlyWithConfirmedState)
                query = query.Where(item => (item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Normal) || (item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyUse));
            List<EntityObject> res = query.ToList<EntityObject>();
            // Only a context created here is disposed; a caller's context keeps tracking the
            // returned entities.
            if (context == null) curCont.Dispose();
            return res;
        }

        /// <summary>
        /// For both EntityItem filters, None means "has no value", Specific means "equals IdItem",
        /// and any other Type adds no condition. Only navigations named in Include are loaded,
        /// because the context is disposed before return.
        /// </summary>
        protected static List<EntityObject> getAllForObjectByTypeAndByResponsible(PMS_Object obj, EntityItem<PMS_JobType> jobType, 
            EntityItem<Person> responsible)
        {
            MainContext curCont = MainEntity.CreateCurrentContext();
            IQueryable<pms_Job> query = curCont.pms_Jobs.Include(Person.EntityName).Include(PMS_JobType.EntityName)
                .Include(String.Format("{0}.{1}", PMS_TJob.EntityName, PMS_JobType.EntityName)).Include(ChangeInfoRecord.EntityName)
                .Where(item => item.IdObject == obj.Id);
            switch (jobType.Type)
            {
                case TypeItem.None:
                    // Mirrors the IdJobType getter: a linked job is matched by its template's
                    // type, an unlinked one by its own. Example: IdTJob 5 with template type 3 and
                    // own type null matches Specific 3 but not None.
                    query = query.
                       Where(item => (item.IdTJob != null && item.pms_TJob.IdJobType == null) ||
                           (item.IdTJob == null && item.IdJobType == null));
                    break;
                case TypeItem.Specific:
                    query = query.
                        Where(item => (item.IdTJob != null && item.pms_TJob.IdJobType == jobType.IdItem) ||
                            (item.IdTJob == null && item.IdJobType == jobType.IdItem));
                    break;
            }
            switch (responsible.Type)
            {
                case TypeItem.None:
                    // Responsible has no template side, so only the own column is compared.
                    query = query.Where(item => item.IdResponsible == null);
                    break;
                case TypeItem.Specific:
                    query = query.Where(item => item.IdResponsible == responsible.IdItem);
                    break;
            }

            List<EntityObject> res = query.ToList<EntityObject>();
            curCont.Dispose();
            return res;
        }

        /// <summary>
        /// Same filtering as getAllForObjectByTypeAndByResponsible, restricted up front to used
        /// rows in the Normal or NormalOnlyUse states.
        /// </summary>
        protected static List<EntityObject> getAllStatusForObjectByTypeAndByResponsible(PMS_Object obj, EntityItem<PMS_JobType> jobType,
            EntityItem<Person> responsible)
        {
            MainContext curCont = MainEntity.CreateCurrentContext();
            IQueryable<pms_Job> query = curCont.pms_Jobs.Include(Person.EntityName).Include(PMS_JobType.EntityName)
                .Include(String.Format("{0}.{1}", PMS_TJob.EntityName, PMS_JobType.EntityName)).Include(ChangeInfoRecord.EntityName)
                .Where(item => item.IdObject == obj.Id && item.C_ChangeInfo.IsNotUsed == false 
                && (item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Normal || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyUse));
            switch (jobType.Type)
            {
                case TypeItem.None:
                    query = query.
                       Where(item => (item.IdTJob != null && item.pms_TJob.IdJobType == null) ||
                           (item.IdTJob == null && item.IdJobType == null));
                    break;
                case TypeItem.Specific:
                    query = query.
                        Where(item => (item.IdTJob != null && item.pms_TJob.IdJobType == jobType.IdItem) ||
                            (item.IdTJob == null && item.IdJobType == jobType.IdItem));
                    break;
            }
            switch (responsible.Type)
            {
                case TypeItem.None:
                    query = query.Where(item => item.IdResponsible == null);
                    break;
                case TypeItem.Specific:
                    query = query.Where(item => item.IdResponsible == responsible.IdItem);
                    break;
            }

            List<EntityObject> res = query.ToList<EntityObject>();
            curCont.Dispose();
            return res;
        }

        /// <summary>
        /// A null shipId means every ship and a null partition list means no partition limit. When
        /// a list is given, jobs whose object has no partition are still kept. No navigations are
        /// included.
        /// </summary>
        protected static List<EntityObject> getAllStatusIsStartedForShip(int? shipId, List<int> avaiblePartitions)
        {
            MainContext curCont = MainEntity.CreateCurrentContext();
            IQueryable<pms_Job> query = curCont.pms_Jobs.
                Where(item => item.IsStarted == true && item.C_ChangeInfo.IsNotUsed == false
                && (item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Normal || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyUse));
            if (shipId.HasValue) query = query.Where(item => item.IdShip == shipId);
            if (avaiblePartitions != null)
                query = query.Where(item => item.pms_Object.IdPartition == null || avaiblePartitions.Contains(item.pms_Object.IdPartition.Value));
            List<EntityObject> res = query.ToList<EntityObject>();
            curCont.Dispose();
            return res;
        }

        /// <summary>
        /// Partition All keeps objects without a partition or with a partition in avaiblePartitions
        /// (no limit when that list is null). None keeps only objects without a partition. Specific
        /// matches IdItem alone and ignores avaiblePartitions.
        /// </summary>
        protected static List<EntityObject> getAllStatusForShipByTypeAndByResponsibleAndByPartition(int? shipId, List<int> avaiblePartitions,
            EntityItem<PMS_JobType> jobType, EntityItem<Person> responsible, EntityItem<PMS_Partition> partition)
        {
            MainContext curCont = MainEntity.CreateCurrentContext();
            IQueryable<pms_Job> query = curCont.pms_Jobs
                .Include(ChangeInfoRecord.EntityName).Include(Person.EntityName).Include(PMS_JobType.EntityName)
                .Include(String.Format("{0}.{1}", PMS_Object.EntityName, PMS_Partition.EntityName))
                .Include(String.Format("{0}.{1}", PMS_Object.EntityName, PMS_TObject.EntityName))
                .Include(String.Format("{0}.{1}", PMS_TJob.EntityName, PMS_JobType.EntityName))
                .Where(item => item.C_ChangeInfo.IsNotUsed == false
                && (item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Normal || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyUse));
            
            if (shipId.HasValue) query = query.Where(item => item.IdShip == shipId);
            switch (partition.Type)
            {
                case TypeItem.All:
                    if (avaiblePartitions != null)
                        query = query.Where(item => item.pms_Object.IdPartition == null || avaiblePartitions.Contains(item.pms_Object.IdPartition.Value));
                    break;
                case TypeItem.None:
                    query = query.Where(item => item.pms_Object.IdPartition == null);
                    break;
                case TypeItem.Specific:
                    query = query.Where(item => item.pms_Object.IdPartition == partition.IdItem);
                    break;
            }
            switch (jobType.Type)
            {
                case TypeItem.None:
                    query = query.
                       Where(item => (item.IdTJob != null && item.pms_TJob.IdJobType == null) ||
                           (item.IdTJob == null && item.IdJobType == null));
                    break;
                case TypeItem.Specific:
                    query = query.
                        Where(item => (item.IdTJob != null && item.pms_TJob.IdJobType == jobType.IdItem) ||
                            (item.IdTJob == null && item.IdJobType == jobType.IdItem));
                    break;
            }
            switch (responsible.Type)
            {
                case TypeItem.None:
                    query = query.Where(item => item.IdResponsible == null);
                    break;
                case TypeItem.Specific:
                    query = query.Where(item => item.IdResponsible == responsible.IdItem);
                    break;
            }

            // Ordering by object then job id returns each object's jobs together in a repeatable
            // order.
            List<EntityObject> res = query.OrderBy(item=>item.IdObject).ThenBy(item=>item.Id).ToList<EntityObject>();
            curCont.Dispose();
            return res;
        }

        /// <summary>
        /// Identical to the method above except that only started jobs are returned.
        /// </summary>
        protected static List<EntityObject> getAllStatusIsStartedForShipByTypeAndByResponsibleAndByPartition(int? shipId, List<int> avaiblePartitions,
            EntityItem<PMS_JobType> jobType, EntityItem<Person> responsible, EntityItem<PMS_Partition> partition)
        {
            MainContext curCont = MainEntity.CreateCurrentContext();
            IQueryable<pms_Job> query = curCont.pms_Jobs
                .Include(ChangeInfoRecord.EntityName).Include(Person.EntityName).Include(PMS_JobType.EntityName)
                .Include(String.Format("{0}.{1}", PMS_Object.EntityName, PMS_Partition.EntityName))
                .Include(String.Format("{0}.{1}", PMS_Object.EntityName, PMS_TObject.EntityName))
                .Include(String.Format("{0}.{1}", PMS_TJob.EntityName, PMS_JobType.EntityName))
                .Where(item => item.C_ChangeInfo.IsNotUsed == false
                && (item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Normal || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyUse)
                && item.IsStarted == true);

            if (shipId.HasValue) query = query.Where(item => item.IdShip == shipId);
            switch (partition.Type)
            {
                case TypeItem.All:
                    if (avaiblePartitions != null)
                        query = query.Where(item => item.pms_Object.IdPartition == null || avaiblePartitions.Contains(item.pms_Object.IdPartition.Value));
                    break;
                case TypeItem.None:
                    query = query.Where(item => item.pms_Object.IdPartition == null);
                    break;
                case TypeItem.Specific:
                    query = query.Where(item => item.pms_Object.IdPartition == partition.IdItem);
                    break;
            }
            switch (jobType.Type)
            {
                case TypeItem.None:
                    query = query.
                       Where(item => (item.IdTJob != null && item.pms_TJob.IdJobType == null) ||
                           (item.IdTJob == null && item.IdJobType == null));
                    break;
                case TypeItem.Specific:
                    query = query.
                        Where(item => (item.IdTJob != null && item.pms_TJob.IdJobType == jobType.IdItem) ||
                            (item.IdTJob == null && item.IdJobType == jobType.IdItem));
                    break;
            }
            switch (responsible.Type)
            {
                case TypeItem.None:
                    query = query.Where(item => item.IdResponsible == null);
                    break;
                case TypeItem.Specific:
                    query = query.Where(item => item.IdResponsible == responsible.IdItem);
                    break;
            }

            List<EntityObject> res = query.OrderBy(item => item.IdObject).ThenBy(item => item.Id).ToList<EntityObject>();
            curCont.Dispose();
            return res;
        }

        /// <summary>
        /// Same partition, type and responsible filters as the two methods above, over started jobs
        /// that lack an open plan.
        /// </summary>
        protected static List<EntityObject> getStatusWithOutPlanForShipByTypeAndByResponsibleAndByPartition(int? shipId, List<int> avaiblePartitions,
            EntityItem<PMS_JobType> jobType, EntityItem<Person> responsible, EntityItem<PMS_Partition> partition)
        {
            MainContext curCont = MainEntity.CreateCurrentContext();
            IQueryable<pms_Job> query = curCont.pms_Jobs.Include(Person.EntityName).Include(PMS_JobType.EntityName)
                .Include(String.Format("{0}.{1}", PMS_Object.EntityName, PMS_Partition.EntityName))
                .Include(String.Format("{0}.{1}", PMS_Object.EntityName, PMS_TObject.EntityName))
                .Include(String.Format("{0}.{1}", PMS_TJob.EntityName, PMS_JobType.EntityName))
                .Include(ChangeInfoRecord.EntityName)
                .Where(item => item.C_ChangeInfo.IsNotUsed == false
                && (item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Normal || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyUse));

            if (shipId.HasValue) query = query.Where(item => item.IdShip == shipId);
            // Only a plan whose Result is None disqualifies a job: a started job whose plans all
            // carry another result, or that has no plans, is returned.
            query = query.Where(item => item.IsStarted && !item.pms_JobPlans.Any(p => p.Result == (int)JobPlanResult.None)); //берем задания в работе, которые не заплани-ны

            switch (partition.Type)
            {
                case TypeItem.All:
                    if (avaiblePartitions != null)
                        query = query.Where(item => item.pms_Object.IdPartition == null || avaiblePartitions.Contains(item.pms_Object.IdPartition.Value));
                    break;
                case TypeItem.None:
                    query = query.Where(item => item.pms_Object.IdPartition == null);
                    break;
                case TypeItem.Specific:
                    query = query.Where(item => item.pms_Object.IdPartition == partition.IdItem);
                    break;
            }
            switch (jobType.Type)
            {
                case TypeItem.None:
                    query = query.
                       Where(item => (item.IdTJob != null && item.pms_TJob.IdJobType == null) ||
                           (item.IdTJob == null && item.IdJobType == null));
                    break;
                case TypeItem.Specific:
                    query = query.
                        Where(item => (item.IdTJob != null && item.pms_TJob.IdJobType == jobType.IdItem) ||
                            (item.IdTJob == null && item.IdJobType == jobType.IdItem));
                    break;
            }
            switch (responsible.Type)
            {
                case TypeItem.None:
                    query = query.Where(item => item.IdResponsible == null);
                    break;
                case TypeItem.Specific:
                    query = query.Where(item => item.IdResponsible == responsible.IdItem);
                    break;
            }

            List<EntityObject> res = query.OrderBy(item => item.IdObject).ThenBy(item => item.Id).ToList<EntityObject>();
            curCont.Dispose();
            return res;
        }
        #endregion

        /// <summary>
        /// This job's _context is handed to each period, and recoverDeletedPeriodsInTransact resets
        /// the same periods in that same context.
        /// </summary>
        private void checkForDeletePeriodsInTransact(List<PMS_JobPeriod> periodsForDeleting,
            ref List<UsedContext> listUsedContext)
        {
            foreach (PMS_JobPeriod period in periodsForDeleting)
            {
                period.CheckForDelete_AddRemoveCommand(ref listUsedContext, _context);
            }
        }

        /// <summary>
        /// Called from the catch in Save: it puts each period and its change info back to Unchanged
        /// in _context, so a failed save does not leave them marked in the job's context.
        /// </summary>
        private void recoverDeletedPeriodsInTransact(List<PMS_JobPeriod> periodsForDeleting)
        {
            foreach (PMS_JobPeriod period in periodsForDeleting)
            {
                period.ChangeEntityState(_context, System.Data.EntityState.Unchanged);
                if (period.ChangeInfo != null)
                    period.ChangeInfo.ChangeEntityState(_context, System.Data.EntityState.Unchanged);
            }
        }

        #region CRUD
        #region Create
        /// <summary>
        /// Builds a new job linked to tJob for obj, taking the ship from the object. Its change
        /// info is set through the delegate before it is added. Its template's periods, files and
        /// spares are then cloned for it. Each template collection is loaded on demand when it is
        /// still null.
        /// </summary>
        internal static void CreateAndAddJobByTJobForObjectInTransact(PMS_TJob tJob, PMS_Object obj,
            PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity,
            ref List<UsedContext> listUsedContext)
        {
            // Only identifiers are set; every descriptive value will be read from the template
            // because IdTJob is set.
            PMS_Job job = new PMS_Job { IdObject = obj.Id, IdShip = obj.IdShip, IdTJob = tJob.Id };
            setChangeInfoForEntity(job);
            job.AddInTransact(ref listUsedContext);

            if (tJob.Periods == null) tJob.LoadingPeriodsAndFilesAndSpares();
            foreach (PMS_TJobPeriod period in tJob.Periods)
            {
                PMS_JobPeriod.CreateAndAddPeriodForJobByTPeriodInTransact(period, job, setChangeInfoForEntity, ref listUsedContext);
            }
            if (tJob.Files == null) tJob.LoadingPeriodsAndFilesAndSpares();
            foreach (PMS_TEntity_File tFile in tJob.Files)
            {
                PMS_Entity_File.CreateAndAddRefFileForOwnerByTRefFileInTransact(tFile, job, setChangeInfoForEntity, ref listUsedContext);
            }
            if (tJob.Spares == null) tJob.LoadingPeriodsAndFilesAndSpares();
            foreach (PMS_TEntity_Spare tSpare in tJob.Spares)
            {
                PMS_Entity_Spare.CreateAndAddRefSpareForOwnerByTRefSpareInTransact(tSpare, job, setChangeInfoForEntity, ref listUsedContext);
            }
        }

        /// <summary>
        /// Turns this job into a template for tObj. Its own values are moved into a new template,
        /// and the template is added. The job is then linked and marked changed, and its periods,
        /// files and spares get template counterparts.
        /// </summary>
        internal PMS_TJob CreateTJobForTObjlBaseOnCurrentJobInTransact(PMS_TObject tObj,
             PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
                PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity,
                ref List<UsedContext> listUsedContext)
        {
            PMS_TJob tJob = new PMS_TJob { IdTObject = tObj.Id };
            // Must run while IdTJob is still unset so the getters it reads return the job's own
            // values rather than an older template's.
            SubordinateToTempl(ref tJob);
            setChangeInfoForEntity(tJob);
            tJob.AddInTransact(ref listUsedContext);
            // Assigned only after tJob.AddInTransact, so it takes whatever Id the add left on the
            // template.
            IdTJob = tJob.Id;
            updateChangeInfoForEntity(this, true);
            CreateTJobPropertiesBaseOnCurrentJobPropertiesInTransact(ref tJob,
                                    updateChangeInfoForEntity, setChangeInfoForEntity,
                                        ref listUsedContext);
            return tJob;
        }

        /// <summary>
        /// Each of the three collections gets its own fresh context: the job's items are loaded
        /// there and each creates its template counterpart. That context is saved and registered
        /// only when it held at least one item. Example: two periods and no files means curCont is
        /// saved and listed while curCont1 is not.
        /// </summary>
        internal void CreateTJobPropertiesBaseOnCurrentJobPropertiesInTransact(ref PMS_TJob tJob,
                PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
                PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity,
                ref List<UsedContext> listUsedContext)
        {
            tJob.Periods = new List<PMS_TJobPeriod>();
            MainContext curCont = MainEntity.CreateCurrentContext();
            List<PMS_JobPeriod> periods = PMS_JobPeriod.GetForJob(this, false, true, true, curCont);
            foreach (PMS_JobPeriod period in periods)
            {
                tJob.Periods.Add(period.CreateTJobPeriodForTJobBaseOnCurrentJobPeriodInTransact(tJob, updateChangeInfoForEntity, setChangeInfoForEntity, ref listUsedContext));
            }
            if (periods.Count > 0)
            {
                // Saving with DetectChangesBeforeSave alone leaves the tracked state unaccepted,
                // so AcceptAllChanges can wait until the caller's transaction completes;
                // registering with true puts the context in the caller's accept and dispose loops.
                curCont.SaveChanges(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(curCont, true));
            }

            tJob.Files = new List<PMS_TJob_File>();
            MainContext curCont1 = MainEntity.CreateCurrentContext();
            List<PMS_Job_File> files = PMS_Job_File.GetForJob(this, true, true, curCont1);
            foreach (PMS_Job_File file in files)
            {
                tJob.Files.Add( file.CreateTRefFileForTOwnerBaseOnCurrentRefInTransact(tJob, updateChangeInfoForEntity,
                    setChangeInfoForEntity, ref listUsedContext) as PMS_TJob_File);
            }
            if (files.Count > 0)
            {
                curCont1.SaveChanges(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(curCont1, true));
            }

            // Spares use an ObservableCollection whereas periods and files use Lists, matching the
            // template's property types.
            tJob.Spares = new ObservableCollection<PMS_TJob_Spare>();
            MainContext curCont2 = MainEntity.CreateCurrentContext();
            List<PMS_Job_Spare> spars = PMS_Job_Spare.GetAllForJob(this, true, true, false, curCont2);
            foreach (PMS_Job_Spare spare in spars)
            {
                tJob.Spares.Add(spare.CreateTRefSpareForTOwnerBaseOnCurrentRefInTransact(tJob,
                    updateChangeInfoForEntity, setChangeInfoForEntity, ref listUsedContext) as PMS_TJob_Spare);
            }
            if (spars.Count > 0)
            {
                curCont2.SaveChanges(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(curCont2, true));
            }
        }

        /// <summary>
        /// Copies the eleven descriptive fields into tJob, caches tJob as this job's template, and
        /// then nulls the same eleven own columns. The job then carries no values of its own once
        /// it is linked. The ref parameter is never reassigned.
        /// </summary>
        internal void SubordinateToTempl(ref PMS_TJob tJob)
        {
            tJob.Description = Description;
            tJob.IdResponsibleRank = IdResponsibleRank;
            tJob.InstructionRef = InstructionRef;
            tJob.Instruction = Instruction;
            tJob.AdditionalInfo = AdditionalInfo;
            tJob.NormPerformance = NormPerformance;
            tJob.IdJobType = IdJobType;
            tJob.IsOneTime = IsOneTime;
            tJob.IsSupervised = IsSupervised;
            tJob.IsInMonitoring = IsInMonitoring;
            tJob.ShortNameForMonitoring = ShortNameForMonitoring;

            // Caching here lets the template-aware getters find the template as soon as IdTJob is
            // set, without reloading it.
            TJob = tJob;

            Description = null;
            IdResponsibleRank = null;
            InstructionRef = null;
            Instruction = null;
            AdditionalInfo = null;

            NormPerformance = null;
            IdJobType = null;
            IsOneTime = null;
            IsSupervised = null;
            // The IsInMonitoring setter already clears the short name when given null; the next
            // line repeats that through its own setter.
            IsInMonitoring = null;
            ShortNameForMonitoring = null;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Dependents are removed before the job itself: history records, plans and order items
        /// first, then periods, files and spares, and finally the base delete of the row.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            List<PMS_JobHistoryRecord> recs = PMS_JobHistoryRecord.GetAllHistoryForJob(this, true); //id на 0 менять не нужно все равно удаляется
            foreach (var rec in recs)
                rec.DeleteWithImitatorInTransact(ref listUsedContext);
            List<PMS_JobPlan> plans = PMS_JobPlan.GetAllForJob(this);
            ChangingEntityManager<PMS_JobPlan>.DeleteEntityListInTransact(plans, ref listUsedContext);
            List<DBServices.PMS.Requisition.PMS_JobOrderItem> items = DBServices.PMS.Requisition.PMS_JobOrderItem.GetAllForJob(this);
            foreach (DBServices.PMS.Requisition.PMS_JobOrderItem item in items)
                item.DeleteWithImitatorInTransact(ref listUsedContext);

            // Fills only lists that are still null, so lists a caller assigned earlier are deleted
            // as they stand.
            LoadingPeriodsAndFilesAndSpares();

            PMS_JobPeriod.DeletePeriodListInTransact(Periods, ref listUsedContext);
            PMS_Entity_File.DeleteFileListInTransact(Files.Cast<PMS_Entity_File>().ToList(), ref listUsedContext, true);
            PMS_Entity_Spare.DeleteSpareListInTransact(Spares.Cast<PMS_Entity_Spare>().ToList(), ref listUsedContext);
            base.DeleteInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Each job is reattached with AttachEntityToNewContext(null) before its own delete runs.
        /// </summary>
        internal static void DeleteJobListInTransact(List<PMS_Job> jobsForDeleting, ref List<UsedContext> listUsedContext)
        {
            foreach (PMS_Job job in jobsForDeleting)
            {
                job.AttachEntityToNewContext(null);
                job.DeleteInTransact(ref listUsedContext);
            }
        }
        #endregion

        #region Free
        /// <summary>
        /// Needs TJob to be non-null. The template's eleven values are copied into the own columns
        /// while still linked, and IdTJob is cleared last so the getters then switch to those
        /// copies. ShortNameForMonitoring is set after IsInMonitoring so the setter's clearing does
        /// not wipe it.
        /// </summary>
        internal void FreeFromTempl()
        {
            Description = TJob.Description;
            IdResponsibleRank = TJob.IdResponsibleRank;
            InstructionRef = TJob.InstructionRef;
            Instruction = TJob.Instruction;
            AdditionalInfo = TJob.AdditionalInfo;
            NormPerformance = TJob.NormPerformance;
            IdJobType = TJob.IdJobType;
            IsOneTime = TJob.IsOneTime;
            IsSupervised = TJob.IsSupervised;
            IsInMonitoring = TJob.IsInMonitoring;
            ShortNameForMonitoring = TJob.ShortNameForMonitoring;

            IdTJob = null;
        }

        /// <summary>
        /// An empty list returns at once. Only the first job's _currentContext is saved and
        /// registered, so the jobs are expected to share that context; changes tracked in other
        /// contexts are not saved by this call.
        /// </summary>
        internal static void FreeJobsFromTemplInTransact(List<PMS_Job> jobsUsedTJob, bool freeJobPeriodsAndSparesAndFiles,
                PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
                ref List<UsedContext> listUsedContext)
        {
            if (jobsUsedTJob.Count == 0) return;
            MainContext curCont = jobsUsedTJob[0]._currentContext;
            foreach (PMS_Job job in jobsUsedTJob)
            {
                job.FreeJobFromTemplInTransact(freeJobPeriodsAndSparesAndFiles, updateChangeInfoForEntity, ref listUsedContext);
            }
            curCont.SaveChanges(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(curCont, true));
        }

        /// <summary>
        /// When asked, the template-derived periods, files and spares are freed first, then the
        /// job's own fields. The job is marked changed but not saved; FreeJobsFromTemplInTransact
        /// does the save.
        /// </summary>
        internal void FreeJobFromTemplInTransact(bool freeJobPeriodsAndSparesAndFiles,
            PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity, 
            ref List<UsedContext> listUsedContext)
        {
            if (freeJobPeriodsAndSparesAndFiles)
            {
                List<PMS_JobPeriod> periods = PMS_JobPeriod.GetForJob(this, true, false, true, null);
                List<PMS_Entity_File> files = PMS_Job_File.GetOnlyTemplForJob(this).Cast<PMS_Entity_File>().ToList();
                List<PMS_Entity_Spare> spares = PMS_Job_Spare.GetOnlyTemplForJob(this).Cast<PMS_Entity_Spare>().ToList();

                PMS_JobPeriod.FreePeriodsFromTemplInTransact(periods, updateChangeInfoForEntity, ref listUsedContext);
                PMS_Entity_File.FreeRefFilesFromTemplInTransact(files, updateChangeInfoForEntity, ref listUsedContext);
                PMS_Entity_Spare.FreeRefSparesFromTemplInTransact(spares, updateChangeInfoForEntity, ref listUsedContext);
            }
            FreeFromTempl();
            updateChangeInfoForEntity(this, true);
        }
        #endregion

        #region Save
        /// <summary>
        /// The job is added first and its Id then written into each period before they are added.
        /// With Periods null only the job row is added.
        /// </summary>
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            base.AddInTransact(ref listUsedContext);
            if (Periods == null) return;
            foreach (PMS_JobPeriod period in Periods)
            {
                period.IdJob = Id;
            }
            PMS_JobPeriod.AddPeriodListInTransact(Periods, ref listUsedContext);
        }

        /// <summary>
        /// Like AddInTransact but also adds files and spares and, for non-calendar periods, takes
        /// the counter id from RefObject_Counter, which therefore must be set for such periods.
        /// </summary>
        internal void AddWithContentInTransact(ref List<UsedContext> listUsedContext)
        {
            base.AddInTransact(ref listUsedContext);
            if (Periods != null)
            {
                foreach (PMS_JobPeriod period in Periods)
                {
                    period.IdJob = Id;
                    if (!period.IsCalendarPeriod) period.IdObjCounter = period.RefObject_Counter.Id;
                }
                PMS_JobPeriod.AddPeriodListInTransact(Periods, ref listUsedContext);
            }
            if (Files != null)
            {
                foreach (PMS_Job_File file in Files)
                {
                    file.IdFileOwner = Id;
                    file.AddWithExistedFileFromLibInTransact(ref listUsedContext);
                }
            }
            if (Spares != null)
            {
                foreach (PMS_Job_Spare spare in Spares)
                {
                    spare.IdSpareOwner = Id;
                    spare.AddWithExistedSpareFromLibInTransact(ref listUsedContext);
                }
            }
        }

        /// <summary>
        /// After the base accepts the job, its periods are loaded without a supplied context and
        /// accepted with the same change-info delegate.
        /// </summary>
        internal override void AcceptInTransact(ref List<UsedContext> listUsedContext,
            PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            base.AcceptInTransact(ref listUsedContext, updateChangeInfo, context);

            List<PMS_JobPeriod> periods = PMS_JobPeriod.GetForJob(this, false, false, false, null);
            ChangingEntityManager<PMS_JobPeriod>.AcceptEntityListInTransact(periods, ref listUsedContext, updateChangeInfo);
        }
        #endregion

        #region Load
        /// <summary>
        /// Only null lists are loaded, so a second call reloads nothing; set a list to null first
        /// to refresh it.
        /// </summary>
        public void LoadingPeriodsAndFilesAndSpares()
        {
            if (Periods == null) Periods = PMS_JobPeriod.GetForJob(this, false, false, true, null);
            if (Files == null) Files = PMS_Job_File.GetForJob(this, false, false, null);
            if (Spares == null) Spares = PMS_Job_Spare.GetAllForJob(this, false, false, false, null);
        }

        /// <summary>
        /// Loads with change info but without the template; wrappers share the supplied context
        /// when there is one.
        /// </summary>
        public static List<PMS_Job> GetForObject(PMS_Object obj, bool onlyWithComfirmStates, bool onlyUsed, MainContext context = null)
        {
            List<PMS_Job> res = new List<PMS_Job>();
            List<EntityObject> query = getAllForObject(obj, true, false, onlyWithComfirmStates, onlyUsed, context);
            
            foreach (var item in query)
            {
                PMS_Job objJob = context != null ? new PMS_Job(item as pms_Job, context) : new PMS_Job(item as pms_Job);
                res.Add(objJob);
            }
            return res;
        }

        /// <summary>
        /// Returns jobs in the Waiting state for the ship and partition selection, using the same
        /// partition rules as the status queries above. Each wrapper loads its change info's ExIm
        /// packages while the context is still open.
        /// </summary>
        public static ObservableCollection<PMS_Job> GetWaitingForShip(int? shipId, EntityItem<PMS_Partition> partition, List<int> availablePartitions)
        {
            ObservableCollection<PMS_Job> res = new ObservableCollection<PMS_Job>();
            using (MainContext curCont = MainEntity.CreateCurrentContext())
            {
                var tmpJobs = curCont.pms_Jobs.Include(ChangeInfoRecord.EntityName)
                    .Include(String.Format("{0}.{1}", PMS_Object.EntityName, PMS_TObject.EntityName))
                    .Include(String.Format("{0}.{1}", PMS_Object.EntityName, PMS_TObject.EntityNameSubLink)).AsQueryable();

                if (shipId.HasValue) tmpJobs = tmpJobs.Where(item => item.pms_Object.IdShip == shipId);
                switch (partition.Type)
                {
                    case TypeItem.All:
                        if (availablePartitions != null)
                            tmpJobs = tmpJobs.Where(item => item.pms_Object.IdPartition == null || availablePartitions.Contains(item.pms_Object.IdPartition.Value));
                        break;
                    case TypeItem.None:
                        tmpJobs = tmpJobs.Where(item => item.pms_Object.IdPartition == null);
                        break;
                    case TypeItem.Specific:
                        tmpJobs = tmpJobs.Where(item => item.pms_Object.IdPartition == partition.IdItem);
                        break;
                }

                tmpJobs = tmpJobs.Where(item => item.C_ChangeInfo.State == (Int32)UsualEntity.EntityState.Waiting);

                // Enumeration executes the query; LoadExImPackages runs inside the using block,
                // before the context is disposed.
                foreach (var j in tmpJobs)
                {
                    PMS_Job tmpJob = new PMS_Job(j);
                    tmpJob.ChangeInfo.LoadExImPackages();
                    res.Add(tmpJob);
                }
            }
            return res;
        }

        /// <summary>
        /// The count runs in the database; there is no partition Type choice here, only the
        /// optional list with unpartitioned objects always counted.
        /// </summary>
        public static int GetCountOfWaitingForShip(int? shipId, List<int> availablePartitions)
        {
            using (MainContext curCont = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_Job> tmpJobs = curCont.pms_Jobs;

                if (shipId.HasValue) tmpJobs = tmpJobs.Where(item => item.IdShip == shipId);
                if (availablePartitions != null)
                    tmpJobs = tmpJobs.Where(item => item.pms_Object.IdPartition == null || availablePartitions.Contains(item.pms_Object.IdPartition.Value));

                return tmpJobs.Where(item => item.C_ChangeInfo.State == (Int32)UsualEntity.EntityState.Waiting).Count();
            }
        }

        /// <summary>
        /// When no context is passed, a new one is created and handed to the wrappers; it is not
        /// disposed here because they keep using it.
        /// </summary>
        public static List<PMS_Job> GetOnlyTemplForObject(PMS_Object obj, MainContext context = null)
        {
            List<PMS_Job> res = new List<PMS_Job>();
            if (context == null) context = MainEntity.CreateCurrentContext();
            var query = context.pms_Jobs.Include(ChangeInfoRecord.EntityName).Include(PMS_TJob.EntityName)
                .Where(item => item.IdObject == obj.Id && item.IdTJob != null);
            foreach (var item in query)
                res.Add(new PMS_Job(item, context));
            return res;
        }
        #endregion

        #region Other
        /// <summary>
        /// A stopped job is Stopped regardless of date, and a started job with no date gets None.
        /// Otherwise the GetJobStatus database function is asked for this job, date and the
        /// company-module flag, and its output parameter is cast to JobStatus. The change
        /// notification is raised in every branch.
        /// </summary>
        public void CalculateStatus(DateTime? checkdate)
        {
            if (!IsStarted)
                Status = JobStatus.Stopped;
            else
            {
                if (!checkdate.HasValue)
                    Status = JobStatus.None;
                else
                {
                    using (MainContext curCont = MainEntity.CreateCurrentContext())
                    {
                        ObjectParameter retVal = new ObjectParameter("status", typeof(Int32));
                        curCont.GetJobStatus(Id, checkdate.Value, BaseLib.AppManager.CommonInfo.Module_IsCompany, retVal);
                        Status = (JobStatus)retVal.Value;
                    }
                }
            }
            RaisePropertyChanged(() => Status);
        }
        #endregion

        #region Save
        /// <summary>
        /// Period deletions are queued first, then the job is saved in its own context and new
        /// periods are added. The result is true when either save reports a change. A failure
        /// resets the deleted periods before rethrowing, and periodsForDeleting must not be null
        /// because it is enumerated.
        /// </summary>
        public bool Save(List<PMS_JobPeriod> periodsForAdding, List<PMS_JobPeriod> periodsForDeleting)
        {
            bool res = false;
            using (TransactionScope trans = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    checkForDeletePeriodsInTransact(periodsForDeleting, ref listUsedContext);
                    res |= Save(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
                    // Registered so AcceptAllChanges below also runs on the job's own context once
                    // the transaction completes.
                    listUsedContext.Add(new UsedContext(_context, false));
                    res |= PMS_JobPeriod.AddPeriodListInTransact(periodsForAdding, ref listUsedContext);
                    // AcceptAllChanges runs only after Complete, so an exception before this point
                    // leaves every context's pending state in place.
                    trans.Complete();
                    foreach (UsedContext usedCont in listUsedContext)
                    {
                        usedCont.Context.AcceptAllChanges();
                    }
                }
                catch
                {
                    recoverDeletedPeriodsInTransact(periodsForDeleting);
                    throw;
                }
                finally
                {
                    foreach (UsedContext usedCont in listUsedContext)
                    {
                        usedCont.DisposeContextOnRequest();
                    }
                }

            }
            return res;
        }
        #endregion

        #region Extra
        /// <summary>
        /// Makes a template from this job under tObjOwner, saves the job as linked, and gives every
        /// other object built from tObjOwner a job linked to the new template. With no catch, any
        /// exception leaves the scope uncompleted and TransactionScope rolls the whole set back.
        /// </summary>
        public void IncludeToTemplate(PMS_TObject tObjOwner, PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity)
        {
            using (TransactionScope trans = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    PMS_TJob tJob = CreateTJobForTObjlBaseOnCurrentJobInTransact(tObjOwner, updateChangeInfoForEntity,
                        setChangeInfoForEntity, ref listUsedContext);
                    Save(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
                    listUsedContext.Add(new UsedContext(_currentContext, true));

                    List<PMS_Object> updatedObjs = PMS_Object.GetObjectsUsedThisTObj(tObjOwner, false, false, false);
                    // The job's own object is skipped because it already has this job linked to
                    // the template.
                    foreach (var tObj in updatedObjs.Where(i=>i.Id != this.IdObject))
                    {
                        CreateAndAddJobByTJobForObjectInTransact(tJob, tObj, setChangeInfoForEntity, ref listUsedContext);
                    }
                    trans.Complete();
                    foreach (UsedContext usedCont in listUsedContext)
                    {
                        usedCont.Context.AcceptAllChanges();
                    }
                }
                finally
                {
                    foreach (UsedContext usedCont in listUsedContext)
                    {
                        usedCont.DisposeContextOnRequest();
                    }
                }
            }
        }
        #endregion

        #region History
        /// <summary>
        /// Adds the restart record, starts the job through an imitator only if it is currently
        /// stopped, and deletes or marks for deletion the given plans, all in one transaction.
        /// </summary>
        public static void Restart(PMS_Job job, PMS_JobHistoryRecord recordAboutRestart, List<PMS_JobPlan> plans)
        {
            using (TransactionScope trans = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    recordAboutRestart.AddInTransact(ref listUsedContext);
                    if (!job.IsStarted)
                    {
                        // Changes go through the imitator returned by CreateSelfImitator, not
                        // through job itself.
                        PMS_Job tmpJob = ChangingEntityManager<PMS_Job>.CreateSelfImitator(job);
                        tmpJob.IsStarted = true;
                        DBServices.ChangingEntityManager.UpdateChangeInfo(tmpJob.ChangeInfo);
                        tmpJob.SaveInTransact(ref listUsedContext);
                    }
                    if (plans != null)
                        //удаление/фоммирование запроса на удаление в час
                        PMS_JobPlan.DeleteOrMarkAsDeletePlanListInTransact(plans, ref listUsedContext);
                    trans.Complete();
                    foreach (UsedContext usedCont in listUsedContext)
                    {
                        usedCont.Context.AcceptAllChanges();
                    }
                }
                finally
                {
                    foreach (UsedContext usedCont in listUsedContext)
                    {
                        usedCont.DisposeContextOnRequest();
                    }
                }
            }
        }


        /// <summary>
        /// Unlike Restart, the stop imitator is saved even when the job is already stopped.
        /// </summary>
        public static void Stop(PMS_Job job, PMS_JobHistoryRecord recordAboutStop, List<PMS_JobPlan> plans)
        {
            using (TransactionScope trans = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    recordAboutStop.AddInTransact(ref listUsedContext);
                    PMS_Job tmpJob = ChangingEntityManager<PMS_Job>.CreateSelfImitator(job);
                    tmpJob.IsStarted = false;
                    DBServices.ChangingEntityManager.UpdateChangeInfo(tmpJob.ChangeInfo);
                    tmpJob.SaveInTransact(ref listUsedContext);
                    if (plans != null)
                        PMS_JobPlan.DeleteOrMarkAsDeletePlanListInTransact(plans, ref listUsedContext);
                    trans.Complete();
                    foreach (UsedContext usedCont in listUsedContext)
                    {
                        usedCont.Context.AcceptAllChanges();
                    }
                }
                finally
                {
                    foreach (UsedContext usedCont in listUsedContext)
                    {
                        usedCont.DisposeContextOnRequest();
                    }
                }
            }
        }

        /// <summary>
        /// Adds the postponement record, deletes or marks the dropped plans, and adds the postponed
        /// plan. Every replacement plan is then moved to datePostponed in one shared context, saved
        /// once and registered.
        /// </summary>
        public static void Pospone(PMS_JobHistoryRecord recordAboutPospone, PMS_JobPlan planByPosponing, List<PMS_JobPlan> plansForDel, List<PMS_JobPlan> plansForReplace, DateTime datePostponed)
        {
            using (TransactionScope trans = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    recordAboutPospone.AddInTransact(ref listUsedContext);
                    if (plansForDel != null)
                        //удаление/фоммирование запроса на удаление в час
                        PMS_JobPlan.DeleteOrMarkAsDeletePlanListInTransact(plansForDel, ref listUsedContext);
                    if (planByPosponing != null)
                        //фоммирование запроса на фоммирование/создание
                        planByPosponing.AddInTransact(ref listUsedContext);
                    if (plansForReplace != null && plansForReplace.Count > 0)
                    {
                        MainContext curCont = MainEntity.CreateCurrentContext();
                        foreach (PMS_JobPlan newPlan in plansForReplace)
                        {
                            newPlan.AttachEntityToNewContext(curCont);
                            // A replacement plan without change info gets an imitator first, so
                            // UpdateChangeInfo below has one to update.
                            if (newPlan.ChangeInfo == null)
                                ChangingEntityManager.SetChangeInfoImitatorToEntity(newPlan, null);
                            newPlan.PlanDate = datePostponed;
                            DBServices.ChangingEntityManager.UpdateChangeInfo(newPlan.ChangeInfo);
                        }
                        curCont.SaveChanges(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
                        listUsedContext.Add(new UsedContext(curCont, true));   
                    }
                    trans.Complete();
                    foreach (UsedContext usedCont in listUsedContext)
                    {
                        usedCont.Context.AcceptAllChanges();
                    }
                }
                finally
                {
                    foreach (UsedContext usedCont in listUsedContext)
                    {
                        usedCont.DisposeContextOnRequest();
                    }
                }
            }
        }

        /// <summary>
        /// A stored plan (Id above zero) is marked Executed through an imitator; a new plan is
        /// added and its Id stored on the history record. The record is added next, so each
        /// inventory row can take its Id and execution date before consuming stock.
        /// </summary>
        public static bool Execute(PMS_JobHistoryRecord jobHistRecord, PMS_JobPlan plan, out bool impossibilitySpareConsumption, PMS_JobOrderItem JobOrderItem=null)
        {
            impossibilitySpareConsumption = false;
            using (TransactionScope trans = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    if (plan.Id > 0)
                    {
                        PMS_JobPlan tmpPlan = ChangingEntityManager<PMS_JobPlan>.CreateSelfImitator(plan);
                        tmpPlan.MarkResultStateInTransact(JobPlanResult.Executed, ref listUsedContext);
                        tmpPlan.SaveInTransact(ref listUsedContext);
                    }
                    else 
                    {
                        plan.AddInTransact(ref listUsedContext);
                        jobHistRecord.IdJobPlan = plan.Id;
                    }
                    
                    jobHistRecord.AddInTransact(ref listUsedContext);
                    //запуск процedуры расхода запасов
                    if (jobHistRecord.StoreInventoryRecords != null && jobHistRecord.StoreInventoryRecords.Count > 0)
                    {
                        foreach (PMS_StoreInventoryRecord invRow in jobHistRecord.StoreInventoryRecords)
                        {
                            invRow.IdJobHistoryRecord = jobHistRecord.Id;
                            invRow.Date = jobHistRecord.ExecuteDate;
                            impossibilitySpareConsumption = !invRow.DoConsumptionInTransact(ref listUsedContext);
                            // Returning before Complete disposes the scope uncompleted, so the
                            // plan, the record and any earlier consumption are rolled back, and
                            // finally still disposes the listed contexts.
                            if (impossibilitySpareConsumption) return false;
                        }        
                    }

                    // The optional order item only has its change info updated and is saved in the
                    // same transaction.
                    if (JobOrderItem!=null)
                    {
                        JobOrderItem.UpdateChangeInfo();
                        JobOrderItem.SaveInTransact(ref listUsedContext);
                    }

                    trans.Complete();
                    foreach (UsedContext usedCont in listUsedContext)
                    {
                        usedCont.Context.AcceptAllChanges();
                    }
                }
                finally
                {
                    foreach (UsedContext usedCont in listUsedContext)
                    {
                        usedCont.DisposeContextOnRequest();
                    }
                }
            }
            return true;
        }
        #endregion

        #region HelpForDelete
        public bool HasHistory()
        {
            using (MainContext curCont = MainEntity.CreateCurrentContext())
            {
                return curCont.pms_JobHistoryRecords.Where(item => item.IdJob == this.Id).Any();
            }
        }

        /// <summary>
        /// Checks only jobs' own rank column, not ranks set on templates.
        /// </summary>
        public static bool HasRank(Int32 rankId)
        {
            using (MainContext curCont = MainEntity.CreateCurrentContext())
            {
                return curCont.pms_Jobs.Where(item => item.IdResponsibleRank == rankId).Any();
            }
        }

        public static bool IsExistJobsUsedThisTJob(PMS_TJob tJob)
        {
            using (MainContext curCont = MainEntity.CreateCurrentContext())
            {
                return curCont.pms_Jobs.Where(item => item.IdTJob == tJob.Id).Any();
            }
        }
        #endregion

        #region Complicated
        /// <summary>
        /// Loads every job linked to tJob with its change info and, optionally, its object and that
        /// object's counters, then sets each job's template to the given tJob. With inCommonContext
        /// the wrappers share the context and it stays open; otherwise it is disposed after the
        /// loop.
        /// </summary>
        public static List<PMS_Job> GetJobsUsedThisTJob(PMS_TJob tJob, bool loadObjCounters, bool inCommonContext)
        {
            List<PMS_Job> res = new List<PMS_Job>();
            MainContext curCont = MainEntity.CreateCurrentContext();
            System.Data.Objects.ObjectQuery<pms_Job> tmp = curCont.pms_Jobs.Include(ChangeInfoRecord.EntityName);
            if (loadObjCounters) tmp = tmp.Include(string.Format("{0}.{1}", PMS_Object.EntityName, PMS_Object_Counter.EntitySetName));
            foreach (var jobEntity in tmp.Where(item => item.IdTJob == tJob.Id))
                {
                    PMS_Job job = inCommonContext ? new PMS_Job(jobEntity, curCont) : new PMS_Job(jobEntity);
                    if (loadObjCounters)
                    {
                        // Object is replaced with a fresh wrapper whose counter collection is
                        // filled from the eagerly loaded counter rows.
                        job.Object = new PMS_Object(jobEntity.pms_Object);
                        job.Object.ObjectCounters = new ObservableCollection<PMS_Object_Counter>();
                        foreach (var item in jobEntity.pms_Object.pms_Object_Counters)
                            job.Object.ObjectCounters.Add(new PMS_Object_Counter(item));
                    }
                    // Setting the cache means the template-aware getters use this instance without
                    // needing the pms_TJob navigation loaded.
                    job.TJob = tJob;
                    res.Add(job);
                }
            if (!inCommonContext)
                curCont.Dispose();
            return res;
        }

        public PMS_IOldCopy GetCurrnetOldCopy()
        {
            return PMS_Job_OldCopy.GetOldCopy(this);
        }
        #endregion


        public override string ToString()
        {
            // Goes through the template-aware Description, so a linked job shows the template's
            // text and the result can be null.
            return Description;
        }
        #endregion
    }
}

/*
 * Wraps a pms_Job_Spare row, the link between a job and a ship spare, and exposes its columns as
 * properties that raise change notifications and its related rows as wrapper objects built on
 * demand. Each related wrapper (Job, Spare, SpareLib, ChangeInfo, TEntitySpare) is created from
 * the entity only if its reference was already loaded through an Include, then cached in a private
 * field. The setters replace the cache and leave the entity's reference alone. The static methods
 * open a context and filter pms_Job_Spares by job, spare, template link or ship and partition,
 * optionally keeping only confirmed change states, then wrap each row. Some of them dispose the
 * context before returning. Others take a context or keep the one they create, so the wrappers
 * stay attached to it.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    /// <summary>
    /// Job-side spare link. The typed _entity property reads and writes the inherited _entityObj as
    /// a pms_Job_Spare.
    /// </summary>
    public class PMS_Job_Spare : PMS_Entity_Spare, IChangingEntity<pms_Job_Spare>
    {
       #region Строковые константы

        /// <summary>
        /// Passed to every constructor's base call. It must match the entity set name on the
        /// context.
        /// </summary>
        internal static String EntitySetName
        {
            get { return "pms_Job_Spares"; }
        }

        /// <summary>
        /// Same kind of name that this file joins from other classes into Include paths, such as
        /// "pms_Spare_Ship.pms_SpareLib".
        /// </summary>
        internal static String EntityName
        {
            get { return "pms_Job_Spare"; }
        }

        #endregion

        #region Поля

        /// <summary>
        /// Cached wrapper fields. Each stays null until its getter finds the loaded reference or
        /// its setter assigns a value.
        /// </summary>
        private ChangeInfoRecord _ChangeInfo;

        private PMS_SpareLib _SpareLib;

        private PMS_Spare_Ship _Spare;

        private PMS_TJob_Spare _TObjectSpare;

        private PMS_Job _Job;

        #endregion

        #region Свойства

        #region Сущность сериализуемая

        /// <summary>
        /// The cast throws InvalidCastException if the inherited object is not a pms_Job_Spare.
        /// </summary>
        private pms_Job_Spare _entity
        {
            get { return (pms_Job_Spare)_entityObj; }
            set { _entityObj = value; }
        }

        #endregion

        #region Реализация абстрактных свойств

        public override int Id
        {
            get { return _entity.Id; }
            set { _entity.Id = value; }
        }

        /// <summary>
        /// IdSpareOwner maps onto IdJob.
        /// </summary>
        public override int IdSpareOwner
        {
            get { return _entity.IdJob; }
            set
            {
                _entity.IdJob = value;
                OnPropertyChanged("IdSpareOwner");
            }
        }

        public override int IdSpare
        {
            get { return _entity.IdSpare; }
            set
            {
                _entity.IdSpare = value;
                OnPropertyChanged("IdSpare");
            }
        }

        /// <summary>
        /// Id of the template link row. Null means the link does not come from a template, which is
        /// why GetOnlyTemplForJob filters on IdTJob_Spare != null.
        /// </summary>
        public override int? IdTEntity_Spare
        {
            get { return _entity.IdTJob_Spare; }
            set
            {
                _entity.IdTJob_Spare = value;
                OnPropertyChanged("IdTEntity_Spare");
            }
        }

        public override int? IDOuter
        {
            get { return _entity.IDOuter; }
            set
            {
                _entity.IDOuter = value;
                OnPropertyChanged("IDOuter");
            }
        }

        public override int IdChangeInfo
        {
            get { return _entity.IdChangeInfo; }
            set
            {
                _entity.IdChangeInfo = value;
                OnPropertyChanged("IdChangeInfo");
            }
        }

        /// <summary>
        /// Stored in the RequiredNumber column, but the notification uses the property name, so
        /// bindings must use RequiredNumberBySelf.
        /// </summary>
        public override decimal? RequiredNumberBySelf
        {
            get { return _entity.RequiredNumber; }
            set
            {
                _entity.RequiredNumber = value;
                OnPropertyChanged("RequiredNumberBySelf");
            }
        }

        public override decimal? RequiredNumber_OldCopy
        {
            get { return _entity.RequiredNumber_OldCopy; }
            set
            {
                _entity.RequiredNumber_OldCopy = value;
                OnPropertyChanged("RequiredNumber_OldCopy");
            }
        }

        #endregion

        /// <summary>
        ///     Владелец расходника
        /// </summary>
        public PMS_Job Job
        {
            get
            {
                // IsLoaded is checked first, so the getter never loads the job from the database.
                // It returns null unless a query Included PMS_Job.EntityName, as GetWaitingForShip
                // and GetRefSparesUsedThisTRefSpare do.
                if (_Job == null && _entity.pms_JobReference.IsLoaded)
                    _Job = new PMS_Job(_entity.pms_Job);
                return _Job;
            }
            set
            {
                // Only the cached wrapper changes. IdSpareOwner (IdJob) must be set separately to
                // change the stored link.
                _Job = value;
                OnPropertyChanged("Job");
            }
        }

        /// <summary>
        ///     Ссылка на расходник
        /// </summary>
        public override PMS_Spare_Ship Spare
        {
            get
            {
                // Returns null when the query did not Include the spare, for example rows from
                // GetAllForSpare, which uses no Include.
                if (_Spare == null && _entity.pms_Spare_ShipReference.IsLoaded)
                    _Spare = new PMS_Spare_Ship(_entity.pms_Spare_Ship);
                return _Spare;
            }

            set
            {
                // Like the Job setter, this does not change IdSpare.
                _Spare = value;
                OnPropertyChanged("Spare");
            }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Job_Spare; }
        }


        public override ChangeInfoRecord ChangeInfo
        {
            get
            {
                // Needs the query to Include ChangeInfoRecord.EntityName. GetWaitingForShip relies
                // on this before calling LoadExImPackages.
                if (_ChangeInfo == null && _entity.C_ChangeInfoReference.IsLoaded)
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }
            set
            {
                _ChangeInfo = value;
                OnPropertyChanged("ChangeInfo");
            }
        }

        /// <summary>
        ///     Ссылка на элемент фактического каталога расходников
        /// </summary>
        public override PMS_SpareLib SpareLib
        {
            get
            {
                // Returns null unless the spare row and its SpareLib were loaded along with the
                // link; each Include path here that names the spare library also brings in the
                // spare row.
                if (_SpareLib == null && _entity.pms_Spare_ShipReference.IsLoaded && _entity.pms_Spare_Ship.pms_SpareLibReference.IsLoaded)
                    _SpareLib = new PMS_SpareLib(_entity.pms_Spare_Ship.pms_SpareLib);
                return _SpareLib;
            }
            set
            {
                _SpareLib = value;
                OnPropertyChanged("SpareLib");
            }
        }

        public override PMS_TEntity_Spare TEntitySpare
        {
            get
            {
                // IsUseTemplate must also be true, so a link with a loaded template row still
                // returns null when it is false, unless a value was assigned through the setter.
                if (_TObjectSpare == null && IsUseTemplate && _entity.pms_TJob_SpareReference.IsLoaded)
                    _TObjectSpare = new PMS_TJob_Spare(_entity.pms_TJob_Spare);
                return _TObjectSpare;
            }
            set
            {
                // A null value passes the cast. Any PMS_TEntity_Spare that is not a PMS_TJob_Spare
                // throws InvalidCastException.
                _TObjectSpare = (PMS_TJob_Spare)value;
                OnPropertyChanged("TEntitySpare");
            }
        }

        #endregion

        #region Конструктор

        /// <summary>
        /// Starts a new, unsaved link with an empty entity.
        /// </summary>
        public PMS_Job_Spare()
            : base(EntitySetName)
        {
            _entity = new pms_Job_Spare();
        }

        public PMS_Job_Spare(int id)
            : base(EntitySetName, id)
        {
        }


        /// <summary>
        /// Wraps an already loaded entity without a context. Only the references Included by the
        /// query that produced it are reachable.
        /// </summary>
        internal PMS_Job_Spare(pms_Job_Spare entity)
            : base(EntitySetName, entity)
        {
        }

        /// <summary>
        /// Keeps the given context, so the wrapper stays attached to the caller's unit of work.
        /// </summary>
        internal PMS_Job_Spare(pms_Job_Spare entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        #endregion

        #region Методы

        protected override void createContextAndEntity(int id)
        {
            // The context is stored in the inherited _context field and is not disposed here.
            _context = MainEntity.CreateCurrentContext();

            // First throws InvalidOperationException if no row has this id. The two
            // Spare_Ship.SpareLib paths make the SpareLib and Spare getters usable and also bring
            // in the library's change record and catalogue.
            _entity = _context.pms_Job_Spares.Include(ChangeInfoRecord.EntityName)
                                             .Include(PMS_TJob_Spare.EntityName)
                                             .Include(string.Format("{0}.{1}.{2}", PMS_Spare_Ship.EntityName,
                                                                   PMS_SpareLib.EntityName,
                                                                   ChangeInfoRecord.EntityName)
                                                    )
                                             .Include(string.Format("{0}.{1}.{2}.{3}", PMS_Spare_Ship.EntityName,
                                                                   PMS_SpareLib.EntityName,
                                                                   PMS_MaterialCatalogueSection.EntityName,
                                                                   PMS_MaterialCatalogue.EntityName)
                                                    )
                                             .Where(item => item.Id == id)
                                             .First();
        }

        #region Клон объекта

        public override T SelfConstructor<T>()
        {
            // Returns a new empty link. The as-cast gives null if T cannot hold a PMS_Job_Spare.
            return new PMS_Job_Spare() as T;
        }

        #endregion

        /// <summary>
        ///     Выбор всех использованных расходников для присвоенных заданий
        /// </summary>
        /// <param name="job">Задание</param>
        /// <param name="LoadSpareWithCatalogInfo">Загрузить связанный с расходником справочник и секцию</param>
        public static ObservableCollection<PMS_IRefSpare> GetAllForJobWithSpareLibInfo(PMS_Job job, bool onlyWithComfirmStates, bool LoadSpareWithCatalogInfo)
        {
            // The context is disposed before the method returns, so the returned links can only
            // reach what the Include paths loaded.
            ObservableCollection<PMS_IRefSpare> spares = new ObservableCollection<PMS_IRefSpare>();

            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                var f = _context.pms_Job_Spares.Include(ChangeInfoRecord.EntityName)
                                             .Include(PMS_TJob_Spare.EntityName)
                                             .Include(string.Format("{0}.{1}.{2}", PMS_Spare_Ship.EntityName,
                                                                   PMS_SpareLib.EntityName,
                                                                   ChangeInfoRecord.EntityName)
                                                    );

                // The catalogue section and catalogue path is added only when requested. Without
                // it the query has one join fewer.
                if (LoadSpareWithCatalogInfo)
                    f = f.Include(string.Format("{0}.{1}.{2}.{3}", PMS_Spare_Ship.EntityName,
                                                                   PMS_SpareLib.EntityName,
                                                                   PMS_MaterialCatalogueSection.EntityName,
                                                                   PMS_MaterialCatalogue.EntityName)
                                                    );

                var d = f.Where(item => item.IdJob == job.Id);
                // Confirmed means state Normal or NormalOnlyUse and IsNotUsed false. A Waiting
                // row, or a Normal row marked not used, is dropped.
                if (onlyWithComfirmStates)
                    d = d.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Normal || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyUse)
                     .Where(item => item.C_ChangeInfo.IsNotUsed == false);

                // Ordering by the library item's name runs in the database, through the spare and
                // spare-library joins.
                foreach (var item in d
                                        .OrderBy(item => item.pms_Spare_Ship.pms_SpareLib.Name))
                    spares.Add(new PMS_Job_Spare(item));
            }
            return spares;


        }


        /// <summary>
        /// Returns one SpareLib per link row with no Distinct, so a library item linked to the job
        /// through two ship spares appears twice.
        /// </summary>
        public static ObservableCollection<PMS_SpareLib> GetAllSpareLibForJob(PMS_Job job, bool onlyWithComfirmStates)
        {
            ObservableCollection<PMS_SpareLib> spares = new ObservableCollection<PMS_SpareLib>();

            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                var d = _context.pms_Job_Spares.Where(item => item.IdJob == job.Id);
                if (onlyWithComfirmStates) d = d.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Normal || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyUse)
                    .Where(item => item.C_ChangeInfo.IsNotUsed == false);


                // The change record is projected next to the library entity and assigned
                // explicitly below. A projected entity has no Include to fill its ChangeInfo
                // reference.
                var vs = d.Select(s => new { spare = s.pms_Spare_Ship.pms_SpareLib, changeInfo = s.pms_Spare_Ship.pms_SpareLib.C_ChangeInfo }).OrderBy(item => item.spare.Name);

                foreach (var spare in vs)
                {
                    PMS_SpareLib spareItem = new PMS_SpareLib(spare.spare);
                    spareItem.ChangeInfo = new ChangeInfoRecord(spare.changeInfo);

                    spares.Add(spareItem);

                }
            }
            return spares;
        }


        /// <summary>
        ///     Выбор записей расходников используемых для заданного объекта ССЕ
        /// </summary>
        /// <param name="job">Объект ССЕ</param>
        public static List<PMS_Job_Spare> GetAllForJob(PMS_Job job, bool withSpare_Ship, bool onlyWithComfirmStates, bool onlyUsed, MainContext context = null)
        {
            // If no context is passed, one is created and never disposed. Each wrapper keeps it,
            // so callers can save changes through it.
            List<PMS_Job_Spare> spares = new List<PMS_Job_Spare>();

            if (context == null) context = MainEntity.CreateCurrentContext();

            ObjectQuery<pms_Job_Spare> f = context.pms_Job_Spares.Include(ChangeInfoRecord.EntityName);
            if (withSpare_Ship)
                f = f.Include(PMS_Spare_Ship.EntityName);

            var r = f.Where(item => item.IdJob == job.Id);
            // Unlike the other lookups, the confirmed-state check and the not-used check are
            // separate flags here. onlyUsed alone keeps Waiting rows that are not marked unused.
            if (onlyWithComfirmStates)
                r = r.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Normal || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyUse);
            if (onlyUsed)
                r = r.Where(item => item.C_ChangeInfo.IsNotUsed == false);

            foreach (var item in r)
                spares.Add(new PMS_Job_Spare(item, context));
            return spares;
        }


        
        /// <summary>
        ///     Выбор записей расходников с размещением элементов в обычном дополнительном контексте
        /// </summary>
        public static List<PMS_Job_Spare> GetAllForSpare(PMS_Spare_Ship spare)
        {
            // No Include is used, so the Job, Spare, SpareLib and ChangeInfo getters on the
            // results return null until their values are set.
            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                var items = new List<PMS_Job_Spare>();


                var vs = _context.pms_Job_Spares
                                    .Where(item => item.IdSpare == spare.Id);


                foreach (var item in vs)
                    items.Add(new PMS_Job_Spare(item));

                return items;
            }

        }

        /// <summary>
        /// Returns confirmed, used links with template and spare library loaded. ChangeInfo is only
        /// filtered on, not Included, so its getter returns null.
        /// </summary>
        public static List<PMS_Job_Spare> GetWithComfirmStatesForJobWithStoreItem(int jobId)
        {
            List<PMS_Job_Spare> spares = new List<PMS_Job_Spare>();

            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                var d = _context.pms_Job_Spares
                                 .Include(PMS_TJob_Spare.EntityName)
                                 .Include(String.Format("{0}.{1}", PMS_Spare_Ship.EntityName, PMS_SpareLib.EntityName))
                                 .Where(item => item.IdJob == jobId)
                                 .Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Normal || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyUse)
                                 .Where(item => item.C_ChangeInfo.IsNotUsed == false);

                foreach (var item in d)
                    spares.Add(new PMS_Job_Spare(item));
                return spares;
            }

        }

        public static ObservableCollection<PMS_Job_Spare> GetWaitingForShip(int? shipId, EntityItem<PMS_Partition> partition, List<int> availablePartitions)
        {
            ObservableCollection<PMS_Job_Spare> spares = new ObservableCollection<PMS_Job_Spare>();

            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                // AsQueryable lets the later Where calls reassign f without the ObjectQuery type
                // that Include returns.
                var f = _context.pms_Job_Spares.Include(ChangeInfoRecord.EntityName)
                                                .Include(String.Format("{0}.{1}", PMS_Job.EntityName, PMS_TJob.EntityName))
                                                .Include(String.Format("{0}.{1}", PMS_Spare_Ship.EntityName, PMS_SpareLib.EntityName))
                                                .AsQueryable();

                // Filters through the job's object. A null shipId means all ships.
                if (shipId.HasValue)
                    f = f.Where(item => item.pms_Job.pms_Object.IdShip == shipId);
                // Example: Specific with IdItem 5 keeps objects in partition 5. None keeps objects
                // with no partition. All keeps everything, or, with a list, objects with no
                // partition plus those whose partition is in the list.
                switch (partition.Type)
                {
                    case TypeItem.All:
                        if (availablePartitions != null)
                            f = f.Where(item => item.pms_Job.pms_Object.IdPartition == null || availablePartitions.Contains(item.pms_Job.pms_Object.IdPartition.Value));
                        break;
                    case TypeItem.None:
                        f = f.Where(item => item.pms_Job.pms_Object.IdPartition == null);
                        break;
                    case TypeItem.Specific:
                        f = f.Where(item => item.pms_Job.pms_Object.IdPartition == partition.IdItem);
                        break;
                }

                // Only rows still waiting for confirmation are returned.
                var d = f.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Waiting);

                foreach (var item in d)
                {
                    var job_spare = new PMS_Job_Spare(item);
                    // Runs while the context is still open. It depends on the ChangeInfo Include,
                    // because without it the getter returns null and this call throws
                    // NullReferenceException.
                    job_spare.ChangeInfo.LoadExImPackages();
                    spares.Add(job_spare);
                }
            }

            return spares;
        }

        /// <summary>
        /// Counts Waiting links. The ship filter reads pms_Job.IdShip directly, not
        /// pms_Job.pms_Object.IdShip as GetWaitingForShip does. Here a non-null availablePartitions
        /// applies the same rule as the All case above.
        /// </summary>
        public static int GetCountOfWaitingForShip(int? shipId, List<int> availablePartitions)
        {
            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_Job_Spare> f = _context.pms_Job_Spares;

                if (shipId.HasValue)
                    f = f.Where(item => item.pms_Job.IdShip == shipId);
                if (availablePartitions != null)
                    f = f.Where(item => item.pms_Job.pms_Object.IdPartition == null || availablePartitions.Contains(item.pms_Job.pms_Object.IdPartition.Value));

                return f.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Waiting).Count();
            }
        }



        #region Шаблоны

        /// <summary>
        ///     Выбор связей расходников только  с шаблоном
        /// </summary>
        /// <param name="job">Job объекта</param>
        public static List<PMS_Job_Spare> GetOnlyTemplForJob(PMS_Job job, MainContext context = null)
        {

            // Returns only links created from a template, with ChangeInfo and the template row
            // loaded. A created context is kept by the wrappers and not disposed.
            List<PMS_Job_Spare> spares = new List<PMS_Job_Spare>();

            if (context == null) context = MainEntity.CreateCurrentContext();

            var d = context.pms_Job_Spares
                              .Include(ChangeInfoRecord.EntityName)
                              .Include(PMS_TJob_Spare.EntityName)
                              .Where(item => item.IdJob == job.Id && item.IdTJob_Spare != null);

            foreach (var item in d)
                spares.Add(new PMS_Job_Spare(item, context));
            return spares;
        }

        /// <summary>
        ///     Проверка на существование связей расходников с СпареЛиб
        /// </summary>
        /// <param name="job">Job объекта</param>
        /// <param name="spare">Расходник, с которым проверяется связь. Результат возвращается для связи выбранного расходника с любым ShipSpare</param>
        public static bool IsAlreadyExistRelationWithSpare(PMS_Job job, PMS_SpareLib spare)
        {
            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                // Matches by library item through the ship spare, so a link to any ship spare of
                // that library counts.
                return _context.pms_Job_Spares.Where(item => item.IdJob == job.Id && item.pms_Spare_Ship.IdSpareLib == spare.Id).Any();
            }

        }

        /// <summary>
        /// Метод, возвращающий true, если существуют записи расходников, записи-ссылки на которые используются в данной записи шаблонов расходников
        /// </summary>
        public static bool IsExistRefSparesUsedThisTRefSpare(PMS_TJob_Spare tRefSpare)
        {
            using(MainContext _context = MainEntity.CreateCurrentContext())
            {
                // True if at least one job link still refers to this template row, whatever its
                // change state.
                return _context.pms_Job_Spares.Where(item => item.IdTJob_Spare == tRefSpare.Id).Any();
            }

        }

        public static List<PMS_Job_Spare> GetRefSparesUsedThisTRefSpare(PMS_TJob_Spare tRefSpare, bool inCommonContext)
        {
            List<PMS_Job_Spare> jobSpares = new List<PMS_Job_Spare>();
            PMS_Job_Spare dataItem;
            
            // Created without using. It is disposed only when inCommonContext is false. Otherwise
            // it stays open and is shared by every returned wrapper.
            var _context = MainEntity.CreateCurrentContext();            
            {
                foreach (var item
                            in _context.pms_Job_Spares.Include(PMS_Job.EntityName)
                                .Include(ChangeInfoRecord.EntityName)
                                .Where(item => item.IdTJob_Spare == tRefSpare.Id))
                {
                    // With inCommonContext all wrappers share one context and can be saved
                    // together. Without it they are detached once the context is disposed below.
                    dataItem = inCommonContext ? new PMS_Job_Spare(item, _context) : new PMS_Job_Spare(item);
                    // Owner is filled from the Included job, so callers do not need another query
                    // for it.
                    dataItem.Owner = new PMS_Job(item.pms_Job);
                    // Assigning the template through the setter fills the cache, so TEntitySpare
                    // returns it even when IsUseTemplate is false.
                    dataItem.TEntitySpare = tRefSpare;
                    jobSpares.Add(dataItem);
                }
                if (!inCommonContext)
                    _context.Dispose();
                return jobSpares;
            }

        }
        #endregion

        #endregion



    }
}

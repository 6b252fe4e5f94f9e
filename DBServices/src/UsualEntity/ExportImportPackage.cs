/*
 * Wraps one C_ExportImportInfo record, which describes an export or import package, and exposes
 * its columns as properties that raise change notifications. It also builds the related users,
 * step statistics and program version on demand, from navigation data that has already been
 * loaded. Static queries open a context, filter records by direction and optional ship, order them
 * by descending Id and wrap what they find. Adding a package first stores its raw BaseData bytes
 * in a separate C_ExportImportPackage row and uses that row's generated Id as IdPackage. It then
 * adds the info row and its statistics through a shared list of used contexts. For editing,
 * ReadyToModify attaches the package and its statistics to one context, and
 * SavePackageAndAddStatistics saves them inside one transaction scope.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DBServices.EDM;
using System.Data.Objects.DataClasses;
using System;
using BaseLib;

namespace DBServices.UsualEntity
{
    public class ExportImportPackage : C_Entity 
    {
        /// <summary>
        /// Cached creator wrapper. The UserCreatorSelf getter fills it on first read once the
        /// creator reference is loaded, and the setter can replace it directly.
        /// </summary>
        private User _UserCreatorSelf;
        private User _UserLoaderSelf;
        /// <summary>
        /// Nullable so the getter can tell a version not yet built from the three stored columns
        /// apart from one already built or assigned.
        /// </summary>
        private ProgramVersion? _ProgramVersion;
        /// <summary>
        /// Stays null until the entity's statistics collection is loaded or LoadStatistic or the
        /// setter assigns a list. AddInTransact, ReadyToModify and SavePackageAndAddStatistics all
        /// read it through the property.
        /// </summary>
        private List<ExportImportStepStatistic> _Statistics;
        
        
        /// <summary> Имя набора сущностей </summary>
        internal static string EntitySetName { get { return "C_ExportImportInfos"; } }
        /// <summary> Имя сущности </summary>
        internal static string EntityName { get { return "C_ExportImportInfo"; } }
        /// <summary> Имя условия для подгрузки связанной информации в случае последнего пакета экспорта </summary>
        internal static string EntityName_LastExport { get { return "C_LastExportInfo"; } }
        /// <summary> Имя условия для подгрузки связанной информации в случае последнего пакета импорта </summary>
        internal static string EntityName_LastImport { get { return "C_LastImportInfo"; } }


        #region Генерированные члены

        /// <summary>
        /// Typed view of the base class's _entityObj. The cast throws if the base holds an entity
        /// of another type.
        /// </summary>
        private C_ExportImportInfo _entity
        {
            get { return (C_ExportImportInfo)_entityObj; }
            set { _entityObj = value; }
        }

        public override int Id
        {
            get { return _entity.Id; }
            set { _entity.Id = value; }
        }

        /// <summary> Номер пакета экспорта (в Клабе) </summary>
        public int Number
        {
            // Each property in this region reads and writes the underlying entity directly, and
            // every setter except Id and ProgramVersion then raises a change notification for its
            // own name.
            get { return _entity.Number; }
            set
            {
                _entity.Number = value;
                RaisePropertyChanged(() => Number);
            }
        }

        /// <summary> ID судна (в Клабе) </summary>
        public Nullable<int> IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                RaisePropertyChanged(() => IdShip);
            }
        }

        /// <summary> Дата создания пакета экспрота </summary>
        public DateTime CreateDate
        {
            get { return _entity.CreateDate; }
            set
            {
                _entity.CreateDate = value;
                RaisePropertyChanged(() => CreateDate);
            }
        }

        /// <summary> Дата загрузки пакета на сторону приёма </summary>
        public Nullable<DateTime> LoadDate
        {
            get { return _entity.LoadDate; }
            set
            {
                _entity.LoadDate = value;
                RaisePropertyChanged(() => LoadDate);
            }
        }

        /// <summary> ID создателя (пользователь Клаба) </summary>
        public Nullable<int> IdUserCreator
        {
            get{ return _entity.IdUserCreator; }
            set
            {
                _entity.IdUserCreator = value;
                RaisePropertyChanged(() => IdUserCreator);
            }
        }

        /// <summary> ID загрузчика (пользователь Клаба) </summary>
        public Nullable<int> IdUserLoader
        {
            get{ return _entity.IdUserLoader; }
            set
            {
                _entity.IdUserLoader = value;
                RaisePropertyChanged(() => IdUserLoader);
            }
        }

        /// <summary> Имя создателя (для автоматически созданных пакетов, созданные не в День ИТ) </summary>
        public string UserOuterCreator
        {
            get { return _entity.UserOuterCreator; }
            set 
            { 
                _entity.UserOuterCreator = value;
                RaisePropertyChanged(() => UserOuterCreator);
            }
        }

        /// <summary> Экспорт или импорт </summary>
        public bool IsExport
        {
            get { return _entity.IsExport; }
            set
            {
                _entity.IsExport = value;
                RaisePropertyChanged(() => IsExport);
            }
        }

        /// <summary> ID файла </summary>
        public int IdPackage
        {
            get { return _entity.IdPackage; }
            set
            {
                _entity.IdPackage = value;
                RaisePropertyChanged(() => IdPackage);
            }
        }

        /// <summary> Размер пакета в байтах </summary>
        public int PackageSize
        {
            get { return _entity.PackageSize; }
            set
            {
                _entity.PackageSize = value;
                RaisePropertyChanged(() => PackageSize);
            }
        }

        /// <summary> Процент выполнения загрузки </summary>
        public int ExecutedPercent
        {
            get { return _entity.ExecutedPercent; }
            set
            {
                _entity.ExecutedPercent = value;
                RaisePropertyChanged(() => ExecutedPercent);
            }
        }

        /// <summary> Есть ли файлы в пакете сверх базы </summary>
        public bool HasFiles
        {
            get { return _entity.HasFiles; }
            set
            {
                _entity.HasFiles = value;
                RaisePropertyChanged(() => HasFiles);
            }
        }

        /// <summary> Последний выполненный шаг </summary>
        public Nullable<int> LastExecutedStep
        {
            get { return _entity.LastExecutedStep; }
            set
            {
                _entity.LastExecutedStep = value;
                RaisePropertyChanged(() => LastExecutedStep);
            }
        }

        /// <summary> Версия программы </summary>
        public ProgramVersion ProgramVersion
        {
            get
            {
                // Built only once, from the three stored parts. Changes made to those columns
                // later through _entity are not picked up. For example, columns 2, 5 and 1 give a
                // version whose Numbers are {2, 5, 1}.
                if (!_ProgramVersion.HasValue)
                    _ProgramVersion = new ProgramVersion(new int[] { _entity.ProgramVersion_1, _entity.ProgramVersion_2, _entity.ProgramVersion_3 });
                return _ProgramVersion.Value;
            }
            set
            {
                // Replaces the cached value and writes Numbers[0], Numbers[1] and Numbers[2] into
                // the three columns, so Numbers must have at least three elements. Unlike the
                // other setters, this one raises no change notification.
                _ProgramVersion = value;
                
                _entity.ProgramVersion_1 = _ProgramVersion.HasValue ? _ProgramVersion.Value.Numbers[0] : 0;
                _entity.ProgramVersion_2 = _ProgramVersion.HasValue ? _ProgramVersion.Value.Numbers[1] : 0;
                _entity.ProgramVersion_3 = _ProgramVersion.HasValue ? _ProgramVersion.Value.Numbers[2] : 0;
            }
        }


        #region Вычисляемые поля

        /// <summary> Содержит базу данных в виде массива байтов </summary>
        public byte[] BaseData { get; set; }

        /// <summary> Дата создания/загрузки, в зависимости от типа пакета </summary>
        public DateTime IEDate 
        { 
            // For an import this reads LoadDate.Value, which throws InvalidOperationException when
            // LoadDate is null.
            get { return IsExport ? CreateDate : LoadDate.Value; } 
        }

        /// <summary> Был ли загружен пакет полностью (если import) </summary>
        public bool? WasNotFullLoaded 
        { 
            // Null for exports. For imports it compares against 100: 99 gives true and 100 gives
            // false.
            get { return IsExport ? (bool?)null : (ExecutedPercent < 100); } 
        }

        /// <summary> Создатель пакета (как пользователь Клаба) </summary>
        public User UserCreatorSelf
        {
            get
            {
                // The wrapper is built only when a creator id is set and the reference is loaded,
                // for example through the Include calls in GetPackages. Otherwise the getter
                // returns null and tries again on the next read.
                if (_UserCreatorSelf == null && IdUserCreator.HasValue && _entity.C_User_CreatorReference.IsLoaded)
                    _UserCreatorSelf = new User(_entity.C_User_Creator);
                return _UserCreatorSelf;
            }
            set
            {
                _UserCreatorSelf = value;
                RaisePropertyChanged(() => UserCreatorSelf);
            }
        }

        /// <summary> Загрузчик пакета (как пользователь Клаба) </summary>
        public User UserLoader
        {
            get
            {
                // Same rule as the creator: the wrapper needs both IdUserLoader and a loaded
                // loader reference, and it stays null until both hold.
                if (_UserLoaderSelf == null && IdUserLoader.HasValue && _entity.C_User_LoaderReference.IsLoaded)
                    _UserLoaderSelf = new User(_entity.C_User_Loader);
                return _UserLoaderSelf;
            }
            set
            {
                _UserLoaderSelf = value;
                RaisePropertyChanged(() => UserLoader);
            }
        }

        /// <summary> Пакет был создан каким-нибудь инструментом вне программы </summary>
        public bool WasCreatedByOuter
        {
            // No creator id means the package came from outside the program, and its creator name
            // is then taken from UserOuterCreator.
            get{ return !IdUserCreator.HasValue; }
        }

        /// <summary> Отображаемое имя создателя</summary>
        public string UserCreatorName
        {
            get 
            {
                // Gives UserOuterCreator for outside packages, otherwise "Name (Login)" of the
                // creator. It returns null when a program user created the package but the creator
                // reference was not loaded.
                return WasCreatedByOuter ? UserOuterCreator : UserCreatorSelf == null ? null : 
                        string.Format("{0} ({1})", UserCreatorSelf.Name, UserCreatorSelf.Login); 
            }
        }

        /// <summary> Отображаемое имя загрузчика</summary>
        public string UserLoaderName
        {
            get
            {
                // Null when the loader id is missing or the loader reference was not loaded,
                // otherwise "Name (Login)".
                return UserLoader == null ? null : string.Format("{0} ({1})", UserLoader.Name, UserLoader.Login); 
            }
        }

        /// <summary> Статистика по шагам загрузки </summary>
        public List<ExportImportStepStatistic> Statistics
        {
            get
            {
                // The list is built only when the collection is loaded, for example through the
                // Include in GetLastImportInfoForReImport. Otherwise it stays null, and the
                // foreach loops in ReadyToModify and SavePackageAndAddStatistics would then throw
                // NullReferenceException.
                if (_Statistics == null && _entity.C_ExportImportStepStatistics.IsLoaded)
                {
                    _Statistics = new List<ExportImportStepStatistic>();
                    foreach (C_ExportImportStepStatistic entity in _entity.C_ExportImportStepStatistics)
                        _Statistics.Add(new ExportImportStepStatistic(entity));
                }
                return _Statistics;
            }
            set
            {
                _Statistics = value;
                RaisePropertyChanged(() => Statistics);
            }
        }
        #endregion


        #endregion
            

        /// <summary> Конструктор </summary>
        public ExportImportPackage() : base(EntitySetName)
        {
            // A new, empty entity for inserts. The other constructors hand an id or an existing
            // entity to the base class instead.
            _entity = new C_ExportImportInfo();
        }

        /// <summary> Конструктор </summary>
        public ExportImportPackage(int id) : base(EntitySetName, id) { }

        /// <summary> Конструктор </summary>
        internal ExportImportPackage(C_ExportImportInfo entity) : base(EntitySetName, entity) { }

        /// <summary> Конструктор для редактирования статистики </summary>
        internal ExportImportPackage(C_ExportImportInfo entity, C_Context context) : base(EntitySetName, entity, context, false) { }


        /// <summary>
        /// Keeps the context in _context. Single throws if no row, or more than one row, has this
        /// id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            _entity = _context.C_ExportImportInfos.Single(item => item.Id == id);
        }

        internal override C_Entity GetNewC_EntityObject()
        {
            return new ExportImportPackage();
        }

        /// <summary>
        /// The order matters. The package bytes are saved first so that the store can generate
        /// their Id. That Id goes into IdPackage before the info row is added, and the statistics
        /// come last so that they can use the info row's Id.
        /// </summary>
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            C_Context context = CreateCurrentContext();
            // Each stored package gets a new Guid in IdUniq.
            C_ExportImportPackage entityPackage = new C_ExportImportPackage { BaseData = BaseData, IdUniq = Guid.NewGuid() };
            context.C_ExportImportPackages.AddObject(entityPackage);
            // DetectChangesBeforeSave saves without accepting changes. The caller accepts them
            // through the used-context list once its transaction completes, as
            // SavePackageAndAddStatistics does.
            context.SaveChanges(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));

            // Reads the Id that the store generated during the SaveChanges call above.
            IdPackage = entityPackage.Id;
            base.AddInTransact(ref listUsedContext);

            // Statistics can be null when the collection was never loaded or assigned, and then no
            // statistic rows are added.
            if (Statistics != null)
            {
                foreach (ExportImportStepStatistic statistic in Statistics)
                {
                    // Id is read only after base.AddInTransact has run for the info row.
                    statistic.IdExportImportInfo = Id;
                    statistic.AddInTransact(ref listUsedContext);
                }
            }
        }


        /// <summary>
        /// Returns a query that has not run yet; the caller runs it. It keeps imports only, applies
        /// the optional ship filter and puts the newest Id first, so FirstOrDefault gives the
        /// latest import.
        /// </summary>
        private static IQueryable<C_ExportImportInfo> GetLastImportInfo(int? shipId, C_Context context)
        {
            var last = from item in context.C_ExportImportInfos
                       where item.IsExport == false
                       select item;

            if (shipId.HasValue)
                last = last.Where(item => item.IdShip == shipId);

            // Latest means the highest Id, not the highest Number or the latest date.
            return last.OrderByDescending(item => item.Id);
        }

        /// <summary>
        /// Fetches the bytes on demand by IdPackage and returns null if no package row has that Id.
        /// The BaseData property is filled only for inserts and is not set here.
        /// </summary>
        public byte[] GetBaseData()
        {
            using (C_Context context = CreateCurrentContext())
            {
                return (from item in context.C_ExportImportPackages
                        where item.Id == IdPackage
                        select item.BaseData).FirstOrDefault();
            }
        }

        public void LoadStatistic()
        {
            // Replaces the cached list whether or not the entity's collection was loaded, and
            // raises the change notification through the setter.
            Statistics = ExportImportStepStatistic.GetByExportImportInfo(Id);
        }

        
        /// <summary> Загружает список пакетов, отбирая по условиям: судно, тип загрузки, время создания </summary>
        public static ObservableCollection<ExportImportPackage> GetPackages(int? shipId, bool isExport, 
            DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<ExportImportPackage> packages = new ObservableCollection<ExportImportPackage>();

            // Makes the end date cover its whole day. If dateTo is midnight of some day, rows
            // created at any time that day pass, because the filter keeps CreateDate strictly
            // before midnight of the next day. The filter uses CreateDate for imports too.
            DateTime dateTo_2 = dateTo.AddDays(1);
            using (C_Context context = CreateCurrentContext())
            {
                // Includes both user references so that UserCreatorSelf and UserLoader can build
                // their wrappers after this context is disposed.
                var list = context.C_ExportImportInfos.Include(User.EntityNameCreator).Include(User.EntityNameLoader).
                                 Where(item => item.IsExport == isExport);
                if (shipId.HasValue)
                    list = list.Where(item => item.IdShip == shipId);

                var cursorPackages = from item in list
                                     where item.CreateDate >= dateFrom && item.CreateDate < dateTo_2
                                     orderby item.Id descending
                                     select item;

                // Enumerating runs the query while the context is still open, and each entity is
                // wrapped before the context is disposed.
                foreach (C_ExportImportInfo entity in cursorPackages)
                    packages.Add(new ExportImportPackage(entity));
            }
            return packages;
        }

        /// <summary> Загружает информацию о последнем пакете заданного типа </summary>
        public static ExportImportPackage LoadLastEIInfo(bool isExport, int? shipId)
        {
            // Sends the call to the export or import variant; both return null when nothing
            // matches.
            return isExport ? LoadLastExportInfo(shipId) : LoadLastImportInfo(shipId);
        }

        /// <summary> Загружает информацию о последнем пакете экспорта </summary>
        public static ExportImportPackage LoadLastExportInfo(int? shipId)
        {
            using (C_Context context = CreateCurrentContext())
            {
                // Builds the same query as GetLastImportInfo, but for exports and written inline.
                var last = from item in context.C_ExportImportInfos
                           where item.IsExport == true
                           select item;

                if (shipId.HasValue)
                    last = last.Where(item => item.IdShip == shipId);

                var entity = last.OrderByDescending(item => item.Id).FirstOrDefault();
                return entity == null ? null : new ExportImportPackage(entity);
            }
        }
        
        /// <summary> Загружает информацию о последнем пакете импорта </summary>
        public static ExportImportPackage LoadLastImportInfo(int? shipId)
        {
            using (C_Context context = CreateCurrentContext())
            {
                var entity = GetLastImportInfo(shipId, context).FirstOrDefault();
                return entity == null ? null : new ExportImportPackage(entity);
            }
        }

        /// <summary> Возвращает последний по номеру импорт, подходящий по условиям
        /// (такого вида, создается для редактирования и возможности переприменить пакет) </summary>
        internal static ExportImportPackage GetLastImportInfoForReImport(int? shipId, int packageNumber, bool isForEdit)
        {
            // Not in a using block because, for editing, the context stays with the returned
            // package. The two other paths dispose it before returning.
            var context = CreateCurrentContext();
            // Includes the statistics so that the Statistics getter can build its list from the
            // loaded collection.
            var list = context.C_ExportImportInfos.Include(ExportImportStepStatistic.EntitySetName).Where(item => item.IsExport == false);
            if (shipId.HasValue)
                list = list.Where(item => item.IdShip == shipId);

            // SingleOrDefault throws if more than one import matches the number, which can happen
            // when shipId is null and several ships share a number.
            C_ExportImportInfo entity = list.Where(item => item.Number == packageNumber).SingleOrDefault();
            if (entity == null)
            {
                context.Dispose();
                return null;
            }
            else
            {
                // For editing, the entity and its context go to the constructor meant for editing
                // statistics. Otherwise the context is disposed and the entity is wrapped on its
                // own.
                if (isForEdit)
                    return new ExportImportPackage(entity, context);
                else
                    context.Dispose();
                return new ExportImportPackage(entity);
            }
        }

        /// <summary>
        /// Sets the out number to 0 and returns false when there is no import. Otherwise it reports
        /// the latest import by Id and returns true only when its ExecutedPercent is exactly 100.
        /// </summary>
        public static bool IsLastImportPackageFullLoaded(int? shipId, out int lastPackageNumber)
        {
            lastPackageNumber = 0;
            using (C_Context context = CreateCurrentContext())
            {
                var list = GetLastImportInfo(shipId, context);

                // Projects just the two needed columns, so the whole row is not loaded.
                var cursor = from item in list
                             select new { item.ExecutedPercent, item.Number };

                var info = cursor.FirstOrDefault();
                if (info != null)
                {
                    lastPackageNumber = info.Number;
                    return info.ExecutedPercent == 100;
                }
                return false;
            }
        }

        /// <summary> Загружал ли (полностью) или создавал пакет пользователь Клаба </summary>
        public static bool HasPackagesLoadedOrCreatedByUser(int? userId)
        {
            using (C_Context context = CreateCurrentContext())
            {
                // True if any package, export or import, has this user id as its creator or its
                // loader. It does not look at ExecutedPercent.
                return context.C_ExportImportInfos.Where(item => item.IdUserCreator == userId || item.IdUserLoader == userId).Any();
            }
        }
        
        /// <summary> Готовит объекты пакета и статистики к изменениям (прикрепляет к одному всем используемому контексту)
        /// </summary>
        public void ReadyToModify()
        {
            // This context is not disposed here; it stays tied to the attached objects. Statistics
            // must be non-null, or the loop throws.
            C_Context context = CreateCurrentContext();
            AttachEntityToNewContext(context);
            foreach (ExportImportStepStatistic statistic in Statistics)
            {
                statistic.AttachEntityToNewContext(context);
            }
        }

        /// <summary> Для очередей - сохраняет в Транзакции  </summary>
        public void SavePackageAndAddStatistics()
        {
            // The transaction comes from dbEntity.CreateTransaction, and every AddInTransact and
            // SaveInTransact call below runs inside it.
            using (System.Transactions.TransactionScope scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Each statistic is added with the package's current Id before the package
                    // itself is saved.
                    foreach (ExportImportStepStatistic statistic in Statistics)
                    {
                        statistic.IdExportImportInfo = Id;
                        statistic.AddInTransact(ref listUsedContext);
                    }
                    SaveInTransact(ref listUsedContext);

                    // Changes in every used context are accepted only after Complete. If any step
                    // throws, nothing is accepted and the scope is disposed without being
                    // completed.
                    scope.Complete();
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    // Runs even on failure, so that each collected context gets its
                    // dispose-on-request handling.
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }
    }
}

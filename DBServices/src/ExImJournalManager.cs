/*
 * Keeps journals of export and import packages in the export/import database. ExImJournalManager
 * picks the record class from JournalType (ExportInfo for Export, ImportInfo for Import) and sends
 * date-range queries to that class's static GetRecords. Any other JournalType gives a null journal
 * or a null collection. ExImEntity gives every journal entity a context built from the
 * export/import connection setting. ExportInfo maps a C_ExportInfo row, loads its package bytes
 * only when first read, and in Add saves the package row before the journal row so that the row
 * can store the package key.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using BaseLib;
using DBServices.ShipManager;
using System.Data.Objects.DataClasses;
using System.Data.Objects;

namespace DBServices
{
    /// <summary>
    /// Chooses the journal implementation once, in the constructor, from the journal type.
    /// </summary>
    public class ExImJournalManager
    {
        private IExImJournal _journal; 
        public IExImJournal Journal
        {
            get { return _journal; }
        }

        private JournalType _type;
        public JournalType Type
        {
            get { return _type; }
        }


        private BaseLib.CommonProgrammInfo.ProjectName _project;

         public ExImJournalManager(JournalType type, CommonProgrammInfo.ProjectName project)
        {
            _type = type;
            _project = project;
            // For a JournalType other than Export or Import, Journal stays null, so callers must
            // check it before use.
            switch (_type) {
                case JournalType.Export:
                    _journal = new ExportInfo();
                    break;
                case JournalType.Import:
                    _journal = new ImportInfo();
                    break;
                default:
                    _journal = null;
                    break;
            }
        }


         /// <summary>
         /// Sends the query to the static method of the matching record class; the date range and
         /// project filter are applied there.
         /// </summary>
         public static ObservableCollection<IExImJournal> GetRecords(JournalType type, BaseLib.CommonProgrammInfo.ProjectName project, DateTime dateFrom, DateTime dateTo)
         {
             switch (type) {
                 case JournalType.Export:
                     return ExportInfo.GetRecords(project, dateFrom, dateTo);
                 case JournalType.Import:
                     return ImportInfo.GetRecords(project, dateFrom, dateTo);
                 default:
                     return null;
             }
         }
    }

    /// <summary>
    /// класс сущности БД для экспорта/импорта
    /// </summary>
    public abstract class ExImEntity : Entity<ShipManager.ExImContext>
    {
        /// <summary>
        /// Used when an entity is built around a row already loaded in a given context, with a flag
        /// passed on to the base class.
        /// </summary>
        internal ExImEntity(string entitySetName, EntityObject entity, ExImContext context, bool isListContext)
            : base(entitySetName, entity, context, isListContext) { }

        /// <summary>
        /// Read from the settings on every access, so each new context uses the current connection
        /// string for the export/import model.
        /// </summary>
        private static string _connect
        {
            get { return Module.Settings.GetConnectionEDM(EDMType.ExportImportEDM); }
        }

        #region конструкторы

        protected ExImEntity(string entitySetName)
            : base(entitySetName)
        { }

        protected ExImEntity(string entitySetName, int id)
            : base(entitySetName, id)
        { }

        protected ExImEntity(string entitySetName, EntityObject entity)
            : base(entitySetName, entity)
        { }
        #endregion

        #region методы

        protected override ExImContext createContext()
        {
            return CreateCurrentContext();
        }

        /// <summary>
        /// Each call creates a new context, which the caller owns; GetRecords disposes its context
        /// through using.
        /// </summary>
        internal static ExImContext CreateCurrentContext()
        {
            return new ExImContext(_connect);
        }

        internal override Entity<ExImContext> GetNewEntityObject()
        {
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Запись журнала экспорта
    /// </summary>
    public class ExportInfo : ExImEntity, IExImJournal
    {
        /// <summary>
        /// Caches the package bytes, whether they were read from the database or assigned before
        /// Add.
        /// </summary>
        byte[] _packageData;

        #region конструкторы

        internal static string EntitySetName
        {
            get { return "C_ExportInfos"; }
        }

        internal static string EntityName
        {
            get { return "C_ExportInfo"; }
        }

        /// <summary>
        /// Typed view of the base class's _entityObj; the cast fails if that object is not a
        /// C_ExportInfo.
        /// </summary>
        private C_ExportInfo _entity
        {
            get { return (C_ExportInfo)_entityObj; }
            set { _entityObj = value; }
        }

        /// <summary>
        /// The key comes from the mapped row; assigning Id throws.
        /// </summary>
        public override int Id
        {
            get
            {
                return _entity.Id;
            }
            set { throw new Exception("Not used"); }
        }


        public DateTime Date
        {
            get { return _entity.Date; }
            set
            {
                _entity.Date = value;
            }
        }

        public string ShipName
        {
            get { return _entity.ShipName; }
            set
            {
                _entity.ShipName = value;


            }
        }

        public string ShipNumber
        {
            get { return _entity.ShipNumber; }
            set
            {
                _entity.ShipNumber = value;
            }
        }

        public string PackageName
        {
            get { return _entity.PackageName; }
            set
            {
                _entity.PackageName = value;
            }
        }

        public int? PackageSize
        {
            get { return _entity.PackageSize; }
            set {
                _entity.PackageSize = value;
            }
        }

        /// <summary>
        /// Stored in the row as the integer value of the ProjectName enum.
        /// </summary>
        public CommonProgrammInfo.ProjectName ProjectType
        {
            get { return (CommonProgrammInfo.ProjectName)_entity.ProgModuleType; }
            set
            {
                _entity.ProgModuleType = (int)value;
            }
        }

        /// <summary>
        /// Reads the package bytes once and caches them; later reads return the cached array.
        /// </summary>
        public byte[] PackageData
        {
            get
            {
                if (_packageData == null)
                {
                    // If the C_Package reference is already loaded, the bytes come from it without
                    // a query.
                    if (_entity.C_PackageReference.IsLoaded)
                        _packageData = _entity.C_Package.Data;
                    else
                    {
                        // Otherwise the entity's own context is used, and created if missing, to
                        // look the package up by IdPackage. If no package exists, FirstOrDefault
                        // gives null, and the next read queries again.
                        if (_context == null)
                            _context = CreateCurrentContext();
                        _packageData = (from item in _context.C_Packages
                                        where item.IdPackage == _entity.IdPackage
                                        select item.Data).FirstOrDefault();
                    }
                }

                return _packageData;
            }
            // Sets only the cache; the bytes reach the database only through Add.
            set
            {
                _packageData = value;
            }
        }

        public ExportInfo()
            : base(EntitySetName)
        {
            _entity = new C_ExportInfo();
        }

        public ExportInfo(int id)
            : base(EntitySetName, id)
        { }

        internal ExportInfo(C_ExportInfo entity)
            : base(EntitySetName, entity)
        { }
        #endregion

        #region методы
        /// <summary>
        /// Loads the row with the given Id into a new context; First throws if no such row exists.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            _entity = (from item in _context.C_ExportInfos
                       where item.Id == id
                       select item).First();
        }

        /// <summary>
        /// Получает журнал экспорта из базы для текущго проекта за промежуток времени dateFrom-dateTo
        /// </summary>
        /// <returns></returns>
        public static ObservableCollection<IExImJournal> GetRecords(CommonProgrammInfo.ProjectName project, DateTime dateFrom, DateTime dateTo)
        {
            // Both ends of the date range are inclusive, and only rows of the given project are
            // returned.
            ObservableCollection<IExImJournal> result = new ObservableCollection<IExImJournal>();
            using (var context = CreateCurrentContext())
            {
                foreach (var item in from item in context.C_ExportInfos
                                     where item.ProgModuleType == (int)project && item.Date >= dateFrom && item.Date <= dateTo
                                     select item)
                    result.Add(new ExportInfo(item));
            }

            return result;
        }


        /// <summary>
        /// The same query as GetRecords, also matching the row's ShipNumber to the ship's Number.
        /// </summary>
        public static ObservableCollection<ExportInfo> GetRecordsForShip(CommonProgrammInfo.ProjectName project, DateTime dateFrom, DateTime dateTo, UsualEntity.Ship ship)
        {
            ObservableCollection<ExportInfo> result = new ObservableCollection<ExportInfo>();
            using (var context = CreateCurrentContext())
            {
                foreach (var item in from item in context.C_ExportInfos
                                     where item.ProgModuleType == (int)project
                                         && item.ShipNumber == ship.Number && item.Date >= dateFrom && item.Date <= dateTo
                                     select item)
                    result.Add(new ExportInfo(item));
            }

            return result;
        }


        /// <summary>
        /// Stores the cached package bytes and this journal row, tagged with the given project.
        /// </summary>
        public void Add(CommonProgrammInfo.ProjectName project)
        {
            try {
                // A new context replaces any previous one, so both inserts go through the same
                // context.
                _context = CreateCurrentContext();
                C_Package package = new C_Package();
                package.Data = _packageData;
                _context.C_Packages.AddObject(package);
                // The first save writes the package row so that its IdPackage can be copied into
                // the journal row before that row is saved.
                _context.SaveChanges();
                ProjectType = project;
                // Links the journal row to the package that was just saved.
                _entity.IdPackage = package.IdPackage;
                _context.C_ExportInfos.AddObject(_entity);
                _context.SaveChanges();
            }
            catch (Exception exc) { _context = null; throw exc; }
        }
        #endregion
    }
}

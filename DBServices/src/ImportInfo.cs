/*
 * Keeps the journal of imports to or from a ship. Each ImportInfo wraps one C_ImportInfo row and
 * exposes the shared journal fields through IExImJournal. An instance is made empty for a new
 * record, made from an id, or made from a row that GetRecords or GetRecordsForShip already loaded.
 * The package bytes live in a separate C_Packages row. PackageData reads them lazily, and Add
 * stores them first and then links the journal row to the new package key.
 */
using System;
using System.Linq;

using DBServices.ShipManager;
using BaseLib;
using System.Collections.ObjectModel;

namespace DBServices
{
    // Запись в журнале об импорте на судно или с судна
    public class ImportInfo : ExImEntity, IExImJournal
    {
        /// <summary>
        /// Cached package bytes. The setter fills it before Add, or the first read of PackageData
        /// fills it. Once it is non-null, reads return it without any query.
        /// </summary>
        byte[] _packageData;

        #region Props
        // Внутреннее имя сущности в БД
        internal static string EntitySetName { get { return "C_ImportInfos"; } }
        internal static string EntityName { get { return "C_ImportInfo"; } }

        /// <summary>
        /// Typed view of the shared _entityObj field. The cast throws InvalidCastException if
        /// _entityObj holds another entity type.
        /// </summary>
        private C_ImportInfo _entity
        {
            get { return (C_ImportInfo)_entityObj; }
            set { _entityObj = value; }
        }

        // ***************************
        // Общие для журналов свойства
        public override int Id
        {
            get { return _entity.Id; }
            // The key comes from the database, so assigning Id always throws.
            set { throw new Exception("Not used"); }
        }

        public DateTime Date
        {
            get { return _entity.Date; }
            set { _entity.Date = value; }
        }

        public string ShipName
        {
            get { return _entity.ShipName; }
            set { _entity.ShipName = value; }
        }
        public string ShipNumber
        {
            get { return _entity.ShipNumber; }
            set { _entity.ShipNumber = value; }
        }

        public string PackageName
        {
            get { return _entity.PackageName; }
            set { _entity.PackageName = value; }
        }
        public int? PackageSize
        {
            get { return _entity.PackageSize; }
            set { _entity.PackageSize = value; }
        }

        public BaseLib.CommonProgrammInfo.ProjectName ProjectType
        {
            // The enum is stored as its int value in ProgModuleType. A stored int with no matching
            // member still casts without error.
            get { return (BaseLib.CommonProgrammInfo.ProjectName)_entity.ProgModuleType; }
            set { _entity.ProgModuleType = (int)value; }
        }
        // ***************************

        public byte[] PackageData
        {
            get
            {
                if (_packageData == null)
                {
                    // If the package reference was loaded with the row, its Data is taken without
                    // a query.
                    if (_entity.C_PackageReference.IsLoaded)
                        _packageData = _entity.C_Package.Data;
                    else
                    {
                        // An instance built from an existing row may have no context, so one is
                        // created and kept in _context for later reads.
                        if (_context == null)
                            _context = CreateCurrentContext();

                        // FirstOrDefault yields null when no package has this IdPackage. The cache
                        // then stays null, and the next read queries again.
                        _packageData = (from item in _context.C_Packages
                                       where item.IdPackage == _entity.IdPackage
                                       select item.Data).FirstOrDefault();
                    }
                }

                return _packageData;
            }
            set
            { _packageData = value; }
        }
        #endregion

        /// <summary>
        /// Builds a new unsaved record whose fields are filled through the setters before Add
        /// writes it.
        /// </summary>
        public ImportInfo() : base(EntitySetName) {
            _entity = new C_ImportInfo();
        }

        public ImportInfo(int id) : base(EntitySetName, id)
        { }

        internal ImportInfo(C_ImportInfo entity) : base(EntitySetName, entity)
        { }

        // конструктор создания и инициализации сущности
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            _entity = (from item in _context.C_ImportInfos
                            where item.Id == id
                            select item).First();
        }

        // ********************************************************************************
        // Получение записей из журнала
        public static ObservableCollection<IExImJournal> GetRecords(CommonProgrammInfo.ProjectName project, DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<IExImJournal> result = new ObservableCollection<IExImJournal>();

            using (ExImContext db = CreateCurrentContext())
            {
                // Both date bounds are inclusive, so a record dated exactly dateFrom or dateTo is
                // returned. Rows are wrapped inside the using block, before the context is
                // disposed.
                foreach (C_ImportInfo item in (from item in db.C_ImportInfos
                                               where item.ProgModuleType == (int)project &&
                                                     item.Date >= dateFrom &&
                                                     item.Date <= dateTo
                                               select item))
                    result.Add(new ImportInfo(item));
            }

            return result;
        }

        /// <summary>
        /// Получение записей об импорте с судна или на судно, с указанием конкретного судна и перечня пакетов
        /// Специально для представления перечня отчетов
        /// </summary>
        public static ObservableCollection<ImportInfo> GetRecordsForShip(CommonProgrammInfo.ProjectName project, DateTime dateFrom, DateTime dateTo, UsualEntity.Ship ship)
        {
            ObservableCollection<ImportInfo> result = new ObservableCollection<ImportInfo>();

            using (ExImContext db = CreateCurrentContext())
            {
                // Matches the ship by comparing ship.Number with the stored ShipNumber, in
                // addition to the project and inclusive date range.
                foreach (C_ImportInfo item in (from item in db.C_ImportInfos
                                               where item.ProgModuleType == (int)project &&
                                                     item.ShipNumber == ship.Number &&
                                                     item.Date >= dateFrom &&
                                                     item.Date <= dateTo
                                               select item))
                    result.Add(new ImportInfo(item));
            }

            return result;
        }

        // запись в базу
        public void Add(CommonProgrammInfo.ProjectName project)
        {
            try
            {
                // создаем контекст
                _context = CreateCurrentContext();

                // добавляем пакет
                C_Package package = new C_Package { Data = _packageData };
                _context.C_Packages.AddObject(package);
                _context.SaveChanges();

                // The project passed in overrides any ProjectType set earlier.
                ProjectType = project;
                _entity.IdPackage = package.IdPackage;

                _context.C_ImportInfos.AddObject(_entity);
                _context.SaveChanges();
            }
            catch (Exception exc)
            {
                // The context is dropped on any failure, so the next PackageData read or Add
                // creates a new one. The exception then propagates to the caller.
                _context = null;
                throw exc;
            }
        }
    }
}

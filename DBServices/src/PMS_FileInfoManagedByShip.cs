/*
 * Wraps a server-side file description row (name, extension, size, description and keys) for data
 * binding, and connects it to two change-history records and to the file content object. Each
 * related object is exposed through a getter that builds a wrapper only when the entity's
 * reference is already loaded, then caches it. What is available therefore depends on how the
 * instance was created: GetFileById includes both change-info references, the id constructor
 * includes none, and the parameterless constructor starts a new entity with a fresh content object
 * attached. File bytes are fetched on request through PMS_FileManagedByShip, not together with the
 * description.
 */
using System;
using System.Linq;

using System.Data.Objects;
using System.Data.Objects.SqlClient;
using System.Security.Cryptography;

using System.Transactions;

using DBServices.EDM;
using DBServices.UsualEntity;
using BaseLib.Services;


namespace DBServices
{
    /// <summary>
    /// Информация о файле, который хранится на сервере.
    /// Корректная работа при создании сложного объекта сразу
    /// из образца (entity), которому ChangeInfo должен быть либо создан как с null, либо инициализирован,
    /// в случае Id == 0, конструктором с одним параметром или без параметров.
    /// </summary>
    public class PMS_FileInfoManagedByShip : PMS_IFileInfo, IChangingEntity<pms_FileInfoManagedByShip>, IChangingEntityFileInfo<pms_FileInfoManagedByShip>, PMS.PMS_INotRequiredAcceptByCompany, PMS.PMS_IIsOwnedByShip, PMS.PMS_ICanExportToCompany
    {
        /// <summary>
        /// These are the cached wrappers behind ChangeInfo, ChangeInfoFileData and File. Each stays
        /// null until a getter finds the loaded reference or a setter assigns a value.
        /// </summary>
        private ChangeInfoRecord _ChangeInfo;
        private ChangeInfoRecord _ChangeInfoFileData;
        private PMS_FileManagedByShip _File;

        #region Свойства узла entity (pms_FileInfoManagedByShip)

        internal static string EntitySetName
        {
            get { return "pms_FileInfoManagedByShips"; }
        }

        internal static string EntityName
        {
            get { return "pms_FileInfoManagedByShip"; }
        }

        /// <summary>
        /// Shadows the inherited member with a typed view of _entityObj. The cast throws if
        /// _entityObj holds a different entity type.
        /// </summary>
        new private pms_FileInfoManagedByShip _entity
        {
            get
            {
                return (pms_FileInfoManagedByShip)_entityObj;
            }
            set
            {
                _entityObj = value;
            }
        }

        public override int Id
        {
            get
            {
                return _entity.Id;
            }
            set
            {
                _entity.Id = value;
            }
        }
        /// <summary>
        /// Also notifies FileFullName, so bindings on it refresh when the name changes. The
        /// FileExtension setter does the same.
        /// </summary>
        public override string FileName
        {
            get { return _entity.FileName; }
            set {
                _entity.FileName = value;
                RaisePropertyChanged<string>(() => FileName);
                RaisePropertyChanged<string>(() => FileFullName);
            }
        }
        public override string Description
        {
            get { return _entity.Description; }
            set
            {
                _entity.Description = value;
                RaisePropertyChanged<string>(() => Description);
            }
        }
        public override int? FileSize
        {
            get { return _entity.FileSize; }
            set
            {
                _entity.FileSize = value;
                RaisePropertyChanged<int?>(() => FileSize);
            }
        }
        public override string FileExtension
        {
            get { return _entity.FileExtension; }
            set
            {
                _entity.FileExtension = value;
                RaisePropertyChanged<string>(() => FileExtension);
                RaisePropertyChanged<string>(() => FileFullName);
            }
        }

        public override int IdFile
        {
            get
            {
                return _entity.IdFile;
            }
            set
            {
                _entity.IdFile = value;
                RaisePropertyChanged<int>(() => IdFile);
            }
        }

        public override int IdChangeInfo
        {
            get
            {
                return _entity.IdChangeInfo;
            }
            set
            {
                _entity.IdChangeInfo = value;
                RaisePropertyChanged<int>(() => IdChangeInfo);
            }
        }

        public override int IdChangeInfoFileData
        {
            get
            {
                return _entity.IdChangeInfoFileData;
            }
            set
            {
                _entity.IdChangeInfoFileData = value;
                RaisePropertyChanged<int>(() => IdChangeInfoFileData);
            }
        }

        public override int? IDOuter
        {
            get
            {
                return _entity.IDOuter;
            }
            set
            {
                _entity.IDOuter = value;
                RaisePropertyChanged<int?>(() => IDOuter);
            }
        }

        public int? IdShip
        {
            get
            {
                return _entity.IdShip;
            }
            set
            {
                _entity.IdShip = value;
                RaisePropertyChanged<int?>(() => IdShip);
            }
        }
        #endregion

        #region Связанные объекты

        /// <summary>
        /// Built from C_ChangeInfo only when that reference is loaded. Otherwise null is returned
        /// and nothing is cached, so a later read still succeeds after loading. The setter replaces
        /// only the wrapper and leaves IdChangeInfo unchanged.
        /// </summary>
        public override ChangeInfoRecord ChangeInfo
        {
            get
            {
                if (_ChangeInfo == null && _entity.C_ChangeInfoReference.IsLoaded)
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }

            set
            {
                _ChangeInfo = value;
                RaisePropertyChanged<ChangeInfoRecord>(() => ChangeInfo);
            }
        }

        /// <summary>
        /// Follows the same pattern as ChangeInfo, over the separate change record kept for the
        /// file data.
        /// </summary>
        public override ChangeInfoRecord ChangeInfoFileData
        {
            get
            {
                if (_ChangeInfoFileData == null && _entity.C_ChangeInfoFileDataReference.IsLoaded)
                    _ChangeInfoFileData = new ChangeInfoRecord(_entity.C_ChangeInfoFileData);
                return _ChangeInfoFileData;
            }

            set
            {
                _ChangeInfoFileData = value;
                RaisePropertyChanged<ChangeInfoRecord>(() => ChangeInfoFileData);
            }
        }

        /// <summary>
        /// The content wrapper receives this info as its owner. Any value that is not a
        /// PMS_FileManagedByShip is stored as null.
        /// </summary>
        public override PMS_IFileContent File
        {
            get
            {
                if (_File == null && _entity.pms_FileManagedByShipReference.IsLoaded)
                    _File = new PMS_FileManagedByShip(_entity.pms_FileManagedByShip, this);
                return _File;
            }

            set
            {
                _File = value as PMS_FileManagedByShip;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("File"));
            }
        }
        #endregion

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.FileManagedByShip; }
        }

        #region Конструкторы

        /// <summary>
        /// A new unsaved info gets its entity first and then a content object tied to it. Assigning
        /// File here raises a File change notification during construction.
        /// </summary>
        public PMS_FileInfoManagedByShip()
            : base(EntitySetName)
        {
            _entity = new pms_FileInfoManagedByShip();
            File = new PMS_FileManagedByShip(this);
        }

        public PMS_FileInfoManagedByShip(int id) : base(EntitySetName, id) { }

        internal PMS_FileInfoManagedByShip(pms_FileInfoManagedByShip entity)
            : base(EntitySetName, entity) { }

        internal PMS_FileInfoManagedByShip(pms_FileInfoManagedByShip entity, MainContext context)
            : base(EntitySetName, entity, context) { }

        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // There is no Include here, so on such an instance ChangeInfo, ChangeInfoFileData and
            // File return null unless their references report loaded. Single throws when the id
            // matches no row.
            _entity = _context.pms_FileInfoManagedByShips.Single(item => item.Id == id);
        }

        /// <summary>
        /// Returns a blank new instance. Because of the as cast, a T that this type cannot be
        /// converted to yields null.
        /// </summary>
        public override T SelfConstructor<T>()
        {
            return new PMS_FileInfoManagedByShip() as T;
        }

        protected internal override PMS_IFileContent createAttachedFileContent()
        {
            return new PMS_FileManagedByShip(this);
        }

        /// <summary>
        /// Returns a separate instance read again by Id rather than refreshing this one. Unsaved
        /// edits on this object are not carried over.
        /// </summary>
        override public PMS_IFileInfo ReloadFile()
        {
            return new PMS_FileInfoManagedByShip(Id);
        }

        #endregion

        /// <summary>
        /// Получает информацию о файле по идентификатору
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static PMS_FileInfoManagedByShip GetFileById(int id)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Both change-info references are included, so the ChangeInfo and
                // ChangeInfoFileData getters find them loaded. SingleOrDefault gives null for an
                // unknown id and throws if several rows share it.
                var item = context.pms_FileInfoManagedByShips.Include(ChangeInfoRecord.EntityName).Include(ChangeInfoRecord.EntityName_FileData).SingleOrDefault(it => it.Id == id);
                if (item != null)
                    return new PMS_FileInfoManagedByShip(item);

                return null;
            }
        }

        /// <summary>
        /// Fills the inherited FileData by passing this whole info to the content class. The static
        /// overload below needs only the id.
        /// </summary>
        public override void LoadFileData()
        {
            FileData = PMS_FileManagedByShip.GetFileData(this);
        }

        /// <summary>
        /// Получает данные файла по id
        /// </summary>
        /// <param name="idFileInfo"></param>
        /// <returns></returns>
        public static byte[] GetFileData(int idFileInfo)
        {
            return PMS_FileManagedByShip.GetFileData(idFileInfo);
        }
    }
}

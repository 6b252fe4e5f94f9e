/*
 * Reference record that links a spare on a ship to a library file through a ship file link,
 * optionally tied to a spare library file that serves as its template. It maps the abstract
 * properties of PMS_Entity_File onto the pms_Spare_File entity and wraps navigation references
 * lazily, only when they are already loaded. Static queries return wrappers that are either bound
 * to a caller's context or detached from a temporary context that is disposed before returning.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    public class PMS_Spare_File : PMS_Entity_File, IChangingEntity<EDM.pms_Spare_File>, IChangingLogRecord<EDM.pms_Spare_File>, IChangingEntity
    {
        /// <summary>
        /// Cached wrappers for navigation entities. Each is built on first read from a loaded
        /// reference and then reused until a setter replaces it.
        /// </summary>
        private ChangeInfoRecord _ChangeInfo;
        private PMS_FileLibInfo _File;
        private PMS_FileInfo_Ship _FileInfo_Ship;
        private PMS_Spare_Ship _Spare;
        private PMS_SpareLib_File _SpareLib_File;

        internal static string EntitySetName
        {
            get { return "pms_Spare_Files"; }
        }

        internal static string EntityName
        {
            get { return "pms_Spare_File"; }
        }

        /// <summary>
        /// Typed view of the base entity object; all column properties below read and write through
        /// it.
        /// </summary>
        private EDM.pms_Spare_File _entity
        {
            get { return (EDM.pms_Spare_File)_entityObj; }
            set { _entityObj = value; }
        }

        #region Properties

        public override int Id
        {
            get { return _entity.Id; }
            set { _entity.Id = value; }
        }

        /// <summary>
        /// IdFileOwner maps to the spare's id column.
        /// </summary>
        public override int IdFileOwner
        {
            get { return _entity.IdSpare; }
            set
            {
                _entity.IdSpare = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("IdFileOwner"));
            }
        }

        public override int IdShipFileInfo
        {
            get { return _entity.IdShipFileInfo; }
            set
            {
                _entity.IdShipFileInfo = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("IdShipFileInfo"));
            }
        }

        public override int? IdTEntity_File
        {
            get { return _entity.IdTSpare_File; }
            set
            {
                // A null value is written to the template column as 0.
                _entity.IdTSpare_File = value.HasValue ? value.Value : 0;
                base.OnPropertyChanged(new PropertyChangedEventArgs("IdTEntity_File"));
            }
        }

        public override int? IDOuter
        {
            get { return _entity.IDOuter; }
            set
            {
                _entity.IDOuter = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("IDOuter"));
            }
        }

        public override int IdChangeInfo
        {
            get { return _entity.IdChangeInfo; }
            set
            {
                _entity.IdChangeInfo = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("IdChangeInfo"));
            }
        }

        public override PMS_FileInfo_Ship FileInfo_Ship
        {
            get
            {
                // The getter builds the wrapper only if the reference was loaded, for example by
                // createContextAndEntity; otherwise it returns null and never triggers a load. The
                // setter changes the cached wrapper, not the entity's reference.
                if (_FileInfo_Ship == null && _entity.pms_FileInfo_ShipReference.IsLoaded)
                    _FileInfo_Ship = new PMS_FileInfo_Ship(_entity.pms_FileInfo_Ship);
                return _FileInfo_Ship;
            }
            set
            {
                _FileInfo_Ship = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("FileInfo_Ship"));
            }
        }

        public PMS_Spare_Ship Spare
        {
            get
            {
                if (_Spare == null && _entity.pms_Spare_ShipReference.IsLoaded)
                    _Spare = new PMS_Spare_Ship(_entity.pms_Spare_Ship);
                return _Spare;
            }
            set
            {
                _Spare = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("Spare"));
            }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Spare_File; }
        }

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
                base.OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfo"));
            }
        }

        public override PMS_FileLibInfo File
        {
            get
            {
                // File is reached through the ship link, so both the link and its library file
                // reference must be loaded; otherwise the result is null.
                if (_File == null && _entity.pms_FileInfo_ShipReference.IsLoaded && _entity.pms_FileInfo_Ship.pms_FileLibInfoReference.IsLoaded)
                    _File = new PMS_FileLibInfo(_entity.pms_FileInfo_Ship.pms_FileLibInfo);
                return _File;
            }
            set
            {
                _File = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("File"));
            }
        }

        public PMS_SpareLib_File SpareLib_File
        {
            get
            {
                if (_SpareLib_File == null && _entity.pms_SpareLib_FileReference.IsLoaded)
                    _SpareLib_File = new PMS_SpareLib_File(_entity.pms_SpareLib_File);
                return _SpareLib_File;
            }
            set
            {
                _SpareLib_File = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("SpareLib_File"));
            }
        }

        #endregion Properties

        #region Ctors
        public PMS_Spare_File()
            : base(EntitySetName)
        {
            this._entity = new EDM.pms_Spare_File();
        }
        public PMS_Spare_File(int id)
            : base(EntitySetName, id)
        {
        }
        internal PMS_Spare_File(EDM.pms_Spare_File entity)
            : base(EntitySetName, entity)
        {
        }
        internal PMS_Spare_File(EDM.pms_Spare_File entity, EDM.MainContext context)
            : base(EntitySetName, entity, context)
        {
        }
        #endregion Ctors

        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // Eager-loads the change info and the path from link to library file, together with
            // that file's change info records, so File and FileInfo_Ship are available after
            // loading by id. First throws if no row has the id.
            _entity = _context.pms_Spare_Files.Include(ChangeInfoRecord.EntityName)
                .Include(PMS_FileInfo_Ship.EntityName + "." + PMS_FileLibInfo.EntityName + "." + ChangeInfoRecord.EntityName)
                .Include(PMS_FileInfo_Ship.EntityName + "." + PMS_FileLibInfo.EntityName + "." + ChangeInfoRecord.EntityName_FileData)
                .Where(item => item.Id == id).First();
        }

        public override T SelfConstructor<T>()
        {
            return new PMS_Spare_File() as T;
        }
        
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            // When a spare library file is attached, it is stored first and its id becomes
            // IdTEntity_File, so this record is saved already linked to it as its template.
            if (this.SpareLib_File != null)
            {
                this.SpareLib_File.AddInTransact(ref listUsedContext);
                this.IdTEntity_File = this.SpareLib_File.Id;
            }
            base.AddInTransact(ref listUsedContext);
        }

        internal override void DeleteWithRelatedEntitiesInTransact(ref List<UsedContext> listUsedContext)
        {
            // Requires IdTEntity_File to have a value; Value throws InvalidOperationException when
            // it is null. Only the linked spare library file is deleted here.
            var tRefFile = new PMS_SpareLib_File(this.IdTEntity_File.Value);
            tRefFile.DeleteInTransact(ref listUsedContext);
        }
        
        /// <summary>
        /// With a caller context, the wrappers stay bound to it and it is left open. Otherwise a
        /// temporary context is used and disposed after the loop has read every row. Only the
        /// change info is included, so the file and link references are not eager-loaded here.
        /// </summary>
        public static List<PMS_Spare_File> GetAllForSpare(PMS_Spare_Ship spare, DBServices.EDM.MainContext context = null)
        {
            var context_ = context;
            if (context == null)
                context_ = MainEntity.CreateCurrentContext();

            var result = new List<PMS_Spare_File>();

            var items = context_.pms_Spare_Files.Include(ChangeInfoRecord.EntityName)
                .Where(item => item.IdSpare == spare.Id);

            foreach (var entity in items)
            {
                var item = context != null ? new PMS_Spare_File(entity, context_) : new PMS_Spare_File(entity);
                result.Add(item);
            }

            if (context == null)
                context_.Dispose();

            return result;
        }

        public static List<PMS_Spare_File> GetAllForFile(PMS_FileInfo_Ship file)
        {
            // Rows are read inside the using block, so the detached wrappers are complete before
            // the context is disposed. No navigation is included.
            using (var context = MainEntity.CreateCurrentContext())
            {
                List<PMS_Spare_File> result = new List<PMS_Spare_File>();
                var items = context.pms_Spare_Files
                        .Where(item => item.IdShipFileInfo == file.Id);
                foreach (var entity in items)
                    result.Add(new PMS_Spare_File(entity));
                return result;
            }
        }

        /// <summary>
        /// Возвращает обыкновенные файлы, которые ссылаются на указанный шаблон
        /// </summary>
        public static List<PMS_Spare_File> GetRefFilesUsedThisTRefFile(PMS_SpareLib_File tRefFile, Boolean inCommonContext)
        {
            var result = new List<PMS_Spare_File>();
            var context = MainEntity.CreateCurrentContext();

            var items = context.pms_Spare_Files
                .Include(PMS_Spare_Ship.EntityName).Include(ChangeInfoRecord.EntityName)
                .Where(item => item.IdTSpare_File == tRefFile.Id);

            foreach (var entity in items)
            {
                var item = inCommonContext ? new PMS_Spare_File(entity, context) : new PMS_Spare_File(entity);
                item.Owner = new PMS_Spare_Ship(entity.pms_Spare_Ship);
                result.Add(item);
            }

            if (!inCommonContext)
                context.Dispose();
            return result;
        }

        public static Boolean IsExistRefFilesUsedThisTRefFile(PMS_SpareLib_File tRefFile)
        {
            using (var context = MainEntity.CreateCurrentContext())
            {
                var items = context.pms_Spare_Files
                    .Where(item => item.IdTSpare_File == tRefFile.Id);

                // Any runs an existence check, so no rows are loaded.
                return items.Any();
            }
        }
    }
}

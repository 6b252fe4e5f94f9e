/*
 * Wraps an entity that describes a stored file (name, extension, description, size and links to
 * its data and change records), and keeps the raw bytes in memory apart from that entity. Each
 * data property reads from and writes to the entity through _entity and raises change
 * notifications. The combined-name and status properties are derived from those values. Adding,
 * deleting and saving are extended so that the separate file-data record and its change-info
 * record go through the same context or transaction list as the descriptive entity. Derived
 * classes decide how file data records are built and how bytes are loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.Objects.DataClasses;
using BaseLib;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices
{
    #region IFileInfo
    /// <summary>
    /// TEntity is the descriptive record, which also carries the file and change-info ids;
    /// IC_FileDataEntity is the separate record that holds the bytes.
    /// </summary>
    public abstract class ChangingEntityFileInfo<IC_FileInfoEntity, IC_FileDataEntity> : 
        ChangingEntity<IC_FileInfoEntity>, 
        IChangingEntityFileInfo<IC_FileInfoEntity>
        where IC_FileInfoEntity : EntityObject, IC_FileInfoWithChangeInfoAndIDOuter, IC_FileInfo
        where IC_FileDataEntity : EntityObject, IC_FileData
    {
        #region Data properties
        public string FileName
        {
            get
            {
                var e = _entity;
                return e.FileName;
            }
            // Changing the name also changes FileFullName, so listeners are told about both.
            set
            {
                var e = _entity;
                e.FileName = value;
                RaisePropertyChanged(() => FileName);
                RaisePropertyChanged(() => FileFullName);
            }
        }

        public string Description
        {
            get
            {
                var e = _entity;
                return e.Description;
            }
            set
            {
                var e = _entity;
                e.Description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        public int? FileSize
        {
            get
            {
                var e = _entity;
                return e.FileSize;
            }
            set
            {
                var e = _entity;
                e.FileSize = value;
                RaisePropertyChanged(() => FileSize);
            }
        }

        public string FileExtension
        {
            get
            {
                var e = _entity;
                return e.FileExtension;
            }
            // FileFullName depends on the extension too, so both notifications are raised.
            set
            {
                var e = _entity;
                e.FileExtension = value;
                RaisePropertyChanged(() => FileExtension);
                RaisePropertyChanged(() => FileFullName);
            }
        }

        public int IdFile
        {
            get
            {
                var e = _entity;
                return e.IdFile;
            }
            set
            {
                var e = _entity;
                e.IdFile = value;
                RaisePropertyChanged(() => IdFile);
            }
        }

        public int IdChangeInfoFileData
        {
            get
            {
                var e = _entity;
                return e.IdChangeInfoFileData;
            }
            set
            {
                var e = _entity;
                e.IdChangeInfoFileData = value;
                RaisePropertyChanged(() => IdChangeInfoFileData);
            }
        }
        #endregion

        #region Additional properties
        /// <summary>
        /// Name and extension are joined with no separator, so "report" and ".pdf" give
        /// "report.pdf".
        /// </summary>
        public string FileFullName
        {
            get
            {
                return string.Format("{0}{1}", FileName, FileExtension);
            }
        }
        /// <summary>
        /// Reports true once a size has been stored on the entity, whether or not the bytes are in
        /// memory.
        /// </summary>
        public bool IsFileDataUploaded
        {
            get
            {
                return FileSize.HasValue;
            }
        }

        /// <summary>
        /// True only when bytes are held in memory in FileData; a stored size alone does not count.
        /// </summary>
        public bool IsFileDateLoaded
        {
            get
            {
                return FileData != null;
            }
        }

        private ChangeInfoRecord _ChangeInfoFileData;
        public ChangeInfoRecord ChangeInfoFileData
        {
            get
            {
                // Change info is built lazily from the navigation when the entity has it (an Id-only
                // copy has none). An id of 0 means there is none, so null is returned.
                if (_ChangeInfoFileData == null && IdChangeInfoFileData != 0)
                {
                    var e = _entity;
                    if (e.C_ChangeInfoFileData != null)
                        _ChangeInfoFileData = new ChangeInfoRecord(e.C_ChangeInfoFileData);
                }
                return _ChangeInfoFileData;
            }
            set
            {
                _ChangeInfoFileData = value;
                RaisePropertyChanged(() => ChangeInfoFileData);
            }
        }

        /// <summary>
        /// Derived classes fill FileData from the stored data record.
        /// </summary>
        public abstract void LoadFileData();

        /// <summary>
        /// In-memory bytes; only the save and add paths below push them into a data record.
        /// </summary>
        public byte[] FileData { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// A new instance builds a fresh entity through reflection, so IC_FileInfoEntity must have
        /// a public parameterless constructor.
        /// </summary>
        protected ChangingEntityFileInfo(string EntitySetName)
            : base(EntitySetName)
        {
            _entity = (typeof(IC_FileInfoEntity)).GetConstructor(new Type[] { }).Invoke(new object[] { }) as IC_FileInfoEntity;
        }
        protected ChangingEntityFileInfo(string EntitySetName, int id)
            : base(EntitySetName, id) { }
        protected ChangingEntityFileInfo(string EntitySetName, IC_FileInfoEntity entity) :
            base(EntitySetName, entity) { }
        protected ChangingEntityFileInfo(string EntitySetName, IC_FileInfoEntity entity, MainContext context) :
            base(EntitySetName, entity, context) { }
        #endregion

        /// <summary>
        /// The Id-only copy also points at the same file data and its change info, so a delete
        /// through it removes them too.
        /// </summary>
        internal override Entity<MainContext> CreateSelfImitator()
        {
            var imitator = base.CreateSelfImitator() as ChangingEntityFileInfo<IC_FileInfoEntity, IC_FileDataEntity>;
            // Without these ids the copy could not reach the data and change records when it is
            // deleted.
            imitator.IdFile = IdFile;
            imitator.IdChangeInfoFileData = IdChangeInfoFileData;
            return imitator;
        }

        /// <summary>
        /// Builds a data-record wrapper for new bytes (used when adding) or for an existing record
        /// id (used when deleting or saving).
        /// </summary>
        protected internal abstract FileData<IC_FileDataEntity> createFileData(byte[] data);
        protected internal abstract FileData<IC_FileDataEntity> createFileData(int id);

        /// <summary>
        /// Typed view of the base's untyped entity object; the setter stores any value, and the
        /// getter's cast throws if the stored object is of another type.
        /// </summary>
        protected internal IC_FileInfoEntity _entity
        {
            get
            {
                return (IC_FileInfoEntity)_entityObj;
            }
            set
            {
                _entityObj = value;
            }
        }
        
        /// <summary>
        /// The file data is added first so that its generated Id can be stored in IdFile before
        /// this entity is added. The same holds for the file-data change record and
        /// IdChangeInfoFileData. The base add therefore runs last, after both foreign ids are set.
        /// </summary>
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            var fileData = createFileData(FileData);
            fileData.AddInTransact(ref listUsedContext);

            IdFile = fileData.Id;

            // A new file gets a fresh change record; an existing one in ChangeInfoFileData is
            // reused.
            if (ChangeInfoFileData == null)
                ChangeInfoFileData = ChangingEntityManager.CreateChangeInfoForEntity(this);
            
            ChangeInfoFileData.AddInTransact(ref listUsedContext);
            IdChangeInfoFileData = ChangeInfoFileData.Id;

            base.AddInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Picks a context: the given one, then the entity's current one, and then a newly created
        /// one. All three deletes below share that context.
        /// </summary>
        internal override void CheckForDelete(MainContext context = null)
        {
            if(context == null)
                context = _currentContext;
            if(context == null)
                context = MainEntity.CreateCurrentContext();

            // An id-only change record is enough to remove the stored one when none is loaded.
            if(ChangeInfoFileData == null)
                ChangeInfoFileData = ChangingEntityManager.CreateChangeInfoImitator(IdChangeInfoFileData);
            
            ChangeInfoFileData.CheckForDelete(context);

            base.CheckForDelete(context);

            // The data record is rebuilt from IdFile alone, so the bytes need not be loaded to
            // delete it.
            var fileData = createFileData(IdFile);
            fileData.CheckForDelete(context);
        }

        /// <summary>
        /// Does nothing unless bytes are in memory. When they are, the existing data record (found
        /// by IdFile) is attached to the current context and given the new bytes, and its change
        /// record is attached and updated. Callers must run this before the entity's own save so
        /// that these records are saved in the same context.
        /// </summary>
        internal void PrepareFileDataBeforSaving()
        {
            if (FileData != null)
            {
                var fileData = createFileData(IdFile);
                fileData.AttachEntityToNewContext(_currentContext);
                fileData.Data = FileData;
                
                if(ChangeInfoFileData == null)
                    ChangeInfoFileData = ChangingEntityManager.CreateChangeInfoImitator(IdChangeInfoFileData);

                if (ChangeInfoFileData != null)
                {
                    ChangeInfoFileData.AttachEntityToNewContext(_currentContext);
                    ChangingEntityManager.UpdateChangeInfo(ChangeInfoFileData);
                }
            }
        }

        /// <summary>
        /// Writes the file data and change info into the current context before the base save runs.
        /// </summary>
        public override bool Save()
        {
            PrepareFileDataBeforSaving();
            
            return base.Save();
        }

        /// <summary>
        /// The import path runs the same preparation and then saves through the shared transaction
        /// list instead of saving on its own.
        /// </summary>
        public void SaveByImportInTransact(ref List<UsedContext> listUsedContext)
        {
            PrepareFileDataBeforSaving();

            SaveInTransact(ref listUsedContext);
        }
    }
    #endregion
}

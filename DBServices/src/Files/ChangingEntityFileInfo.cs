/*
 * Base class for change-tracked file-info entities. Each one keeps its bytes in a separate
 * file-data record, with a separate change-info record for that data. Property setters write
 * straight to the wrapped entity and raise change notifications, including for the derived
 * FileFullName. Adding stores the file data and its change info first, then the info entity
 * itself. Saving copies in-memory FileData into the file-data record and updates its change info
 * unless the save comes from an import. Subclasses decide how file-data objects are created and
 * how bytes are loaded.
 */
using System.Collections.Generic;

using BaseLib;

using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.Files
{
    public abstract class ChangingEntityFileInfo<IC_FileInfoEntity, IC_FileDataEntity> : ChangingEntity<IC_FileInfoEntity>, IChangingEntityFileInfo<IC_FileInfoEntity>
                                                                                                                where IC_FileInfoEntity : class, IC_FileInfoWithChangeInfoAndIDOuter, IC_FileInfo, new()
                                                                                                                where IC_FileDataEntity : class, IC_FileData, new()
    {
        #region PROPERTIES
        /// <summary>
        /// Also notifies FileFullName, because that value is built from FileName; FileExtension
        /// does the same.
        /// </summary>
        public string FileName { get { return _entity.FileName; } set { _entity.FileName = value; RaisePropertyChanged(() => this.FileName); RaisePropertyChanged(() => this.FileFullName); } }
        public string Description { get { return _entity.Description; } set { _entity.Description = value; RaisePropertyChanged(() => this.Description); } }
        public int? FileSize { get { return _entity.FileSize; } set { _entity.FileSize = value; RaisePropertyChanged(() => this.FileSize); } }
        public string FileExtension { get { return _entity.FileExtension; } set { _entity.FileExtension = value; RaisePropertyChanged(() => this.FileExtension); RaisePropertyChanged(() => this.FileFullName); } }
        public int IdFile { get { return _entity.IdFile; } set { _entity.IdFile = value; RaisePropertyChanged(() => this.IdFile); } }
        public int IdChangeInfoFileData { get { return _entity.IdChangeInfoFileData; } set { _entity.IdChangeInfoFileData = value; RaisePropertyChanged(() => this.IdChangeInfoFileData); } }

        /// <summary>
        /// Plain concatenation: FileName "report" and FileExtension ".pdf" give "report.pdf". A
        /// null part is formatted as empty.
        /// </summary>
        public string FileFullName { get { return string.Format("{0}{1}", FileName, FileExtension); } }
        /// <summary>
        /// Checks that a size is recorded on the entity, while IsFileDateLoaded checks that bytes
        /// are held in memory. One can be true without the other.
        /// </summary>
        public bool IsFileDataUploaded { get { return FileSize != null; } }
        public bool IsFileDateLoaded { get { return FileData != null; } }

        private ChangeInfoRecord _ChangeInfoFileData;
        public ChangeInfoRecord ChangeInfoFileData
        {
            get
            {
                // Built lazily, and only when an id is set and the navigation record is loaded.
                // Otherwise it stays null, and the methods below create an imitator or a new
                // record instead.
                if (_ChangeInfoFileData == null && IdChangeInfoFileData != 0 && _entity.C_ChangeInfoFileData != null)
                    _ChangeInfoFileData = new ChangeInfoRecord(_entity.C_ChangeInfoFileData);
                return _ChangeInfoFileData;
            }
            set
            {
                _ChangeInfoFileData = value;
                RaisePropertyChanged(() => this.ChangeInfoFileData);
            }
        }

        public abstract void LoadFileData();
        public byte[] FileData { get; set; }
        public abstract byte[] GetFileData();
        #endregion //PROPERTIES
        #region CONSTRUCTORS
        protected ChangingEntityFileInfo() : base() { }
        protected ChangingEntityFileInfo(int id) : base(id) { }
        protected ChangingEntityFileInfo(IC_FileInfoEntity entity) : base(entity) { }
        protected ChangingEntityFileInfo(IC_FileInfoEntity entity, MainContext context) : base(entity, context) { }
        #endregion

        #region making copy
        /// <summary>
        /// When not all simple properties are copied, the two file-related ids are still copied, so
        /// the copy points at the same file data and change info.
        /// </summary>
        internal override Entity<MainContext, IC_FileInfoEntity> CreateSelfImitator(bool copyAllSimpleProperties = false)
        {
            var retval = base.CreateSelfImitator(copyAllSimpleProperties) as ChangingEntityFileInfo<IC_FileInfoEntity, IC_FileDataEntity>;
            if (!copyAllSimpleProperties)
            {
                retval.IdChangeInfoFileData = this.IdChangeInfoFileData;
                retval.IdFile = this.IdFile;
            }
            return retval;
        }
        #endregion

        #region saving
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            // The file data and its change info are added before the base entity, so their ids can
            // be stored in IdFile and IdChangeInfoFileData first.
            FileData<IC_FileDataEntity> fileData = createFileData(this.FileData);
            fileData.AddInTransact(ref listUsedContext);
            this.IdFile = fileData.Id;

            if (this.ChangeInfoFileData == null)
                this.ChangeInfoFileData = ChangingEntityManager.CreateChangeInfoForEntity(this);
            this.ChangeInfoFileData.AddInTransact(ref listUsedContext);
            this.IdChangeInfoFileData = this.ChangeInfoFileData.Id;
            base.AddInTransact(ref listUsedContext);
        }

        protected internal abstract FileData<IC_FileDataEntity> createFileData(byte[] data);
        protected internal abstract FileData<IC_FileDataEntity> createFileData(int id);

        /// <summary>
        /// Uses the given context if there is one, then the entity's current context, then a newly
        /// created one.
        /// </summary>
        internal override void CheckForDelete(MainContext context = null)
        {
            if (context == null)
                context = this._currentContext;
            if (context == null)
                context = MainContext.CreateCurrentContext();

            // An imitator built from IdChangeInfoFileData is used when no change-info record is
            // cached, so the check can still run.
            if (this.ChangeInfoFileData == null)
                this.ChangeInfoFileData = ChangingEntityManager.CreateChangeInfoImitator(IdChangeInfoFileData);

            this.ChangeInfoFileData.CheckForDelete(context);
            base.CheckForDelete(context);

            // The file-data record is checked last, after the change info and the entity itself.
            FileData<IC_FileDataEntity> fileDataImitator = createFileData(IdFile);
            fileDataImitator.CheckForDelete(context);
        }

        /// <summary>
        /// Does nothing when FileData is null. Saving without loaded bytes therefore leaves the
        /// stored file data and its change info as they are.
        /// </summary>
        internal void PrepareFileDataBeforSaving(bool changeChangeInfo = true)
        {
            if (this.FileData != null)
            {
                FileData<IC_FileDataEntity> fileData = createFileData(this.IdFile);
                // Attaches the file-data object to the same _currentContext the entity uses, then
                // assigns the new bytes.
                fileData.AttachEntityToNewContext(_currentContext, true);
                fileData.Data = this.FileData;

                if (this.ChangeInfoFileData == null)
                    this.ChangeInfoFileData = ChangingEntityManager.CreateChangeInfoImitator(IdChangeInfoFileData);
                // SaveByImportInTransact passes false, so on that path the change info is neither
                // attached nor updated.
                if (this.ChangeInfoFileData != null && changeChangeInfo)
                {
                    this.ChangeInfoFileData.AttachEntityToNewContext(_currentContext, true);
                    ChangingEntityManager.UpdateChangeInfo(this.ChangeInfoFileData);
                }
            }
        }
        
        public override bool Save()
        {
            PrepareFileDataBeforSaving();
            return base.Save();
        }
        
        public void SaveByImportInTransact(ref List<UsedContext> listUsedContext)
        {
            this.PrepareFileDataBeforSaving(false);
            this.SaveInTransact(ref listUsedContext);
        }
        #endregion //saving

        #region file data stuff
        /// <summary>
        /// Creates the change-info record from IdChangeInfoFileData in the current context when
        /// none is cached. User details are loaded only if they are not already loaded.
        /// </summary>
        public void LoadChangeInfoFileDataWithUsers()
        {
            if (ChangeInfoFileData == null)
                ChangeInfoFileData = new ChangeInfoRecord(IdChangeInfoFileData, _currentContext);
            if (!ChangeInfoFileData.IsFullUserInfoLoaded)
                ChangeInfoFileData.LoadUsers();
        }
        #endregion //file data stuff
    }
}

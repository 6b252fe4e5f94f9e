/*
 * Wraps a pms_FileInfo_Ship record that ties a library file (PMS_FileLibInfo) to a ship. It
 * exposes the file's attributes through pass-through properties and builds the file and
 * change-info wrappers lazily from references that are already loaded. Adding, saving and deleting
 * use transactional methods that append the contexts they touch to a shared UsedContext list.
 * Deletion first removes the object, job, spare and spare-library link records, then marks this
 * record and its file for removal in one context. Static loaders query by file, ship or id,
 * optionally filtered by confirmation state or by having no links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using DBServices.UsualEntity;
using DBServices.EDM;
using DBServices;

namespace DBServices.PMS
{
    public class PMS_FileInfo_Ship : PMS_ChangingEntity<pms_FileInfo_Ship>,
                                     IChangingEntityFileInfo<pms_FileInfo_Ship>,
                                     PMS_IIsOwnedByShip
    {
        #region "Fields"
        private ChangeInfoRecord _ChangeInfo;
        /// <summary>
        /// Cache behind the File property; filled only when the underlying reference is loaded or a
        /// value is assigned.
        /// </summary>
        private PMS_FileLibInfo _File;
        /// <summary>
        /// Change info for the file data itself, separate from the record's main change info that
        /// loaders include through ChangeInfoRecord.EntityName.
        /// </summary>
        private ChangeInfoRecord _ChangeInfoFileData;

        #endregion

        #region "Helper"
        /// <summary>
        /// Passed to every base constructor as the name of the entity set.
        /// </summary>
        internal static string EntitySetName { get { return "pms_FileInfo_Ships"; } }
        internal static string EntityName { get { return "pms_FileInfo_Ship"; } }
        #endregion

        #region "Properties"
        public int IdFileInfo
        {
            get { return this._entity.IdFileInfo; }
            set { this._entity.IdFileInfo = value; this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdFileInfo")); }
        }
        public int? IdShip
        {
            get { return this._entity.IdShip; }
            set { this._entity.IdShip = value; this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdShip")); }
        }
        public int IdChangeInfoFileData
        {
            get { return this._entity.IdChangeInfoFileData; }
            set { this._entity.IdChangeInfoFileData = value; this.RaisePropertyChanged(() => this.IdChangeInfoFileData); }
        }

        #region "File-properties"
        /// <summary>
        /// Each file accessor delegates to File. When File is null, getters return null, 0 or false
        /// and setters silently drop the value.
        /// </summary>
        public string FileName
        {
            get { return this.File != null ? this.File.FileName : null; }
            set { if (this.File == null) return; this.File.FileName = value; }
        }
        public string Description
        {
            get { return this.File != null ? this.File.Description : null; }
            set { if (this.File == null) return; this.File.Description = value; }
        }
        public int? FileSize
        {
            get { return this.File != null ? this.File.FileSize : (int?)null; }
            set { if (this.File == null) return; this.File.FileSize = value; }
        }
        public string FileExtension
        {
            get { return this.File != null ? this.File.FileExtension : null; }
            set { if (this.File == null) return; this.File.FileExtension = value; }
        }
        public int IdFile
        {
            get { return this.File != null ? this.File.IdFile : 0; }
            set { if (this.File == null) return; this.File.IdFile = value; }
        }
        public byte[] FileData
        {
            get { return this.File != null ? this.File.FileData : null; }
            set { if (this.File == null) return; this.File.FileData = value; }
        }
        public string FileFullName
        {
            get { return this.File != null ? this.File.FileFullName : null; }
        }
        public bool IsFileDataUploaded
        {
            get { return this.File != null ? this.File.IsFileDataUploaded : false; }
        }
        public bool IsFileDateLoaded
        {
            get { return this.File != null ? this.File.IsFileDataUploaded : false; }
        }

        #endregion

        /// <summary>
        /// The getter builds the wrapper only when nothing is cached and the EF reference is
        /// already loaded; it never triggers a load itself, so it keeps returning null until one
        /// happens. The wrapper shares the current context when there is one, otherwise it is
        /// detached.
        /// </summary>
        public PMS_FileLibInfo File
        {
            get
            {
                if (this._File == null && this._entity.pms_FileLibInfoReference.IsLoaded)
                    this._File = this._currentContext != null ? new PMS_FileLibInfo(this._entity.pms_FileLibInfo, this._currentContext) : new PMS_FileLibInfo(this._entity.pms_FileLibInfo);
                return this._File;
            }
            set
            {
                this._File = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("File"));
            }

        }
        /// <summary>
        /// Same lazy pattern as File, built from C_ChangeInfoFileData only when that reference is
        /// loaded; this wrapper is not bound to a context.
        /// </summary>
        public ChangeInfoRecord ChangeInfoFileData
        {
            get
            {
                if (this._ChangeInfoFileData == null && this._entity.C_ChangeInfoFileDataReference.IsLoaded)
                    this._ChangeInfoFileData = new ChangeInfoRecord(this._entity.C_ChangeInfoFileData);
                return this._ChangeInfoFileData;
            }
            set
            {
                this._ChangeInfoFileData = value;
                this.RaisePropertyChanged(() => this.ChangeInfoFileData);
            }
        }

        /// <summary>
        /// Plain auto-properties; nothing in this class fills them.
        /// </summary>
        public List<PMS_Object_File> ObjectFileList { get; set; }
        public List<PMS_Job_File> JobFileList { get; set; }
        public List<PMS_Spare_File> SpareFileList { get; set; }


        #endregion

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.FileInfo_Ship; } }


        #region "Constructors"
        /// <summary>
        /// Creates an unsaved record with a blank entity.
        /// </summary>
        public PMS_FileInfo_Ship()
            : base(EntitySetName)
        {
            this._entity = new pms_FileInfo_Ship();
        }
        public PMS_FileInfo_Ship(int id)
            : base(EntitySetName, id)
        {   
        }
       
        /// <summary>
        /// Wraps an already loaded entity without a context; the overload below binds it to the
        /// given context.
        /// </summary>
        internal PMS_FileInfo_Ship(pms_FileInfo_Ship entity)
            : base(EntitySetName, entity)
        {
        }
        internal PMS_FileInfo_Ship(pms_FileInfo_Ship entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        /// <summary>
        /// Opens a context kept in _context and loads the record together with its change info.
        /// First throws InvalidOperationException when no record has the id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            this._context = MainEntity.CreateCurrentContext();
            this._entity = this._context.pms_FileInfo_Ships
                .Include(ChangeInfoRecord.EntityName)
                .Where(item => item.Id == id).First();
        }

        /// <summary>
        /// The as cast yields null when T is not compatible with PMS_FileInfo_Ship.
        /// </summary>
        public override T SelfConstructor<T>()
        {
            return new PMS_FileInfo_Ship() as T;
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Saves the link record first, then its file, both registered in the same list. File must
        /// be non-null here, or a NullReferenceException occurs.
        /// </summary>
        public void SaveByImportInTransact(ref List<UsedContext> listUsedContext)
        {
            this.SaveInTransact(ref listUsedContext);
            this.File.SaveInTransact(ref listUsedContext);
        }

        

        /// <summary>
        /// The file-data change info is added first so that its Id can be copied into
        /// IdChangeInfoFileData before the base add writes this record. In the reverse order the
        /// record would carry the old id.
        /// </summary>
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            if (this.ChangeInfoFileData != null)
            {
                this.ChangeInfoFileData.AddInTransact(ref listUsedContext);
                this.IdChangeInfoFileData = this.ChangeInfoFileData.Id;
            }
            base.AddInTransact(ref listUsedContext);
        }
        /// <summary>
        /// Falls back to this record's own context. When the file-data change info is not loaded,
        /// an imitator is built from the stored id so it can still be checked for delete.
        /// </summary>
        internal override void CheckForDeleteWithSpecialInfo(MainContext context = null)
        {
            if (context == null) context = this._context;
            if (this.ChangeInfoFileData == null) this.ChangeInfoFileData = ChangingEntityManager.CreateChangeInfoImitator(this.IdChangeInfoFileData);
            this.ChangeInfoFileData.CheckForDelete(context);
            base.CheckForDeleteWithSpecialInfo(context);
        }
        /// <summary>
        /// Loads the file by IdFileInfo when it is not present and attaches it to this record's
        /// context. Both remove commands and deletions are then written by a single SaveChanges.
        /// The context is then recorded in listUsedContext for the caller.
        /// </summary>
        internal virtual void DeleteInTransactWithFile(ref List<UsedContext> listUsedContext)
        {
            MainContext context = this._context;
            if (this.File == null)
                this.File = new PMS_FileLibInfo(this.IdFileInfo);
            this.File.AttachEntityToNewContext(context);
            // помечаем для удаления в БД
            this.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
            this.File.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        /// <summary>
        /// Link records are removed before the record and its file, so that nothing still points at
        /// rows being deleted. Spare-library links are looked up by IdFileInfo rather than by this
        /// record.
        /// </summary>
        internal override void DeleteWithRelatedEntitiesInTransact(ref List<UsedContext> listUsedContext)
        {
            List<PMS_Object_File> listObjectFile = PMS_Object_File.GetAllForFile(this);
            ChangingEntityManager<PMS_Object_File>.DeleteEntityListInTransact(listObjectFile, ref listUsedContext);

            List<PMS_Job_File> listJobFile = PMS_Job_File.GetAllForFile(this);
            ChangingEntityManager<PMS_Job_File>.DeleteEntityListInTransact(listJobFile, ref listUsedContext);

            List<PMS_Spare_File> listSpareFile = PMS_Spare_File.GetAllForFile(this);
            ChangingEntityManager<PMS_Spare_File>.DeleteEntityListInTransact(listSpareFile, ref listUsedContext);

            List<PMS_SpareLib_File> listSpareLib_File = PMS_SpareLib_File.GetAllForFile(this.IdFileInfo);
            ChangingEntityManager<PMS_SpareLib_File>.DeleteEntityListInTransact(listSpareLib_File, ref listUsedContext);

            this.DeleteInTransactWithFile(ref listUsedContext);
        }

        #region "ForEdit-methods"
        /// <summary>
        /// Sets the record's own change info, then creates a separate one for the file data, whose
        /// state depends on whether the application runs on a ship.
        /// </summary>
        internal void CreateChangeInfos()
        {
            ChangingEntityManager.SetChangeInfoForNewEntity(this);
            this.ChangeInfoFileData = ChangingEntityManager.CreateChangeInfo(this);
            this.ChangeInfoFileData.State = (BaseLib.AppManager.CommonInfo.Module_IsShip ? UsualEntity.EntityState.WaitConfirmation : UsualEntity.EntityState.Confirmed);// для берега устанавливаем CommonState как 'Подтверждено'
        }
        /// <summary>
        /// Loads the file-data change info by its stored id in the current context if needed, then
        /// loads user details only if they are not already present.
        /// </summary>
        public void LoadChangeInfoFileDataWithUsers()
        {
            if (this.ChangeInfoFileData == null)
                this.ChangeInfoFileData = new ChangeInfoRecord(this.IdChangeInfoFileData, this._currentContext);
            if (!this.ChangeInfoFileData.IsFullUserInfoLoaded)
                this.ChangeInfoFileData.LoadUsers();
        }
        /// <summary>
        /// Does nothing when the file reference is not loaded.
        /// </summary>
        public void LoadFileData()
        {
            if (this.File != null)
                this.File.LoadFileData();
        }
        public static byte[] GetFileData(int idFileInfo_Ship)
        {
            return PMS_FileData.GetFileData(idFileInfo_Ship);
        }
        #endregion

        #region "LoadBy-methods"
       
        /// <summary>
        /// Returns the first record for the file, narrowed to one ship when IdShip is given. With a
        /// null ship, a record for any ship may be returned. The result is detached, or null when
        /// nothing matches.
        /// </summary>
        public static PMS_FileInfo_Ship GetForShipByFile(int? IdShip, PMS_FileLibInfo file)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_FileInfo_Ship> query = context.pms_FileInfo_Ships.Where(item => item.IdFileInfo == file.Id);
                if (IdShip != null)
                    query = query.Where(item => item.IdShip == IdShip);
                pms_FileInfo_Ship item = query.FirstOrDefault();
                return item != null ? new PMS_FileInfo_Ship(item) : null;
            }
        }
        /// <summary>
        /// A context passed by the caller is used and left open, and the wrappers are bound to it.
        /// Otherwise a temporary context is created, disposed after enumeration, and the wrappers
        /// are detached. onlyWithWaitingState keeps only records whose main change info is
        /// WaitConfirmation.
        /// </summary>
        public static List<PMS_FileInfo_Ship> GetAllByFile(PMS_FileLibInfo file, bool onlyWithWaitingState, MainContext context = null)
        {
            List<PMS_FileInfo_Ship> listResult = new List<PMS_FileInfo_Ship>();
            MainContext usingContext = context != null ? context : MainEntity.CreateCurrentContext();
            IQueryable<pms_FileInfo_Ship> query = usingContext.pms_FileInfo_Ships
                .Include(ChangeInfoRecord.EntityName)
                .Where(item => item.IdFileInfo == file.Id);
            if (onlyWithWaitingState)
                query = query.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.WaitConfirmation);
            foreach (var item in query)
            {
                PMS_FileInfo_Ship newEntity = context != null ? new PMS_FileInfo_Ship(item, usingContext) : new PMS_FileInfo_Ship(item);
                listResult.Add(newEntity);
            }
            if (context == null)
                usingContext.Dispose();
            return listResult;
        }
        /// <summary>
        /// A null shipId returns the records of every ship.
        /// </summary>
        public static List<PMS_FileInfo_Ship> GetAllForShip(int? shipId)
        {
            List<PMS_FileInfo_Ship> listResult = new List<PMS_FileInfo_Ship>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_FileInfo_Ship> query = context.pms_FileInfo_Ships;
                if (shipId != null)
                    query = query.Where(item => item.IdShip == shipId);
                foreach (var item in query)
                    listResult.Add(new PMS_FileInfo_Ship(item));
            }
            return listResult;
        }
        /// <summary>
        /// Includes the file so that File works on the returned wrappers. idList.Contains becomes
        /// an IN filter, so an empty list gives an empty result. withNotComfirmState keeps records
        /// in WaitConfirmation or CreatingChangingDeleting. withOutLinks keeps only records with no
        /// job, object or spare file links.
        /// </summary>
        public static List<PMS_FileInfo_Ship> LoadById(List<int> idList, bool withNotComfirmState, bool withOutLinks)
        {
            List<PMS_FileInfo_Ship> listResult = new List<PMS_FileInfo_Ship>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_FileInfo_Ship> query = context.pms_FileInfo_Ships
                    .Include(PMS_FileLibInfo.EntityName)
                    .Where(item => idList.Contains(item.Id));
                if (withNotComfirmState)
                    query = query.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.WaitConfirmation || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.CreatingChangingDeleting); // "ожидание подтверждени" или "создание изменение удаление"
                if (withOutLinks)
                    query = query.Where(item => !item.pms_Job_Files.Any()
                                             && !item.pms_Object_Files.Any()
                                             && !item.pms_Spare_Files.Any());
                foreach (var item in query)
                    listResult.Add(new PMS_FileInfo_Ship(item));
            }
            return listResult;
        }
        /// <summary>
        /// Single-id form of the loader above; returns null when the record is missing or removed
        /// by either filter.
        /// </summary>
        public static PMS_FileInfo_Ship LoadById(int id, bool onlyWithNotComfirmState, bool withOutLinks)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_FileInfo_Ship> query = context.pms_FileInfo_Ships
                    .Include(PMS_FileLibInfo.EntityName)
                    .Where(item => item.Id == id);
                if (onlyWithNotComfirmState)
                    query = query.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.WaitConfirmation || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.CreatingChangingDeleting); // "ожидание подтверждени" или "создание изменение удаление"
                if (withOutLinks)
                    query = query.Where(item => !item.pms_Job_Files.Any()
                                             && !item.pms_Object_Files.Any()
                                             && !item.pms_Spare_Files.Any());
                pms_FileInfo_Ship forReturn = query.FirstOrDefault();
                if (forReturn != null)
                    return new PMS_FileInfo_Ship(forReturn);
                return null;
            }
        }

        #endregion
        #endregion
    }
}

/*
 * Base for records that link an owner entity to a library file through a per-ship file link
 * (PMS_FileInfo_Ship), and for moving such records into and out of templates. Subclasses supply
 * the stored columns, and this class ties the library file, the ship link and the owner together.
 * The *InTransact methods do the work and append every context they touch to a shared UsedContext
 * list. The public methods wrap them in a TransactionScope, complete it, accept changes on each
 * listed context and dispose those contexts on request. Before a record is added, its ship link
 * must be resolved or created so that IdShipFileInfo can be filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Transactions;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    public abstract class PMS_Entity_File : PMS_ChangingEntity, PMS_IRefFile, PMS_IIsOwnedByShip, PMS_ICanExportToCompany, PMS_ICanExportToShip
    {
        public abstract int IdFileOwner { get; set; }

        public abstract PMS_FileLibInfo File { get; set; }
        /// <summary>
        /// Resolves the library file id from the loaded File first, then from the ship link's
        /// IdFileInfo. With File.Id 7 it gives 7; with no File but a link whose IdFileInfo is 5 it
        /// gives 5; with neither it gives 0.
        /// </summary>
        public int IdFileLib { get { return File != null ? File.Id : FileInfo_Ship != null ? FileInfo_Ship.IdFileInfo : 0; } }

        public abstract int IdShipFileInfo { get; set; }

        /// <summary>
        /// Owner is held only in memory and is separate from IdFileOwner; both the ship id and the
        /// ship link lookup come from it.
        /// </summary>
        private PMS_ChangingEntity _owner;
        public PMS_ChangingEntity Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }


        /// <summary>
        /// Идентификатор шаблона.
        /// </summary>
        public abstract int? IdTEntity_File { get; set; }
        /// <summary>
        /// Признак того, что данный файл ссылается на шаблон и является его клоном
        /// </summary>
        public bool IsUseTemplate
        {
            get { return IdTEntity_File.HasValue; }
        }

        public abstract PMS_FileInfo_Ship FileInfo_Ship { get; set; }

        #region Ctors
        protected PMS_Entity_File(String EntitySetName)
            : base(EntitySetName)
        {
        }
        protected PMS_Entity_File(String EntitySetName, Int32 id)
            : base(EntitySetName, id)
        {
        }
        protected PMS_Entity_File(String EntitySetName, EntityObject entity)
            : base(EntitySetName, entity)
        {
        }
        protected PMS_Entity_File(String EntitySetName, EntityObject entity, EDM.MainContext context)
            : base(EntitySetName, entity, context)
        {
        }
        #endregion Ctors

        #region IIsOwnedByShip

        /// <summary>
        /// The file link belongs to the ship of its owner.
        /// </summary>
        public int? IdShip
        {
            // Reads the ship from Owner only when Owner implements PMS_IIsOwnedByShip; with no
            // owner, or an owner of another kind, the result is null. The ship cannot be set
            // through this record.
            get { return Owner is PMS_IIsOwnedByShip ? ((PMS_IIsOwnedByShip)Owner).IdShip : null; }
            set { throw new NotSupportedException(); }
        }

        #endregion

        #region PMS_ICanExportToShip Members

        public void SetChangeInfo(SetChangeInfoForEntity setChangeInfoMethod)
        {
            // Hands this record to the caller's delegate so the delegate can fill in the change
            // info.
            setChangeInfoMethod.Invoke(this);
        }

        public void ComplateFileInfoBeforAdding(SetChangeInfoForEntity setChangeInfoMethod)
        {
            // Calls the caching overload with no list, so the database is queried every time and
            // nothing is collected.
            List<PMS_FileInfo_Ship> loadingOrgoingToAdd = null;
            ComplateFileInfoBeforAdding(setChangeInfoMethod, ref loadingOrgoingToAdd);
        }
        /// <summary>
        /// Resolves FileInfo_Ship in three steps: a match by ship and file id in the caller's list,
        /// then a stored link from the database when File already has an id, and otherwise a new
        /// unsaved link with fresh change infos. File must not be null. Passing the same list
        /// across calls lets several records share one link for the same ship and file instead of
        /// creating duplicates; a null list turns this caching off.
        /// </summary>
        public void ComplateFileInfoBeforAdding(SetChangeInfoForEntity setChangeInfoMethod, ref List<PMS_FileInfo_Ship> loadingOrgoingToAdd)
        {
            int? idShip = null;
            if (Owner is PMS_IIsOwnedByShip)
                idShip = ((PMS_IIsOwnedByShip)Owner).IdShip;

            if (loadingOrgoingToAdd != null)
            {
                // On a cache hit only FileInfo_Ship is assigned; IdShipFileInfo is filled later,
                // when AttachFileLibToRef copies it from the link or adds the link.
                FileInfo_Ship = loadingOrgoingToAdd.Where(i => i.IdShip == idShip && i.IdFileInfo == File.Id).FirstOrDefault();
                if (FileInfo_Ship != null)
                    return;
            }

            // A File with id 0 has not been saved, so no stored link can exist for it and the
            // database query is skipped.
            if (File.Id > 0)
            {
                FileInfo_Ship = PMS_FileInfo_Ship.GetForShipByFile(idShip, File);
                if (FileInfo_Ship != null)
                {
                    IdShipFileInfo = FileInfo_Ship.Id;
                    if (loadingOrgoingToAdd != null)
                        loadingOrgoingToAdd.Add(FileInfo_Ship);
                    return;
                }
            }

            // The new link has Id 0, which later makes AttachFileLibToRef insert it instead of
            // reusing it.
            FileInfo_Ship = new PMS_FileInfo_Ship()
            {
                IdShip = idShip,
                IdFileInfo = File.Id
            };
            FileInfo_Ship.CreateChangeInfos();

            if (loadingOrgoingToAdd != null)
                loadingOrgoingToAdd.Add(FileInfo_Ship);
        }
        #endregion

        #region Add/Remove in transact

        /// <summary>
        /// Makes IdShipFileInfo point at a stored link. A link with Id 0 has not been saved, so it
        /// is added now; otherwise only its id is copied.
        /// </summary>
        private void AttachFileLibToRef(ref List<UsedContext> listUsedContext)
        {
            if (FileInfo_Ship.Id == 0)
            {
                AddFileInfo_ShipInTransact(ref listUsedContext);
            }
            else
                IdShipFileInfo = FileInfo_Ship.Id;
        }

        private void AddFileInTransact(ref List<UsedContext> listUsedContext)
        {
            // The library file is added first so its id exists when AddFileInfo_ShipInTransact
            // copies File.Id into the link.
            File.AddInTransact(ref listUsedContext);
            AddFileInfo_ShipInTransact(ref listUsedContext);
        }

        private void AddWithFileInTransact(ref List<UsedContext> listUsedContext)
        {
            // The file and the link must be added before this record so that IdShipFileInfo
            // already holds the link's id when the record is written.
            AddFileInTransact(ref listUsedContext);
            AddInTransact(ref listUsedContext);
        }
        /// <summary>
        /// Used when File already exists in the library: only the ship link is added, if it is not
        /// stored yet, and then this record.
        /// </summary>
        internal void AddWithExistedFileFromLibInTransact(ref List<UsedContext> listUsedContext)
        {
            AttachFileLibToRef(ref listUsedContext);
            AddInTransact(ref listUsedContext);
        }

        private void AddFileInfo_ShipInTransact(ref List<UsedContext> listUsedContext)
        {
            FileInfo_Ship.IdFileInfo = File.Id;
            FileInfo_Ship.AddInTransact(ref listUsedContext);
            // The link's id is read back after the add, so the record refers to the link as it was
            // stored.
            IdShipFileInfo = FileInfo_Ship.Id;
        }

        /// <summary>
        /// Deletes several reference records through one shared context with a single SaveChanges,
        /// then, if asked, deletes the ship links they used. The context is taken from the first
        /// record, or a new one is created when that record has none. An empty list does nothing.
        /// </summary>
        internal static void DeleteFileListInTransact(List<PMS_Entity_File> refFilesForDeleting,
            ref List<UsedContext> listUsedContext, Boolean deleteFileIfNeed)
        {
            if (refFilesForDeleting.Count == 0)
                return;

            EDM.MainContext currentContext = refFilesForDeleting[0]._currentContext;
            if (currentContext == null)
                currentContext = MainEntity.CreateCurrentContext();

            foreach (PMS_Entity_File item in refFilesForDeleting)
            {
                item.CheckForDelete_AddRemoveCommand(ref listUsedContext, currentContext);
            }

            currentContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(currentContext, true));

            if (!deleteFileIfNeed)
                return;

            // Only records in state NormalOnlyEdit or Waiting lead to a link delete. Distinct
            // means a link used by two records, for example both with IdShipFileInfo 12, is
            // deleted once.
            List<int> idFilesInfoIntList = refFilesForDeleting.Where(i => (i.State == EntityState.NormalOnlyEdit || i.State == EntityState.Waiting))
                .Select(i => i.IdShipFileInfo).Distinct().ToList();

            if (idFilesInfoIntList.Count > 0)
            {
                List<PMS_FileInfo_Ship> fileInfo_ShipForDeleteList = PMS_FileInfo_Ship.LoadById(idFilesInfoIntList, true, true);

                foreach (PMS_FileInfo_Ship item in fileInfo_ShipForDeleteList)
                {
                    // Each loaded link is attached to a new context before its delete runs.
                    item.AttachEntityToNewContext(null);
                    item.DeleteInTransactWithFile(ref listUsedContext);
                }
            }
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // State is read before the base delete runs, so the decision to remove the ship link
            // rests on the state the record had beforehand.
            Boolean deleteFileInfo_ShipIfNeed = State == EntityState.Waiting || State == EntityState.NormalOnlyEdit;
            base.DeleteInTransact(ref listUsedContext);

            if (deleteFileInfo_ShipIfNeed)
            {
                // A link that does not load (null) is skipped.
                var item = PMS_FileInfo_Ship.LoadById(this.IdShipFileInfo, true, true);

                if (item != null)
                {
                    item.AttachEntityToNewContext(null);
                    item.DeleteInTransactWithFile(ref listUsedContext);
                }
            }
        }
        #endregion Add/Remove in transact


        #region T-methods

        /// <summary>
        /// Creates a template reference for tOwner that uses the same library file and stores it.
        /// It then points this record at the template through IdTEntity_File and records the
        /// change. The record itself is not saved here; IncludeToTemplate saves it.
        /// </summary>
        internal PMS_TEntity_File CreateTRefFileForTOwnerBaseOnCurrentRefInTransact(
            PMS_TEntity tOwner,
            UpdateChangeInfoForEntity updateChangeInfoForEntity,
            SetChangeInfoForEntity setChangeInfoForEntity,
            ref List<UsedContext> listUsedContext)
        {
            //Так как это Т-запись, то новая запись создается не больше, чем для одного родителя, то есть для CurrentOwner
            var tEntityRefFile = PMS_RefFileManager.CreateFileForOwner(tOwner, setChangeInfoForEntity, this.IdFileLib) as PMS_TEntity_File;
            tEntityRefFile.AddInTransact(ref listUsedContext);

            this.IdTEntity_File = tEntityRefFile.Id;
            updateChangeInfoForEntity(this, true);//для записи задаем IdT-поле

            return tEntityRefFile;
        }

        /// <summary>
        /// Builds a reference for another owner that reuses the template's library file and links
        /// to the template. It is stored with AddWithExistedFileFromLibInTransact, so no new
        /// library file is created; only the ship link is added if needed.
        /// </summary>
        internal static void CreateAndAddRefFileForOwnerByTRefFileInTransact(PMS_TEntity_File tRefFile, PMS_ChangingEntity owner, SetChangeInfoForEntity setChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            var currentOwnerRefFile = PMS_RefFileManager.CreateFileForOwner(owner, setChangeInfoForEntity, tRefFile.IdFileLib) as PMS_Entity_File;

            currentOwnerRefFile.IdTEntity_File = tRefFile.Id;
            currentOwnerRefFile.AddWithExistedFileFromLibInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Clears the template link on each record, then writes all of them with one SaveChanges on
        /// the first record's context. An empty list does nothing.
        /// </summary>
        internal static void FreeRefFilesFromTemplInTransact(List<PMS_Entity_File> refFilesUsedTempl, UpdateChangeInfoForEntity updateChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            if (refFilesUsedTempl.Count == 0)
                return;

            EDM.MainContext currentContext = refFilesUsedTempl[0]._currentContext;

            //Все обновления должны идти через этот контекст 
            foreach (PMS_Entity_File item in refFilesUsedTempl)
                item.FreeFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);

            currentContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(currentContext, true));
        }

        internal void FreeFromTemplInTransact(UpdateChangeInfoForEntity updateChangeInfoForEntity,
            ref List<UsedContext> listUsedContext)
        {
            // Only clears the link and records the change; nothing is written until the caller
            // saves the context.
            this.IdTEntity_File = null;
            updateChangeInfoForEntity(this, true);
        }

        #endregion T-methods

        #region Utils

        /// <summary>
        /// Builds a fresh copy by id for PMS_Object_File and PMS_Job_File; any other subtype gives
        /// null. The reloaded File is put on the same context as the reloaded record.
        /// </summary>
        internal static PMS_Entity_File ReloadFile(PMS_Entity_File fileSource)
        {
            PMS_Entity_File fileTarget = null;
            if (fileSource is PMS_Object_File)
                fileTarget = new PMS_Object_File(fileSource.Id);
            if (fileSource is PMS_Job_File)
                fileTarget = new PMS_Job_File(fileSource.Id);

            //Контекст нужен для дальнейших операций обновления
            if (fileTarget != null)
                fileTarget.File._context = fileTarget._context;

            return fileTarget;
        }

        #endregion Utils


        #region Обновление в БД с ломанием связей контекстов в записях

        internal override void AcceptInTransact(ref List<UsedContext> listUsedContext, UpdateChangeInfoForEntity updateChangeInfo, EDM.MainContext context = null)
        {
            //Это для друг. записи
            base.AcceptInTransact(ref listUsedContext, updateChangeInfo, context);
            //Это для собств. файла
            this.File.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, updateChangeInfo, context);
        }

        /// <summary>
        /// Adds the library file, the ship link and this record in one transaction. Changes are
        /// accepted on the contexts only after Complete. Every listed context is disposed on
        /// request even when an exception leaves the scope without Complete, which rolls the
        /// transaction back.
        /// </summary>
        public void AddWithFile()
        {
            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    this.AddWithFileInTransact(ref listUsedContext);
                    ts.Complete();
                    foreach (UsedContext cho in listUsedContext)
                        cho.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext cho in listUsedContext)
                        cho.DisposeContextOnRequest();
                }
            }
        }

        public void AddWithExistedFileFromLib(UpdateChangeInfoForEntity updateChangeInfoForFile)
        {
            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    // Pending edits of the chosen library file are accepted first, so the link and
                    // the record are added against its current state.
                    this.File.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, updateChangeInfoForFile);
                    this.AddWithExistedFileFromLibInTransact(ref listUsedContext);
                    ts.Complete();
                    foreach (UsedContext cho in listUsedContext)
                        cho.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext cho in listUsedContext)
                        cho.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Makes this record part of a template. It creates the template reference and saves this
        /// record's new IdTEntity_File, then gives every other owner that uses tOwner its own
        /// reference to the template. For owners with ids 3, 5 and 8 and IdFileOwner 5, references
        /// are added for 3 and 8 only.
        /// </summary>
        public void IncludeToTemplate(PMS_TEntity tOwner, UpdateChangeInfoForEntity updateChangeInfoForEntity, SetChangeInfoForEntity setChangeInfoForEntity)
        {
            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    PMS_TEntity_File tRefFile = this.CreateTRefFileForTOwnerBaseOnCurrentRefInTransact(tOwner, updateChangeInfoForEntity, setChangeInfoForEntity, ref listUsedContext);

                    this.Save(SaveOptions.DetectChangesBeforeSave);
                    // This record's context is registered so it is accepted and disposed together
                    // with the others.
                    listUsedContext.Add(new UsedContext(this._currentContext, true));

                    List<PMS_ChangingEntity> owners = PMS_RefFileManager.GetOwnersUsedTOwner(tOwner);
                    foreach (var currentOwner in owners.Where(i => i.Id != this.IdFileOwner))
                    {
                        CreateAndAddRefFileForOwnerByTRefFileInTransact(tRefFile, currentOwner, setChangeInfoForEntity, ref listUsedContext);
                    }
                    ts.Complete();
                    foreach (UsedContext cho in listUsedContext)
                        cho.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext cho in listUsedContext)
                        cho.DisposeContextOnRequest();
                }
            }
        }

        #endregion Обновление в БД с ломанием связей контекстов в записях

        #region PMS_IRefFile Members

        public bool WasPropertiesValuesChanged
        {
            // Change tracking is taken from the library file, so File must be loaded.
            get { return File.WasPropertiesValuesChanged; }
        }

        #endregion

        public override string ToString()
        {
            // Shows the file's full name, or null when File is not loaded.
            return File != null ? File.FileFullName : null;
        }
    }
}

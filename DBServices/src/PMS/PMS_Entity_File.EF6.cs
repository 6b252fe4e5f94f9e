/*
 * Base for entity-side references to a library file, where each reference also points at a
 * per-ship file info record and can be linked to a template reference. Before an add,
 * ComplateFileInfoBeforAdding finds or builds the PMS_FileInfo_Ship for the owner's ship. The
 * public Add and IncludeToTemplate methods each open a transaction and run a chain of *InTransact
 * calls that record every context they touch in a shared listUsedContext. They call
 * AcceptAllChanges on those contexts only after scope.Complete, and dispose them in finally.
 * Template support creates a PMS_TEntity_File from this reference and gives matching linked
 * references to the other owners that use the template owner; freeing a reference only clears
 * IdTEntity_File. A delete removes the reference and, for states NormalOnlyEdit or Waiting, also
 * loads the ship file info and deletes it with its file.
 */
using DBServices.EDM;
using DBServices.PMS.FileInfo;
using DBServices.UsualEntity;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace DBServices.PMS
{
    /// <summary>
    /// Descendants supply the storage for the owner id, the file, the ship file info and the
    /// template link; the shared logic here only reads and writes them through these abstract
    /// members.
    /// </summary>
    public abstract class PMS_Entity_File<IC_Entity>: PMS_ChangingEntityBase<IC_Entity>, PMS_IRefEntityFile, PMS_IIsOwnedByShip
        where IC_Entity: class, IC_LogRecordWithChangeInfo, new()
    {
        //Reference file properties
        public abstract int IdFileOwner { get; set; }
        /// <summary>
        /// The library file record. ComplateFileInfoBeforAdding and AddFileInfo_ShipInTransact read
        /// File.Id from it, and IdFileLib uses FileInfo_Ship.IdFileInfo only when File is null,
        /// giving 0 when both are null.
        /// </summary>
        public abstract PMS_FileLibInfo File { get; set; }
        //FileInfo_Ship_File
        public abstract int IdShipFileInfo { get; set; }
        /// <summary>
        /// The per-ship file info this reference points to; IdShipFileInfo is copied from its Id
        /// when it is found in the database, attached or added.
        /// </summary>
        public abstract PMS_FileInfo_Ship FileInfo_Ship { get; set; }
        public abstract void IncludeToTemplate(ITEntity tOwner, UpdateChangeInfoForEntity updateChangeInfoForEntity, SetChangeInfoForEntity setChangeInfoForEntity);

        //Property about template support of ref-file
        public abstract int? IdTEntity_File { get; set; }

        //PMS_IRefFile is the shared file id 
        public int IdFileLib { get => File != null ? File.Id : FileInfo_Ship != null ?FileInfo_Ship.IdFileInfo: 0; }


        /// <summary>
        /// Not all descendants use it. Support for template of the file(For object and sub-object)
        /// </summary>
        public IChangingEntity Owner { get; set; }
        /// <summary>
        /// True while the reference is linked to a template reference file; FreeFromTemplInTransact
        /// sets the link back to null.
        /// </summary>
        public bool IsUseTemplate { get => IdTEntity_File != null; }
        /// <summary>
        /// The ship of this reference itself; ComplateFileInfoBeforAdding does not read it and
        /// takes the ship from Owner instead.
        /// </summary>
        public int? IdShip { get; set; }
        #region Constructors
        protected PMS_Entity_File() : base() { }
        protected PMS_Entity_File(int id) : base(id) { }
        protected PMS_Entity_File(IC_Entity entity) : base(entity) { }
        protected PMS_Entity_File(IC_Entity entity, MainContext context) : base(entity, context) { }
        #endregion

        #region Set change info
        /// <summary>
        /// Hands this reference to the caller's delegate, which stamps its change info.
        /// </summary>
        public void SetChangeInfo(SetChangeInfoForEntity setChangeInfoMethod) => setChangeInfoMethod(this);
        #endregion 
        #region Add

        #region Complate reference On File
        /// <summary>
        /// Complate reference On File, New createds Ship_File_Info info only local.
        /// </summary>
        /// <param name="setChangeInfoMethod"></param>
        public void ComplateFileInfoBeforAdding(SetChangeInfoForEntity setChangeInfoMethod)
        {
            // A null list makes the overload below skip both the lookup in the list and the append
            // to it, so a newly built ship file info is kept only in FileInfo_Ship.
            List<PMS_FileInfo_Ship> goingToAdd = null;
            ComplateFileInfoBeforAdding(setChangeInfoMethod, ref goingToAdd);
        }
        /// <summary>
        /// loadingOrgoingToAdd is a list of loaded or added file info for a given ship. If the list has file information, it takes data from it. Otherwise (if there is no needed file information in the list), the file information that is referenced is searched for and if the file information has not been found, a new file information is created. For newly created file information, the change information is not stamped and the file information is added to the list instead of being stored right away.
        /// </summary>
        /// <param name="setChangeInfoMethod"></param>
        /// <param name="loadingOrgoingToAdd"></param>
        public void ComplateFileInfoBeforAdding(SetChangeInfoForEntity setChangeInfoMethod, ref List<PMS_FileInfo_Ship> loadingOrgoingToAdd)
        {
            var idShip = default(int?);
            // An owner that is not ship-owned leaves idShip null, so the lookup and any new record
            // use a null ship.
            if(Owner is PMS_IIsOwnedByShip)
                idShip = (Owner as PMS_IIsOwnedByShip).IdShip;
            // Entries already in the list take priority over the database, so references completed
            // in one batch share one ship file info per ship and file pair. On a match the method
            // returns without setting IdShipFileInfo, and that value is set later when the record
            // is attached or added.
            if (loadingOrgoingToAdd != null)
            {
                //Find file in loadingOrgoingToAdd
                FileInfo_Ship = loadingOrgoingToAdd.Where(i => i.IdShip == idShip && i.IdFileInfo == File.Id).FirstOrDefault();
                if (FileInfo_Ship != null)
                    return;
            }
            // Only a file that is already saved (positive Id) can have a stored ship file info, so
            // a new file goes straight to creating one.
            if (File.Id > 0)
            {
                //Find a file ref in DB
                FileInfo_Ship = PMS_FileInfo_Ship.GetForShipByFile(idShip, File);
                if (FileInfo_Ship != null)
                {
                    // The record was found in the database, so its Id is copied now and it is put
                    // in the list for later references of the same batch.
                    IdShipFileInfo = FileInfo_Ship.Id;
                    if (loadingOrgoingToAdd != null)
                        loadingOrgoingToAdd.Add(FileInfo_Ship);
                    return;
                }
            }
            #region Create new file info
            // Nothing was found, so a new record is built for this ship and file. Its Id stays 0
            // until it is added, which is the case AttachFileLibToRef checks for.
            FileInfo_Ship = new PMS_FileInfo_Ship { IdShip = idShip, IdFileInfo = File.Id};
            // Change info is created on the new record directly.
            FileInfo_Ship.CreateChangeInfos();
            if(loadingOrgoingToAdd != null)
                loadingOrgoingToAdd.Add(FileInfo_Ship);
            #endregion

        }
        #endregion

        #region Add In Transact

        /// <summary>
        /// Adds the ship file info only while its Id is 0, for example one built by
        /// ComplateFileInfoBeforAdding. It then copies the Id into IdShipFileInfo whether or not an
        /// add was needed.
        /// </summary>
        private void AttachFileLibToRef(ref List<UsedContext> listUsedContext)
        {
            //Since Ship_File_Info is not loaded, but added new, it can belong to a different context, then it needs to be added to the context where the file belongs
            if (FileInfo_Ship.Id == 0)
            {
                AddFileInfo_ShipInTransact(ref listUsedContext);
            }
            IdShipFileInfo = FileInfo_Ship.Id;
        }
        private void AddFileInTransact(ref List<UsedContext> listUsedContext)
        {
            // The file is added before its ship file info, so AddFileInfo_ShipInTransact copies
            // the Id the file carries after the add.
            File.AddInTransact(ref listUsedContext);
            AddFileInfo_ShipInTransact(ref listUsedContext);
        }
        private void AddWithFileInTransact(ref List<UsedContext> listUsedContext)
        {
            // The order is file, then ship file info, then this reference, so each Id copied
            // forward comes from a record handled just before.
            AddFileInTransact(ref listUsedContext);
            AddInTransact(ref listUsedContext);
        }
        /// <summary>
        /// File was allegedly added in transaction from the command's parent SaveInTransactScope(deleted at the beginning of the transaction)
        /// Attaches file to ref file.Save changes.
        /// </summary>
        /// <param name="listUsedContext">From command parent per Save</param>
        internal void AddWithExistedFileFromLibInTransact(ref List<UsedContext> listUsedContext)
        {
            // Unlike AddWithFileInTransact, this does not add the library file; only a ship file
            // info that still has Id 0 is added.
            AttachFileLibToRef(ref listUsedContext);
            AddInTransact(ref listUsedContext);
        }
        private void AddFileInfo_ShipInTransact(ref List<UsedContext> listUsedContext)
        {
            // File.Id is read again here because the file may have been added earlier in the same
            // transaction.
            FileInfo_Ship.IdFileInfo = File.Id;
            FileInfo_Ship.AddInTransact(ref listUsedContext);
            IdShipFileInfo = FileInfo_Ship.Id;
        }
        #endregion

        #endregion
        /// <summary>
        /// The used reference file in the job order (Tref File).
        /// </summary>
        /// <param name="refFilesForDeleting"></param>
        /// <param name="listUsedContext"></param>
        /// <param name="deleteFileIfNeed"></param>
        internal static void DeleteFileListInTransact(List<PMS_Entity_File<IC_Entity>> refFilesForDeleting, ref List<UsedContext> listUsedContext, bool deleteFileIfNeed)
        {
            // An empty list returns at once. Otherwise the first item's current context serves
            // every item, or a new current context when the first item has none.
            if (refFilesForDeleting.Count == 0) return;
            //1.Remove reference to file reference in templats
            MainContext context = refFilesForDeleting[0]._currentContext;
            if (context == null)
                context = MainContext.CreateCurrentContext();

            foreach (var itemFileForDelete in refFilesForDeleting)
            {
                // Each reference queues its removal on the one shared context, so the single
                // SaveChanges below writes all of them.
                itemFileForDelete.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
            }

            ((IObjectContextAdapter)context).ObjectContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            // Recorded so the caller's AcceptAllChanges and disposal loops also cover this
            // context.
            listUsedContext.Add(new UsedContext(context, true));
            if (!deleteFileIfNeed) return;
            //2. Remove file reference from Ship_File_Info depending on existing removal
            var shipFileInfoIds = refFilesForDeleting.Where(i => (!i.State.HasValue || i.State == EntityState.NormalOnlyEdit || i.State == EntityState.Waiting))
                    .Select(i => i.IdShipFileInfo).Distinct().ToList<int>();
            // Only references whose State is null, NormalOnlyEdit or Waiting contribute their ship
            // file info ids. The ids are made distinct so a shared record is loaded and deleted
            // once; for example, references with ids 5, 5 and 8 give [5, 8].
            if (shipFileInfoIds.Count > 0)
            {
                var filesForDeleting = PMS_FileInfo_Ship.LoadById(shipFileInfoIds, true, true);
                foreach (var itemFileForDelete in filesForDeleting)
                {
                    // Each loaded ship file info is attached to a fresh context before it is
                    // deleted together with its file.
                    itemFileForDelete.AttachEntityToNewContext(null, true);
                    itemFileForDelete.DeleteInTransactWithFile(ref listUsedContext);
                }
            }
        }
        #region Delete
        //Outer delete
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // The state is captured before the base delete, so the decision depends on the state
            // the reference had when deletion began.
            bool isRemoteFileFromLib = (State == EntityState.NormalOnlyEdit || State == EntityState.Waiting);
            base.DeleteInTransact(ref listUsedContext);
            if (isRemoteFileFromLib)
            {
                // Loads the ship file info by IdShipFileInfo; a null result simply skips deleting
                // the file.
                var refFileForDeleting = PMS_FileInfo_Ship.LoadById(IdShipFileInfo, true, true);
                if (refFileForDeleting != null)
                {
                    refFileForDeleting.AttachEntityToNewContext(null, true);
                    refFileForDeleting.DeleteInTransactWithFile(ref listUsedContext);
                }
            }
        }
        #endregion

        #region Create template refFile of TEntity
        /// <summary>
        /// Template`s support of ref-file
        /// Click on the button to include in the template.
        /// </summary>
        /// <param name="tOwner"></param>
        internal PMS_TEntity_File<IC_TEntity, IC_Entity> CreateTRefFileForTOwnerBaseOnCurrentRefInTransact<IC_TEntity>(ITEntity tOwner, UpdateChangeInfoForEntity updateChangeInfoForEntity, SetChangeInfoForEntity setChangeInfoForEntity, ref List<UsedContext> listUsedContext)
            where IC_TEntity : class, IC_LogRecordWithChangeInfo, new()
        {
            // The manager builds a template reference for tOwner that points at this reference's
            // IdFileLib, and the result is cast with as to the template file type.
            PMS_TEntity_File<IC_TEntity, IC_Entity> ownerFile = PMS_RefFileManager.CreateFileForOwner((IChangingEntity)tOwner, setChangeInfoForEntity, IdFileLib) as PMS_TEntity_File<IC_TEntity, IC_Entity>;


            ownerFile.AddInTransact(ref listUsedContext);
            // Reads the Id that the template reference carries after its add, and stores it as
            // this reference's link before the change info is updated.
            IdTEntity_File = ownerFile.Id;
            updateChangeInfoForEntity(this, false);
            return ownerFile;
        }
        internal static void CreateAndAddRefFileForOwnerByTRefFileInTransact<IC_TEntity>(PMS_TEntity_File<IC_TEntity, IC_Entity> tRefFile, IChangingEntity owner, SetChangeInfoForEntity setChangeInfoForEntity, ref List<UsedContext> listUsedContext)
            where IC_TEntity : class, IC_LogRecordWithChangeInfo, new()
        { 
            // Builds a reference for owner that points at the template's library file, and links
            // it to the template through IdTEntity_File before the add, so the link is written by
            // the same add.
            PMS_Entity_File<IC_Entity> subOwnPMS_EntityerFile = PMS_RefFileManager.CreateFileForOwner(owner, setChangeInfoForEntity, tRefFile.IdFileLib) as PMS_Entity_File<IC_Entity>;
            subOwnPMS_EntityerFile.IdTEntity_File = tRefFile.Id;
            // Uses the existing-file path, so the library file itself is not added again.
            subOwnPMS_EntityerFile.AddWithExistedFileFromLibInTransact(ref listUsedContext);
        }
        #endregion

        #region Add
        public void AddWithFile()
        {
            // Every context touched is recorded in listUsedContext, and AcceptAllChanges runs on
            // them only after scope.Complete. If an add throws, the scope stays incomplete and the
            // finally still disposes every recorded context.
            using (var scope = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    AddWithFileInTransact(ref listUsedContext);
                    scope.Complete();
                    foreach (var itemContext in listUsedContext)
                        ((IObjectContextAdapter)itemContext.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (var itemContext in listUsedContext)
                        itemContext.DisposeContextOnRequest();
                }
            }
        }
        #endregion

        #region Add with existed file from lib
        public void AddWithExistedFileFromLib(UpdateChangeInfoForEntity updateChangeInfoForFile)
        {
            using (var scope = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    // The library file goes through its accept step inside the same transaction
                    // before the reference is attached to it.
                    File.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, updateChangeInfoForFile);
                    AddWithExistedFileFromLibInTransact(ref listUsedContext);
                    scope.Complete();
                    foreach (var itemContext in listUsedContext)
                        ((IObjectContextAdapter)itemContext.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (var itemContext in listUsedContext)
                        itemContext.DisposeContextOnRequest();
                }
            }
        }
        #endregion

        #region Include in* template TEntity
        protected void IncludeToTemplate<IC_TEntity>(ITEntity tOwner, UpdateChangeInfoForEntity updateChangeInfoForEntity, SetChangeInfoForEntity setChangeInfoForEntity)
            where IC_TEntity : class, IC_LogRecordWithChangeInfo, new()
        {
            using (var scope = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    // Creates and adds the template reference, and links this reference to it.
                    PMS_TEntity_File<IC_TEntity, IC_Entity> refFileTEntity = this.CreateTRefFileForTOwnerBaseOnCurrentRefInTransact<IC_TEntity>(tOwner, updateChangeInfoForEntity, setChangeInfoForEntity, ref listUsedContext);
                    // This reference's new IdTEntity_File is saved on its own current context,
                    // which is then recorded for accept and disposal.
                    Save(SaveOptions.DetectChangesBeforeSave);
                    listUsedContext.Add(new UsedContext(_currentContext, true));
                    var owners = PMS_RefFileManager.GetOwnersUsedTOwner(tOwner);
                    // Each other owner that uses tOwner gets a reference linked to the new
                    // template reference. The owner whose Id equals IdFileOwner is skipped because
                    // this reference already covers it.
                    foreach (var itemOwner in owners.Where(i => i.Id != IdFileOwner))
                    {
                        //Other reference on file
                        PMS_Entity_File<IC_Entity>.CreateAndAddRefFileForOwnerByTRefFileInTransact(refFileTEntity, itemOwner, setChangeInfoForEntity, ref listUsedContext);
                    }
                    scope.Complete();
                    foreach (var itemContext in listUsedContext)
                        ((IObjectContextAdapter)itemContext.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (var itemContext in listUsedContext)
                        itemContext.DisposeContextOnRequest();
                }
            }
        }
        #endregion

        #region Free refFile
        /// <summary>
        /// For using from other entites.
        /// </summary>
        /// <param name="refFilesUsedTempl"></param>
        /// <param name="updateChangeInfoForEntity"></param>
        /// <param name="listUsedContext"></param>
        internal static void FreeRefFilesFromTemplInTransact(List<PMS_Entity_File<IC_Entity>> refFilesUsedTempl, UpdateChangeInfoForEntity updateChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            // An empty list returns at once. Otherwise each reference's template link is cleared
            // and all of them are saved in one call through the first reference's context.
            if (refFilesUsedTempl.Count == 0) return;
            MainContext context = refFilesUsedTempl[0]._currentContext;
            foreach (var itemFileForDelete in refFilesUsedTempl)
                itemFileForDelete.FreeFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);

            ((IObjectContextAdapter)context).ObjectContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }
        internal void FreeFromTemplInTransact(UpdateChangeInfoForEntity updateChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            // Only the link is cleared; the reference and its file stay in place.
            IdTEntity_File = null;
            updateChangeInfoForEntity(this, true);
        }
        #endregion

        #region File Info
        /// <summary>
        /// Builds a fresh instance by Id for PMS_Object_File or PMS_Job_File, and returns null for
        /// any other subtype.
        /// </summary>
        public PMS_IRefFile ReloadFile()
        {
            PMS_Entity_File<IC_Entity> result = null;
            //Get new file without file informantion (without ref to file)
            if (this is PMS_Object_File)
                result = new PMS_Object_File(Id) as PMS_Entity_File<IC_Entity>;
            else if (this is PMS_Job_File)
                result = new PMS_Job_File(Id) as PMS_Entity_File<IC_Entity>;
            // The new instance's file is given that instance's context, so the reference and its
            // file share one context.
            if (result != null)
                result.File._context = result._context;
            return result;
        }
        #endregion
        internal override void AcceptInTransact(ref List<UsedContext> listUsedContext, UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            base.AcceptInTransact(ref listUsedContext, updateChangeInfo, context);
            // After the entity itself is accepted, its library file goes through the same accept
            // step with the same context list.
            File.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, updateChangeInfo, context);
        }
        public bool WasPropertiesValuesChanged
        { 
            // Reports the library file's change flag when a file is present, and otherwise the
            // entity's own flag.
            get => File != null ? File.WasPropertiesValuesChanged : base.WasPropertiesValuesChanged;
        }
        /// <summary>
        /// The file's full name, or null when there is no file.
        /// </summary>
        public override string ToString() => File != null ? File.FileFullName : null;

    }
}

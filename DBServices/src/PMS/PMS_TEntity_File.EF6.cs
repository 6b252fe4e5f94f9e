/*
 * Base for template-side references to a library file, which entity-side PMS_Entity_File
 * references link to through IdTEntity_File. An add stores only the file's Id in IdFileLib and
 * keeps no ship file info. The *WithCatalogRefs methods then create a linked entity reference for
 * each owner that PMS_RefFileManager returns for Owner, all within one transaction. A delete first
 * deletes the linked entity references, or DeleteAndReleaseRefFilesFromTempl frees them instead,
 * and then deletes the template reference itself. Public operations follow the same pattern:
 * collect the touched contexts, accept their changes after scope.Complete, and dispose them in
 * finally.
 */
using DBServices.EDM;
using DBServices.PMS.FileInfo;
using DBServices.UsualEntity;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace DBServices.PMS
{
    public abstract class PMS_TEntity_File<IC_TEntity, IC_Entity>: PMS_TEntity<IC_TEntity>, PMS_IRefTemplEntityFile
        where IC_TEntity: class, IC_LogRecordWithChangeInfo, new()
        where IC_Entity: class, IC_LogRecordWithChangeInfo, new()
    {
        //Reference file properties
        public abstract int IdFileLib { get; set; }
        public abstract int IdFileOwner { get; set; }
        public abstract PMS_FileLibInfo File { get; set; }

        /// <summary>
        /// The delete and free paths call GetRefFilesUsedThisTRefFile with true and cast every
        /// result to PMS_Entity_File&lt;IC_Entity&gt;, so each returned item must be of that type.
        /// </summary>
        public abstract bool IsExistRefFilesUsedThisTRefFile();
        public abstract List<PMS_IRefEntityFile> GetRefFilesUsedThisTRefFile(bool inCommonContext);

        /// <summary>
        /// All Object or Job
        /// </summary>
        public IChangingEntity Owner { get; set; }

        #region Constructors
        protected PMS_TEntity_File() : base() { }
        protected PMS_TEntity_File(int id) : base(id) { }
        protected PMS_TEntity_File(IC_TEntity entity) : base(entity) { }
        protected PMS_TEntity_File(IC_TEntity entity, MainContext listContext) : base(entity, listContext) { }
        #endregion

        #region Set change info
        public void SetChangeInfo(SetChangeInfoForEntity setChangeInfoMethod) => setChangeInfoMethod(this);
        #endregion 


        #region Add
        //Complate reference On File
        public void ComplateFileInfoBeforAdding(SetChangeInfoForEntity setChangeInfoMethod)
        {
            // Unlike the entity-side version, no ship file info is looked up or created here;
            // completing only copies File.Id into IdFileLib.
            IdFileLib = File.Id;
        }
        public void ComplateFileInfoBeforAdding(SetChangeInfoForEntity setChangeInfoMethod, ref List<PMS_FileInfo_Ship> goingToAdd)
        {
            ComplateFileInfoBeforAdding(setChangeInfoMethod);
        }
        #region Add In Transact
        private void AddFileInTransact(ref List<UsedContext> listUsedContext)
        {
            File.AddInTransact(ref listUsedContext);
            // Copied after the add, so IdFileLib holds the Id the file carries once it is added.
            IdFileLib = File.Id;
        }
        private void AddWithFileInTransact(ref List<UsedContext> listUsedContext)
        {
            AddFileInTransact(ref listUsedContext);
            // The file goes first, so IdFileLib is already set when this reference is added.
            AddInTransact(ref listUsedContext);
        }
        /// <summary>
        /// File was allegedly added in transaction from the command's parent SaveInTransactScope(deleted at the beginning of the transaction)
        /// Attaches file to ref file.Save changes.
        /// </summary>
        /// <param name="listUsedContext">From command parent per Save</param>
        internal void AddWithExistedFileFromLibInTransact(ref List<UsedContext> listUsedContext)
        {
            // The file already exists and only this reference is added, so IdFileLib must already
            // hold the file's Id, for example from ComplateFileInfoBeforAdding.
            AddInTransact(ref listUsedContext);
        }
        #endregion

        #endregion

        #region Delete
        //Outer delete
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            //1. Delete ref files that use this template ref file
            var refFilesUsedTRefFile = GetRefFilesUsedThisTRefFile(true).Cast<PMS_Entity_File<IC_Entity>>().ToList<PMS_Entity_File<IC_Entity>>();
            // Linked entity references are deleted first with deleteFileIfNeed set to false, so
            // their ship file infos are not touched in this step.
            if (refFilesUsedTRefFile != null && refFilesUsedTRefFile.Count > 0)
                PMS_Entity_File<IC_Entity>.DeleteFileListInTransact(refFilesUsedTRefFile, ref listUsedContext, false);

            //2. Delete template reference
            if (State == EntityState.NormalOnlyEdit || State == EntityState.Waiting)
            {
                // Records, before the base delete, whether the library file is in state
                // NormalOnlyEdit or Waiting; a null file state counts as not marked.
                var fileIsMarkDeleted = (File.State.HasValue && (File.State.Value == EntityState.NormalOnlyEdit || File.State.Value == EntityState.Waiting));
                base.DeleteInTransact(ref listUsedContext);
                // Only the ship file info of the first linked reference is loaded. With no linked
                // references, nothing beyond the template reference is deleted.
                if (fileIsMarkDeleted && refFilesUsedTRefFile.Count > 0)
                {
                    var refFileForDeleting = PMS_FileInfo_Ship.LoadById(refFilesUsedTRefFile[0].IdShipFileInfo, true, true);
                    if (refFileForDeleting != null)
                    {
                        // Attached to a fresh context before it is deleted together with its file.
                        refFileForDeleting.AttachEntityToNewContext(null, true);
                        refFileForDeleting.DeleteInTransactWithFile(ref listUsedContext);
                    }
                }
            }
            else
                base.DeleteInTransact(ref listUsedContext);
        }
        #endregion

        #region File Info
        /// <summary>
        /// Rebuilds the reference by Id for PMS_TObject_File, PMS_TJob_File or PMS_SpareLib_File;
        /// any other subtype gives null.
        /// </summary>
        public PMS_IRefFile ReloadFile()
        {
            PMS_TEntity_File<IC_TEntity, IC_Entity> result = null;
            //Get new file without file informantion (without ref to file)
            if (this is PMS_TObject_File)
                result = new PMS_TObject_File(Id) as PMS_TEntity_File<IC_TEntity, IC_Entity>;
            else if (this is PMS_TJob_File)
                result = new PMS_TJob_File(Id) as PMS_TEntity_File<IC_TEntity, IC_Entity>;
            else if (this is PMS_SpareLib_File)
                result = new PMS_SpareLib_File(Id) as PMS_TEntity_File<IC_TEntity, IC_Entity>;
            // The rebuilt reference's file is given that reference's context, so both share one
            // context.
            if (result != null)
                result.File._context = result._context;
            return result;
        }

        #endregion

        #region Create template refFile of TEntity
        /// <summary>
        /// Template`s support of ref-file
        /// Clicked on the quick selection / copy button (creates a template reference to file using parent references file)
        /// </summary>
        /// <param name="tOwner"></param>
        internal void CreateAndAddRefFilesUsedTRefFileInTransact(IChangingEntity tOwner, SetChangeInfoForEntity setChangeInfoMethod, ref List<UsedContext> listUsedContext)
        {
            // Each owner the manager returns for tOwner gets an entity reference linked to this
            // template reference; unlike IncludeToTemplate on the entity side, no owner is
            // skipped.
            var owners = PMS_RefFileManager.GetOwnersUsedTOwner(tOwner);
            foreach (var itemOwner in owners)
            {
                PMS_Entity_File<IC_Entity>.CreateAndAddRefFileForOwnerByTRefFileInTransact(this, itemOwner, setChangeInfoMethod, ref listUsedContext);
            }
        }
        #endregion

        #region Add
        public void AddWithFileWithCatalogRefs(SetChangeInfoForEntity setChangeInfoMethod)
        {
            using (var scope = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    AddWithFileInTransact(ref listUsedContext);
                    // Runs after the add, because each linked reference copies this reference's Id
                    // into its IdTEntity_File.
                    CreateAndAddRefFilesUsedTRefFileInTransact(Owner, setChangeInfoMethod, ref listUsedContext);
                    scope.Complete();
                    // Changes are accepted on the recorded contexts only after the scope
                    // completes. If anything throws earlier, the scope stays incomplete and the
                    // finally still disposes the contexts.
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
        public void AddWithExistedFileFromLibWithCatalogRefs(UpdateChangeInfoForEntity updateChangeInfoForFile, SetChangeInfoForEntity setChangeInfoMethod)
        {
            using (var scope = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    // The library file goes through its accept step inside the same transaction
                    // before this reference is added.
                    File.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, updateChangeInfoForFile);
                    AddWithExistedFileFromLibInTransact(ref listUsedContext);
                    CreateAndAddRefFilesUsedTRefFileInTransact(Owner, setChangeInfoMethod, ref listUsedContext);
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

        #region Delete file
        public void DeleteWithRefFile(List<PMS_IRefEntityFile> refFiles)
        {
            // This reference is attached to a new context before the transaction opens.
            AttachEntityToNewContext(null, true);
            using (var scope = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    // The passed references are deleted first, with deleteFileIfNeed set to false,
                    // and this template reference afterwards. Each passed item must be a
                    // PMS_Entity_File<IC_Entity>, or Cast throws.
                    PMS_Entity_File<IC_Entity>.DeleteFileListInTransact(refFiles.Cast<PMS_Entity_File<IC_Entity>>().ToList<PMS_Entity_File<IC_Entity>>(), ref listUsedContext, false);
                    DeleteInTransact(ref listUsedContext);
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
        /// <summary>
        /// The used reference file in the job order (TrefFile).
        /// </summary>
        /// <param name="refFilesForDeleting"></param>
        /// <param name="listUsedContext"></param>
        internal static void DeleteFileListInTransact(List<PMS_TEntity_File<IC_TEntity, IC_Entity>> refFilesForDeleting, ref List<UsedContext> listUsedContext)
        {
            // Works like the entity-side list delete but without the ship file info step: it
            // queues each removal on the first item's context (or a new one), saves once and
            // records that context.
            if (refFilesForDeleting.Count == 0) return;
            //1.Remove reference to file reference in templats
            MainContext context = refFilesForDeleting[0]._currentContext;
            if (context == null)
                context = MainContext.CreateCurrentContext();

            foreach (var itemFileForDelete in refFilesForDeleting)
            {
                itemFileForDelete.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
            }

            ((IObjectContextAdapter)context).ObjectContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);

            listUsedContext.Add(new UsedContext(context, true));
        }
        #endregion

        #region Free refFile
        /// <summary>
        /// For using from other entites.
        /// </summary>
        /// <param name="listUsedContext"></param>
        /// <param name="updateChangeInfoForEntity"></param>
        internal void FreeRefFilesFromTemplInTransact(UpdateChangeInfoForEntity updateChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            // The linked references are fetched with true and cast to the entity-side type, and
            // their template links are then cleared and saved in one call.
            var refFilesUsedTRefFile = GetRefFilesUsedThisTRefFile(true).Cast<PMS_Entity_File<IC_Entity>>().ToList<PMS_Entity_File<IC_Entity>>();
            PMS_Entity_File<IC_Entity>.FreeRefFilesFromTemplInTransact(refFilesUsedTRefFile, updateChangeInfoForEntity, ref listUsedContext);
        }
        public void DeleteAndReleaseRefFilesFromTempl(UpdateChangeInfoForEntity updateChangeInfoForEntity)
        {
            AttachEntityToNewContext(null, true);
            using (var scope = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    // The linked references are freed and saved before the template reference is
                    // deleted.
                    FreeRefFilesFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);
                    DeleteInTransact(ref listUsedContext);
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

        #region WasPropertiesValuesChanged

        /// <summary>
        /// Unlike the entity side, there is no fallback: the result comes only from File.
        /// </summary>
        public bool WasPropertiesValuesChanged => File.WasPropertiesValuesChanged;
        #endregion 

    }
}

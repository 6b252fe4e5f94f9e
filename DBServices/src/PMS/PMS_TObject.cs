/*
 * Wraps one pms_TObject row as a node in a template's object tree. Setters write through to the
 * entity and raise PropertyChanged. Related templates, change info, jobs and spares are wrapped
 * lazily, and only when the entity's navigation data is already loaded. The Load methods fill the
 * other lists through their own queries. Add, delete, free-from-template and attach operations
 * recurse over the loaded children. The public variants wrap that work in a TransactionScope and
 * share a list of UsedContext, whose contexts accept changes only after the scope completes and
 * are disposed in a finally block. CreateCopy and PasteCopyTo together duplicate a subtree: the
 * first builds unsaved copies in memory, and the second inserts them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.UsualEntity;
using System.ComponentModel;
using System.Collections.ObjectModel;
using DBServices.EDM;
using DBServices.PMS;
using System.Transactions;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace DBServices.PMS
{
    public class PMS_TObject : PMS_TEntity
    {
        internal static string EntitySetName
        {
            get
            {
                return "pms_TObjects";
            }
        }
        internal static string EntityName
        {
            get
            {
                return "pms_TObject";
            }
        }

        internal static string EntityNameSubLink
        {
            get
            {
                return "pms_TObjectSubLink";
            }
        }

        /// <summary>
        /// Typed view of the base class's _entityObj field, so every property below reads and
        /// writes the same underlying object.
        /// </summary>
        private pms_TObject _entity
        {
            get
            {
                return (pms_TObject)_entityObj;
            }
            set
            {
                _entityObj = value;
            }
        }

        /// <summary>
        /// The setter discards its value, so Id always comes from the entity, where it is assigned
        /// on insert.
        /// </summary>
        public override int Id
        {
            get
            {
                return _entity.Id;
            }
            set
            { }
        }
        public int? IdParent
        {
            get
            {
                return _entity.IdParent;
            }
            set
            {
                _entity.IdParent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdParent"));
            }
        }
        public string Name
        {
            get
            {
                return _entity.Name;
            }
            set
            {
                _entity.Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }
        public string Producer
        {
            get
            {
                return _entity.Producer;
            }
            set
            {
                _entity.Producer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Producer"));
            }
        }
        public string Type
        {
            get
            {
                return _entity.Type;
            }
            set
            {
                _entity.Type = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
            }
        }
        public bool? IsCritical
        {
            get
            {
                return _entity.IsCritical;
            }
            set
            {
                _entity.IsCritical = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsCritical"));
            }
        }
        public bool? IsSystem
        {
            get
            {
                return _entity.IsSystem;
            }
            set
            {
                _entity.IsSystem = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsSystem"));
            }
        }
        public int IdTemplate
        {
            get
            {
                return _entity.IdTemplate;
            }
            set
            {
                _entity.IdTemplate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdTemplate"));
            }
        }
        public int? IdSubTemplate
        {
            get
            {
                return _entity.IdSubTemplate;
            }
            set
            {
                _entity.IdSubTemplate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdSubTemplate"));
            }
        }
        public bool UsePostfix
        {
            get
            {
                return _entity.UsePostfix;
            }
            set
            {
                _entity.UsePostfix = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UsePostfix"));
            }
        }
        /// <summary>
        /// True when this node refers to a sub-template. Deleting or freeing such a node then skips
        /// its own files, spares and jobs.
        /// </summary>
        public bool IsLinkOnSubTempl
        {
            get { return IdSubTemplate != null; }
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
                OnPropertyChanged(new PropertyChangedEventArgs("IdChangeInfo"));
            }
        }

        PMS_Template _SubTemplate = null;
        public PMS_Template SubTemplate
        {
            get
            {
                // Returns null while the reference is not loaded. After the first wrap the value
                // is cached, so later changes to the entity's reference are not reflected unless
                // the setter is used.
                if (_SubTemplate == null && _entity.pms_TemplateSubReference.IsLoaded)
                    _SubTemplate = new PMS_Template(_entity.pms_TemplateSub);
                return _SubTemplate;

            }
            set
            {
                _SubTemplate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SubTemplate"));
            }
        }

        private PMS_Template _CurrentTemplate = null;
        public PMS_Template CurrentTemplate
        {
            get
            {
                // Same lazy rule as SubTemplate, but this setter raises no PropertyChanged.
                // GetAllForTemplate presets it so that no second wrapper is built.
                if (_CurrentTemplate == null && _entity.pms_TemplateReference.IsLoaded)
                    _CurrentTemplate = new PMS_Template(_entity.pms_Template);
                return _CurrentTemplate;
            }
            set
            {
                _CurrentTemplate = value;
            }
        }

        private PMS_TObject _TObjectOfSubTemplate;

        public PMS_TObject TObjectOfSubTemplate
        {
            get 
            {
                return _TObjectOfSubTemplate;
            }
            set
            {
                _TObjectOfSubTemplate = value;
            }
        }
        
        ObservableCollection<PMS_TJob> _TJobList = null;
        public ObservableCollection<PMS_TJob> TJobList
        {
            get
            {
                // Built once from pms_TJobs if that collection is loaded; otherwise it stays null
                // until LoadTJobsList assigns it. The Load methods test this getter for null, so a
                // loaded navigation collection counts as already loaded.
                if (_TJobList == null && _entity.pms_TJobs.IsLoaded)
                {
                    _TJobList = new ObservableCollection<PMS_TJob>();
                    foreach (pms_TJob item in _entity.pms_TJobs)
                        _TJobList.Add(new PMS_TJob(item));
                }
                return _TJobList;
            }
            set
            {
                _TJobList = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TJobList"));
            }
        }

        ObservableCollection<PMS_TObject_Spare> _TSparesList = null;
        public ObservableCollection<PMS_TObject_Spare> TSparesList
        {
            get
            {
                if (_TSparesList == null && _entity.pms_TObject_Spares.IsLoaded)
                {
                    _TSparesList = new ObservableCollection<PMS_TObject_Spare>();
                    foreach (pms_TObject_Spare item in _entity.pms_TObject_Spares)
                        _TSparesList.Add(new PMS_TObject_Spare(item));
                }
                return _TSparesList;
            }
            set
            {
                _TSparesList = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TSparesList"));
            }
        }

        ObservableCollection<PMS_TObject> _TObjectChildren = null;
        /// <summary>
        /// Not lazy: stays null until LoadChildren or CreateCopy assigns it. The recursive
        /// operations only visit children present here.
        /// </summary>
        public ObservableCollection<PMS_TObject> TObjectChildren
        {
            get
            {
                return _TObjectChildren;
            }
            set
            {
                _TObjectChildren = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TObjectChildren"));
            }
        }

        
        int _CountChildren = 0;
        
        
        EntityCollection<pms_TJob> _Tjobs = null;
        
        /// <summary>
        /// Null until LoadFileList or CreateCopy assigns it.
        /// </summary>
        private ObservableCollection<PMS_IRefFile> _Files;

        public ObservableCollection<PMS_IRefFile> Files
        {
            get { return _Files; }
            set { _Files = value; }
        }

        UsualEntity.ChangeInfoRecord _ChangeInfo = null;
        public override UsualEntity.ChangeInfoRecord ChangeInfo
        {
            get
            {
                // Wrapped lazily from C_ChangeInfo. Contexts built by createContextAndEntity and
                // LoadChildren include it, so the wrap succeeds for those instances.
                if (_ChangeInfo == null && _entity.C_ChangeInfoReference.IsLoaded)
                    _ChangeInfo = new UsualEntity.ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }
            set
            {
                _ChangeInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfo"));
            }
        }

        public PMS_TObject()
            : base(EntitySetName)
        {
            // A fresh, unattached entity; it has no Id until inserted.
            _entity = new pms_TObject();
        }
        public PMS_TObject(int id)
            : base(EntitySetName, id)
        { }

        internal PMS_TObject(pms_TObject entity) : base(EntitySetName, entity) { }
        internal PMS_TObject(pms_TObject entity, MainContext listContext)
            : base(EntitySetName, entity, listContext)
        { }
        /// <summary>
        /// Copies only descriptive fields and the sub-template link. Parent and template ids are
        /// left for PasteCopyTo to set.
        /// </summary>
        internal PMS_TObject(PMS_TObject copyFromObj)
            : this()
        {
            this.Name = copyFromObj.Name;
            this.Producer = copyFromObj.Producer;
            this.Type = copyFromObj.Type;
            this.IsSystem = copyFromObj.IsSystem;
            this.IsCritical = copyFromObj.IsCritical;
            this.IdSubTemplate = copyFromObj.IdSubTemplate;
        }

        protected override void createContextAndEntity(int id)
        {
            // Opens a new context and loads the row with its change info included. First throws
            // InvalidOperationException when no row has this id.
            _context = MainEntity.CreateCurrentContext();
            _entity =
                (from item in _context.pms_TObjects.Include(ChangeInfoRecord.EntityName)
                 where item.Id == id
                 select item).First();
        }

        public override T SelfConstructor<T>()
        {
            // The as cast yields null if T is not a type PMS_TObject converts to.
            return new PMS_TObject() as T;
        }

        internal void
            CreateAndAddJobsUsedTJobInTransact(
            PMS_TObject tObj,
            PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod,
            ref List<UsedContext> listUsedContext)
        {
            // Each object that uses tObj gets, through PMS_Object, a new object for this template
            // object under it. All of them share the caller's context list, so one transaction
            // covers them.
            var objects = PMS_Object.GetObjectsUsedThisTObj(tObj, false, false, false);
            foreach (var obj in objects)
            {
                PMS_Object.CreateAndAddObjByTObjForParentInTransact(this, obj, setChangeInfoMethod, ref listUsedContext);
            }
        }

        internal void AttachToOtherTemplInTransact(
            PMS_Template Templ,
            PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
            ref List<UsedContext> listUsedContext)
        {
            // The template id and change info are updated on this node before its children, and
            // each child repeats these steps recursively.
            IdTemplate = Templ.Id;
            updateChangeInfoForEntity(this, true);
            MainContext Context = MainEntity.CreateCurrentContext();
            // Children are loaded into the new context only when they are not already loaded.
            if (TObjectChildren == null)
                LoadChildren(true, Context);
            foreach (PMS_TObject item in TObjectChildren)
            {
                item.AttachToOtherTemplInTransact(Templ, updateChangeInfoForEntity, ref listUsedContext);
            }
            // The context is saved and registered for AcceptAllChanges and disposal only when
            // there is at least one child. For example, a leaf node saves nothing here.
            if (TObjectChildren.Count() > 0)
            {
                Context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(Context, true));
            }
        }

        /// <summary>
        /// Deletes depth-first. Each loaded child subtree goes first, then this node's files,
        /// spares and jobs, and finally the row itself through the base class. Rows that depend on
        /// this one are thus removed before it.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            if (!IsLinkOnSubTempl)
            {
                if (TObjectChildren != null)
                {
                    foreach (PMS_TObject item in TObjectChildren)
                    {
                        item.AttachEntityToNewContext(null);
                        item.DeleteInTransact(ref listUsedContext);
                    }
                }
                // Loads any of the three lists not yet loaded, with no job content, so that the
                // dependent deletes have data to work on.
                LoadingJobsAndFilesAndSpares(false);
                PMS_TEntity_File.DeleteFileListInTransact(Files.Cast<PMS_TEntity_File>().ToList(), ref listUsedContext);
                PMS_TEntity_Spare.DeleteSpareListInTransact(TSparesList.Cast<PMS_TEntity_Spare>().ToList(), ref listUsedContext);
                PMS_TJob.DeleteJobListInTransact(TJobList.Cast<PMS_TJob>().ToList(), ref listUsedContext);
            }
            base.DeleteInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Releases, from the current template, everything tied to this node and then to its loaded
        /// children. This runs before deletion, while CurrentTemplate and the lists still resolve.
        /// </summary>
        internal void FreeObjectsFromTemplInTransact(
            PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
            ref List<UsedContext> listUsedContext)
        {
            if (!IsLinkOnSubTempl)
            {
                LoadingJobsAndFilesAndSpares(false);
                foreach (PMS_TEntity_File file in Files.Cast<PMS_TEntity_File>())
                    file.FreeRefFilesFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);
                foreach (PMS_TObject_Spare spare in TSparesList)
                    spare.FreeRefSparesFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);
                foreach (PMS_TJob job in TJobList)
                    job.FreeJobsFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);
            }

            // Finds the objects built from this template object and releases them from
            // CurrentTemplate.
            var objects = PMS_Object.GetObjectsUsedThisTObj(this, false, true, true);
            PMS_Object.FreeObjectsFromTemplInTransact(CurrentTemplate, objects, updateChangeInfoForEntity, ref listUsedContext);

            // Only children already in TObjectChildren are visited; nothing here loads them.
            if (TObjectChildren != null)
            {
                foreach (PMS_TObject item in TObjectChildren)
                    item.FreeObjectsFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);
            }
        }

        /// <summary>
        /// For a system object that is not marked deleted, clears Producer and Type. The null
        /// checks keep PropertyChanged from firing when a field is already empty. Add,
        /// AddWithObjects and Save run this first.
        /// </summary>
        private void AdditionalProcessing()
        {
            if (_entity.EntityState != System.Data.EntityState.Deleted && IsSystem.HasValue && IsSystem.Value)
            {
                if (Producer != null)
                    Producer = null;
                if (Type != null)
                    Type = null;
            }
        }

        public static ObservableCollection<PMS_TObject> GetAllForTemplate(PMS_Template tempalte)
        {
            ObservableCollection<PMS_TObject> res = new ObservableCollection<PMS_TObject>();
            // One context serves all wrappers and is left open, because each wrapper keeps a
            // reference to it.
            var context = MainEntity.CreateCurrentContext();
            foreach (var item in
                (from item in context.pms_TObjects
                          .Include("pms_TemplateSub")
                 where item.IdTemplate == tempalte.Id
                 select item))
            {
                PMS_TObject tmpObj = new PMS_TObject(item, context);
                // Presetting the passed instance keeps CurrentTemplate from building another
                // wrapper.
                tmpObj.CurrentTemplate = tempalte;
                res.Add(tmpObj);
            }
            return res;
        }
        public static List<PMS_TObject> GetAllSubLinksForTemplate(PMS_Template tempalte, MainContext context = null)
        {
            List<PMS_TObject> res = new List<PMS_TObject>();
            // A caller's context is used and left open, and the wrappers are bound to it.
            // Otherwise a temporary context is created, the wrappers are built without it, and it
            // is disposed after the loop has read all rows.
            var Context = context != null ? context : MainEntity.CreateCurrentContext();
            foreach (var item in
                (from item in Context.pms_TObjects
                 where item.IdSubTemplate == tempalte.Id
                 select item))
            {
                PMS_TObject tmpObj = context != null ? new PMS_TObject(item, Context) : new PMS_TObject(item);
                tmpObj.SubTemplate = tempalte;
                res.Add(tmpObj);
            }
            if (context == null)
                Context.Dispose();
            return res;
        }

        /// <summary>
        /// Replaces TObjectChildren with direct children, that is, rows whose IdParent equals this
        /// Id. With inCommonContext the wrappers share Context, which stays open. Otherwise they
        /// are built without it and Context is disposed at the end, even when the caller passed it
        /// in.
        /// </summary>
        public void LoadChildren(bool inCommonContext, MainContext Context = null)
        {
            TObjectChildren = new ObservableCollection<PMS_TObject>();
            if (Context == null)
                Context = MainEntity.CreateCurrentContext();
            var allSchFromDb = Context.pms_TObjects.Include(ChangeInfoRecord.EntityName);
            foreach (var item in
                (from item in allSchFromDb
                 where item.IdParent == Id
                 select item))
            {
                if(inCommonContext)
                    TObjectChildren.Add(new PMS_TObject(item, Context));
                else
                    TObjectChildren.Add(new PMS_TObject(item));
            }
            if (!inCommonContext)
                Context.Dispose();
        }

        public void LoadFileList(bool ifNotLoadedYet, bool loadWithFileInfo)
        {
            // With ifNotLoadedYet, an existing list is kept; otherwise the list is always queried
            // again.
            if (ifNotLoadedYet && Files != null)
                return;
            Files = PMS_TObject_File.GetAllForTObject(this, loadWithFileInfo);
        }


        public void LoadTJobsList(
            bool ifNotLoadedYet,
            bool loadWithFileInfo,
            bool loadWithTJobPeriods,
            bool loadWithTJobSpares,
            bool loadWithTJobFiles)
        {
            if (ifNotLoadedYet && TJobList != null)
                return;
            // The three trailing flags choose which job contents are loaded with each job.
            TJobList = PMS_TJob.GetAllForTObject(this, loadWithFileInfo, loadWithTJobPeriods, loadWithTJobSpares, loadWithTJobFiles); 
        }

        public void LoadTSparesList(bool ifNotLoadedYet, bool loadWithSpareLibFiles)
        {
            if (ifNotLoadedYet && TSparesList != null)
                return;
            TSparesList = PMS_TObject_Spare.GetAllForTObject(this, loadWithSpareLibFiles);
        }

        /// <summary>
        /// Files and spares are loaded without file or library data. Job periods, spares and files
        /// are all loaded together only when loadJobsWithContent is true.
        /// </summary>
        public void LoadingJobsAndFilesAndSpares(bool loadJobsWithContent)
        {
            LoadFileList(true, false);
            LoadTJobsList(true, false, loadJobsWithContent, loadJobsWithContent, loadJobsWithContent);
            LoadTSparesList(true, false);
        }

        public ObservableCollection<UsualEntity.Ship> GetShipsUsedCurentTObj()
        {
            return GetShipsUsedTObj(this.Id);
        }
        public static ObservableCollection<UsualEntity.Ship> GetShipsUsedTObj(int tObjId)
        {
            ObservableCollection<UsualEntity.Ship> res = new ObservableCollection<UsualEntity.Ship>();
            using (var Context = MainEntity.CreateCurrentContext())
            {
                // Distinct, non-null ship ids of objects built from this template object. For
                // example, objects on ships 5, 5 and none give a single Ship(5).
                var idsShipsList =
                    (from itemObj in Context.pms_Objects
                     where itemObj.IdTObject == tObjId && itemObj.IdShip != null
                     select itemObj.IdShip).Distinct().ToList();
                foreach (int? idShip in idsShipsList)
                    res.Add(new UsualEntity.Ship(idShip.Value));
            }
            return res;
        }

        public void Add()
        {
            AdditionalProcessing();
            AddComplex();
        }

        /// <summary>
        /// The insert comes first, so this node has an Id before objects are created under
        /// ownerTObj. AcceptAllChanges runs only after Complete. If anything throws, Complete is
        /// skipped, so the scope does not commit, and the finally block still disposes the contexts
        /// that request it.
        /// </summary>
        public void AddWithObjects(
            PMS_TObject ownerTObj,
            PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            AdditionalProcessing();
            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContexs = new List<UsedContext>();
                try
                {
                    AddInTransact(ref listUsedContexs);
                    CreateAndAddJobsUsedTJobInTransact(ownerTObj, setChangeInfoMethod, ref listUsedContexs);
                    ts.Complete();
                    foreach (UsedContext item in listUsedContexs)
                        item.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext item in listUsedContexs)
                        item.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Clears system-object fields before delegating to the base Save.
        /// </summary>
        public bool Save()
        {
            AdditionalProcessing();
            return base.Save();
        }

        public void DeleteAndReleaseObjectsFromTempl(
            PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity)
        {
            // Releasing must happen before deleting, because freeing walks the files, spares, jobs
            // and children that DeleteInTransact removes.
            AttachEntityToNewContext(null);
            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContexs = new List<UsedContext>();
                try
                {
                    FreeObjectsFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContexs);
                    DeleteInTransact(ref listUsedContexs);
                    ts.Complete();
                    foreach (UsedContext item in listUsedContexs)
                        item.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext item in listUsedContexs)
                        item.DisposeContextOnRequest();
                }
            }
        }

        public void DeleteWithObjects(
            List<PMS_Object> objects,
            PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
            PMS_ChangingEntity.CreateRemovingCommandIfRequired<PMS_Object> createRemovingCommand
            )
        {
            AttachEntityToNewContext(null);
            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContexs = new List<UsedContext>();
                try
                {
                    // First removes those of the given objects that PMS_Object treats as used only
                    // by this template, then deletes this node and its subtree in the same
                    // transaction.
                    PMS_Object.DeleteObjListOnlyUsedTempInTransact(
                        CurrentTemplate, 
                        objects,
                        updateChangeInfoForEntity, 
                        createRemovingCommand,
                        ref listUsedContexs);
                    DeleteInTransact(ref listUsedContexs);
                    ts.Complete();
                    foreach (UsedContext item in listUsedContexs)
                        item.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext item in listUsedContexs)
                        item.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Runs CheckForDelete over the loaded subtree, children before parents, and then saves.
        /// The current context is disposed even when Save throws.
        /// </summary>
        public void DeleteTreeBranch()
        {
            CheckForDeleteTreeBranch();
            try
            {
                Save();
            }
            finally
            {
                _currentContext.Dispose();
            }
        }

        private void CheckForDeleteTreeBranch()
        {
            if (TObjectChildren != null)
            {
                foreach (PMS_TObject currTObj in TObjectChildren)
                    currTObj.CheckForDeleteTreeBranch();
            }
            CheckForDelete(null);
        }

        public PMS_TObject CreateCopy(bool WithJobsAndSpares, bool IsCopyRecursively)
        {
            // Files are loaded only if missing. With WithJobsAndSpares, jobs and spares are always
            // reloaded with their full content, so the copies carry periods, spares and files.
            if (Files == null)
                LoadFileList(false, false);
            if (WithJobsAndSpares)
            {
                LoadTJobsList(false, false, true, true, true);
                LoadTSparesList(false, true);
            }
            PMS_TObject Res = new PMS_TObject(this);
            Res.Files = new ObservableCollection<PMS_IRefFile>();
            foreach (PMS_TObject_File item in Files)
                Res.Files.Add((PMS_IRefFile)item.CreateCopy());

            if (WithJobsAndSpares)
            {
                Res.TJobList = new ObservableCollection<PMS_TJob>();
                foreach (var item in TJobList)
                    Res.TJobList.Add(item.CreateCopy());
                Res.TSparesList = new ObservableCollection<PMS_TObject_Spare>();
                foreach (var item in TSparesList)
                    Res.TSparesList.Add(item.CreateCopy());
            }
            else
            {
                Res.TJobList = null;
                Res.TSparesList = null;
            }

            // Recursive copies include only children already loaded. If none are loaded, the copy
            // gets an empty collection rather than null, which PasteCopyTo can iterate.
            if (IsCopyRecursively)
            {
                Res.TObjectChildren = new ObservableCollection<PMS_TObject>();
                if (TObjectChildren != null)
                {
                    foreach (var item in TObjectChildren)
                        Res.TObjectChildren.Add(item.CreateCopy(WithJobsAndSpares, true));
                }
            }
            else Res.TObjectChildren = null;

            return Res;
        }

        /// <summary>
        /// Meant for an instance built by CreateCopy with the same flags: it iterates Files, and
        /// also TJobList, TSparesList or TObjectChildren when the flags ask for them, which
        /// CreateCopy filled.
        /// </summary>
        public void PasteCopyTo(
            PMS_Template ForTemplate,
            PMS_TObject TObj_CopyTo,
            bool WithJobsAndSpares, 
            bool IsCopyRecursively)
        {
            // A root paste gets no parent and ForTemplate's id. Each child gets its parent's new
            // Id and template, so a whole subtree lands in one template.
            IdParent = (TObj_CopyTo == null) ? (int?)null : TObj_CopyTo.Id;
            IdTemplate = (TObj_CopyTo != null ? TObj_CopyTo.IdTemplate : ForTemplate.Id);
            // Inserted first so that this Id exists before files, jobs, spares and children are
            // pasted under it.
            this.Add();
            foreach (var file in Files)
                PMS_RefFileManager.PasteCopyTo(file, this);
            if (WithJobsAndSpares)
            {
                foreach (var job in TJobList)
                    job.PasteCopyTo(this);
                foreach (var spare in TSparesList)
                    spare.PasteCopyTo(this);
            }
            if (IsCopyRecursively)
            {
                foreach(var child in TObjectChildren)
                    child.PasteCopyTo(ForTemplate, this, WithJobsAndSpares, true);
            }
        }

        public override string ToString()
        {
            // Returns Name as is, which may be null.
            return this.Name;
        }
    }
}

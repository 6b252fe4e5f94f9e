/*
 * Wraps one pms_Object row, an item in a ship's equipment tree, and exposes its columns as
 * properties that raise change notifications. When the row is bound to a template object
 * (IdTObject set), several getters read from that template object instead of the row. Static
 * queries load objects for a ship, filtered by partition and by change-info state. Instance
 * loaders fill the children, counters, files, spares and jobs. The public write operations follow
 * one pattern: they open a transaction, run *InTransact helpers that walk the tree recursively and
 * add every context they save to a shared listUsedContext, complete the transaction, call
 * AcceptAllChanges on each collected context, and dispose the contexts that request it in a
 * finally block.
 */
using System;
using System.Linq.Expressions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.Metadata.Edm;
using System.Data.Objects.DataClasses;
using BaseLib.Tree;
using DBServices.UsualEntity;
using DBServices.EDM;
using System.Data.Objects;
using System.Transactions;
using System.Linq;

namespace DBServices.PMS
{
    /// <summary>
    /// The underlying entity lives in the inherited _entity. The Name, Producer, Type, IsCritical
    /// and IsSystem getters switch to the template object whenever IsUseTemplate is true, while
    /// their setters always write the row, so a value set on a template-bound object is not visible
    /// through the getter.
    /// </summary>
    public class PMS_Object : PMS_EntityObeyTemplate<pms_Object>, PMS_IRequiredAcceptByCompanyInFact, PMS_IIsOwnedByShip
                                                        , PMS_IManagedByModifyProposeItems, PMS_ICouldHaveOldCopy
    {

        /// <summary>
        /// Cached wrappers for the partition and template references. Each one is built once, on
        /// first access, and only if its navigation reference was already loaded. Changing the
        /// matching Id property later does not reset the cache.
        /// </summary>
        private PMS_Partition _Partition;
        private PMS_TObject _TObject;
        private PMS_TObject _TObjectSubLink;
        private  ChangeInfoRecord _ChangeInfo;
        /// <summary>
        /// Stays null until LoadChildren runs or a caller assigns it. The delete methods treat null
        /// as "not loaded yet" and load the children before recursing.
        /// </summary>
        private ObservableCollection<PMS_Object> _ObjectChildren;
        private ObservableCollection<PMS_Object_Counter> _ObjectCounters;
        private PMS_Object _Parent;
        /// <summary>
        /// Files, Spares and Jobs are null until LoadingAllProperties or a caller fills them.
        /// AddWithContentInTransact skips any list that is still null.
        /// </summary>
        private List<PMS_Object_File> _Files;
        private List<PMS_Object_Spare> _Spares;
        private List<PMS_Job> _Jobs;

        /// <summary>
        /// Passed as the entity set name to every base constructor in this class.
        /// </summary>
        internal static string EntitySetName { get { return "pms_Objects"; } }
        internal static string EntityName { get { return "pms_Object"; } }
        internal static string EntityNameParent { get { return "pms_ObjectParent"; } }
        
        /// <summary>
        /// Id родительского объекта
        /// </summary>
        public Nullable<int> IdParent
        {
            // Only the foreign key changes here. An already cached ObjectParent wrapper keeps
            // pointing at the previous parent.
            get { return _entity.IdParent; }
            set {
                _entity.IdParent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdParent")); }
        }

        /// <summary>
        /// Наименование        
        /// </summary>
        public string Name
        {
            // A name stored on the row wins. Only when the row name is null and the object is
            // template-bound does the template name show through. For example, a row name of null
            // plus a template object named "Pump" returns "Pump".
            get { return (_entity.Name == null && IsUseTemplate)? NameByTempl: _entity.Name; }
            set {
                // Input is trimmed, and a blank value is stored as null. For example, "  Pump " is
                // stored as "Pump", while "   " becomes null, which lets the getter fall back to
                // NameByTempl again.
                _entity.Name = (value != null && value.Trim() != string.Empty)? value.Trim(): null;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        /// <summary>
        /// Изготовитель
        /// </summary>
        public string Producer
        {
            // For a template-bound object the template object's value is returned even when the
            // row has its own Producer. The setter still writes the row, which FreeFromTempl
            // relies on when it copies template values back.
            get { return IsUseTemplate ? TObject.Producer : _entity.Producer; }
            set
            {
                _entity.Producer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Producer"));
            }
        }

        /// <summary>
        /// Тип
        /// </summary>
        public string Type
        {
            // Same rule as Producer: the template value takes precedence while IdTObject is set.
            get { return IsUseTemplate ? TObject.Type : _entity.Type; }
            set
            {
                _entity.Type = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
            }
        }

        /// <summary>
        /// Серийный номер
        /// </summary>
        public string SerialNumber
        {
            // Always read from the row, because templates never supply a serial number here.
            // AdditionalProcessing clears it for system objects.
            get { return _entity.SerialNumber; }
            set
            {
                _entity.SerialNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
            }
        }

        /// <summary>
        /// Является ли объект критическим
        /// </summary>
        public bool? IsCritical
        {
            // Returns the template object's flag while template-bound. Otherwise it returns the
            // row flag, which may be null.
            get { return IsUseTemplate ? TObject.IsCritical : _entity.IsCritical; }
            set
            {
                _entity.IsCritical = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsCritical"));
            }
        }

        /// <summary>
        /// Является ли объект основным
        /// </summary>
        public bool? IsSystem
        {
            // Template-backed like IsCritical. AdditionalProcessing also reads this getter to
            // decide whether to clear Producer, Type and SerialNumber before a save.
            get { return IsUseTemplate ? TObject.IsSystem : _entity.IsSystem; }
            set
            {
                _entity.IsSystem = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsSystem"));
            }
        }

        public Nullable<int> IdPartition
        {
            // Filters in GetAllForShip, GetWaitingForShip and GetCountOfWaitingForShip compare
            // against this column. A null partition always passes the partition filters.
            get { return _entity.IdPartition; }
            set
            {
                _entity.IdPartition = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdPartition"));
            }
        }
        /// <summary>
        /// Id шаблона объекта
        /// </summary>
        public Nullable<int> IdTObject
        {
            // A non-null value makes IsUseTemplate true, which immediately redirects the
            // template-backed getters. The cached TObject wrapper is not refreshed by this setter.
            get { return _entity.IdTObject; }
            set
            {
                _entity.IdTObject = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdTObject"));
            }
        }

        /// <summary>
        /// Id подчиненного шаблона объекта (если объект относится к нему)
        /// </summary>
        public Nullable<int> IdTObjectSubLink
        {
            // Only meaningful together with IdTObject: IsUseTemplateLink requires both to be set.
            get { return _entity.IdTObjectSubLink; }
            set
            {
                _entity.IdTObjectSubLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdTObjectSubLink"));
            }
        }

        public override Nullable<int> IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdShip"));
            }
        }

        /// <summary>
        /// Результ. наименование
        /// </summary>
        public string ResultName
        {
            // Uses the expression-based notification helper instead of a string name, unlike most
            // setters in this class.
            get { return _entity.ResultName; }
            set
            {
                _entity.ResultName = value;
                RaisePropertyChanged(() => ResultName);
            }
        }

        /// <summary>
        /// Путь
        /// </summary>
        public string Path
        {
            // Used by FullPathWithResultName as the middle segment between the partition name and
            // ResultName.
            get { return _entity.Path; }
            set
            {
                _entity.Path = value;
                RaisePropertyChanged(() => Path);
            }
        }

        /// <summary>
        /// Наименование объекта, задаваемое пользователем
        /// </summary>
        public string NameBySelf
        {
            // Returns the raw row name with no template fallback, so null here means the object
            // has no name of its own. The setter goes through Name, so trimming applies, and it
            // notifies both properties.
            get { return _entity.Name; }
            set
            {
                Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NameBySelf"));
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        /// <summary>
        /// Наименование объекта, берущееся из шаблона
        /// </summary>
        public string NameByTempl
        {
            get
            {
                // Sub-link case: when the sub-link has a name and UsePostfix is set, the two names
                // are joined with a space. For example, "Pump" and "No.2" give "Pump No.2".
                // Without UsePostfix the sub-link name is used alone. If the sub-link name is
                // null, the main template object's name is used.
                if (IsUseTemplateLink && TObjectSubLink.Name != null)
                    return (TObjectSubLink.UsePostfix) ? string.Format("{0} {1}", TObject.Name, TObjectSubLink.Name)
                                                        : TObjectSubLink.Name;
                else if (IsUseTemplate)
                    return TObject.Name;
                // Returned when the object is not template-bound at all.
                return null;
            }
        }

        /// <summary>
        /// Builds partition, path and result name joined by ITreeNode.PathSeparator. Falls back to
        /// Name when ResultName is null.
        /// </summary>
        public string FullPathWithResultName
        {
            get {
                if (ResultName == null) return Name;
                // A missing partition or path becomes null, which string.Format renders as empty,
                // so that segment drops out together with its separator. For example, with
                // PartitionName "Engine", Path null and ResultName "Pump", the result is "Engine",
                // then the separator, then "Pump".
                var partitionName = (PartitionName != null) ? string.Format("{0}{1}", PartitionName, BaseLib.Tree.ITreeNode.PathSeparator) : null;
                var path = (Path != null) ? string.Format("{0}{1}", Path, BaseLib.Tree.ITreeNode.PathSeparator) : null;
                return string.Format("{0}{1}{2}", partitionName, path, ResultName);
            }
        }

        /// <summary>
        /// Наименование шаблона объекта, берущееся из шаблона
        /// </summary>
        public string TemplateName
        {
            get
            {
                // Reads the template through TObject.CurrentTemplate, so it needs the template
                // object to be loaded.
                return IsUseTemplate ? TObject.CurrentTemplate.Name : null;
            }
        }


        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.Object; } }

        /// <summary>
        /// Binding is defined only by the foreign key, not by whether the TObject wrapper is
        /// loaded.
        /// </summary>
        public override bool IsUseTemplate
        {
            get { return IdTObject != null; }
        }

        /// <summary>
        /// True only for objects created from a link that points into another template (see
        /// CreateAndAddObjByTObjForParentInTransact).
        /// </summary>
        public bool IsUseTemplateLink
        {
            get { return IsUseTemplate && IdTObjectSubLink != null; }
        }

        /// <summary>
        /// A template root is a bound object whose template object has no parent and that was not
        /// reached through a sub-link. DeleteOnlyUsedTemplInTransact keeps roots that belong to
        /// other templates.
        /// </summary>
        public bool IsUseTemplateRoot
        {
            get { return IsUseTemplate && !IsUseTemplateLink && TObject.IdParent == null; }
        }

        /// <summary>
        /// Reads ObjectCounters.Count directly, so the counters must be loaded first through
        /// LoadCounters, LoadingAllProperties or assignment.
        /// </summary>
        public bool HasCounter
        {
            get { return (ObjectCounters.Count > 0); }
        }

        /// <summary>
        /// Наименование раздела, к которому относится объект
        /// </summary>
        public string PartitionName
        {
            // Null when the partition wrapper is unavailable, including when the reference was not
            // eager-loaded.
            get { return (Partition != null) ? Partition.Name : null; }
        }

        /// <summary>
        /// Раздел, к которому относится объект
        /// </summary>
        public PMS_Partition Partition
        {
            get
            {
                // No query is issued here. The wrapper is only built when pms_PartitionReference
                // is already loaded; otherwise the getter returns null even though IdPartition is
                // set.
                if (_Partition == null && IdPartition != null && _entity.pms_PartitionReference.IsLoaded)
                    _Partition = new PMS_Partition(this._entity.pms_Partition);
                return _Partition;
            }
            set
            {
                _Partition = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Partition"));
            }
        }

        /// <summary>
        /// Родительский объект
        /// </summary>
        public PMS_Object ObjectParent
        {
            get
            {
                // Same lazy rule as Partition: without a loaded parent reference this returns
                // null, even for a child object.
                if (_Parent == null && IdParent != null && _entity.pms_ObjectParentReference.IsLoaded)
                    _Parent = new PMS_Object(this._entity.pms_ObjectParent);
                return _Parent;
            }
            set
            {
                _Parent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ObjectParent"));
            }
        }

        /// <summary>
        /// Hands the base class the template object it obeys, so the base logic sees the same
        /// template as the getters here.
        /// </summary>
        public override PMS_TEntity TEntity
        {
            get { return TObject; }
        }

        /// <summary>
        /// шаблон объекта
        /// </summary>
        public PMS_TObject TObject
        {
            get
            {
                // Depends on the pms_TObject reference having been included by the loading query.
                // createContextAndEntity and GetAllForShip include it, GetHeardObjectsForShip does
                // not.
                if (_TObject == null && IdTObject != null && _entity.pms_TObjectReference.IsLoaded)
                    _TObject = new PMS_TObject(this._entity.pms_TObject);
                return _TObject;
            }
            set
            {
                _TObject = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TObject"));
            }
        }

        /// <summary>
        /// подчиненный шаблон объекта
        /// </summary>
        public PMS_TObject TObjectSubLink
        {
            get
            {
                // Built from the loaded sub-link reference. GetObjectsUsedThisTObj assigns it
                // directly instead.
                if (_TObjectSubLink == null && IdTObjectSubLink != null && _entity.pms_TObjectSubLinkReference.IsLoaded)
                    _TObjectSubLink = new PMS_TObject(this._entity.pms_TObjectSubLink);
                return _TObjectSubLink;
            }
            set
            {
                _TObjectSubLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TObjectSubLink"));
            }
        }
      
        /// <summary>
        /// Список дочерних объектов
        /// </summary>
        public ObservableCollection<PMS_Object> ObjectChildren
        {
            // The setter replaces the whole collection and raises a notification. LoadChildren
            // uses it each time it runs.
            get { return _ObjectChildren; }
            set
            {
                _ObjectChildren = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ObjectChildren"));
            }
        }
        
        /// <summary>
        /// Список подключённых счетчиков
        /// </summary>
        public ObservableCollection<PMS_Object_Counter> ObjectCounters
        {
            // No notification is raised here. LoadCounters raises ObjectCounters itself after
            // reloading.
            get { return _ObjectCounters; }
            set { _ObjectCounters = value; }
        }

        /// <summary>
        /// Список связанных файлов
        /// </summary>
        public List<PMS_Object_File> Files
        {
            get { return _Files; }
            set { _Files = value; }
        }
        
        /// <summary>
        /// Список связанных запасных частей
        /// </summary>
        public List<PMS_Object_Spare> Spares
        {
            get { return _Spares; }
            set { _Spares = value; }
        }
        
        /// <summary>
        /// Список работ
        /// </summary>        
        public List<PMS_Job> Jobs
        {
            get { return _Jobs; }
            set { _Jobs = value; }
        }

        /// <summary>
        /// Creates a detached new row for objects that are about to be added. Its Id is only
        /// meaningful after an add.
        /// </summary>
        public PMS_Object():base(EntitySetName)
        {
            _entity = new pms_Object();
        }

        /// <summary>
        /// The id goes to the base constructor; the loading query it relies on is in
        /// createContextAndEntity below.
        /// </summary>
        public PMS_Object(int id)
            : base(EntitySetName, id)
        {
                      
        }

        /// <summary>
        /// Wraps an entity that some query has already loaded, without binding the wrapper to that
        /// query's context.
        /// </summary>
        internal PMS_Object(pms_Object entity)
            : base(EntitySetName, entity)
        {
        }

        /// <summary>
        /// Binds the wrapper to a shared context. Changes are then saved when the owner of that
        /// context saves it, as in the *InTransact helpers.
        /// </summary>
        internal PMS_Object(pms_Object entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        /// <summary>
        /// Opens a new current context and loads the row with its change info, its template object
        /// together with that object's template, and its sub-link template object, so the
        /// template-backed getters work immediately. Single throws if no row has this Id.
        /// </summary>
        protected override void  createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_Objects.Include(ChangeInfoRecord.EntityName)
                                  .Include(PMS_TObject.EntityName + "." + PMS_Template.EntityName)
                                  .Include(PMS_TObject.EntityNameSubLink).Single(item => item.Id == id);
        }

        /// <summary>
        /// Returns a fresh empty object. The as cast yields null when T is not PMS_Object or a base
        /// of it.
        /// </summary>
        public override  T SelfConstructor<T>()
        {
            return new PMS_Object() as T;
        }

        /// <summary>
        /// Instantiates a template object, and recursively all of its children, as a new object
        /// under parentObj. The new object inherits partition and ship from the parent and also
        /// gets copies of the template's files, spares and jobs.
        /// </summary>
        internal static void CreateAndAddObjByTObjForParentInTransact(PMS_TObject tObj, PMS_Object parentObj,
            PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            // For a link into a sub-template, the object binds to the linked template object,
            // keeps the link itself in IdTObjectSubLink, and takes its content and children from
            // the linked object rather than from the link.
            var tObjParent = tObj.IsLinkOnSubTempl ? tObj.TObjectOfSubTemplate : tObj;
            var obj = new PMS_Object { IdPartition = parentObj.IdPartition, 
                                        IdParent = parentObj.Id, IdShip = parentObj.IdShip, IdTObject = tObjParent.Id };
           
            if (tObj.IsLinkOnSubTempl)
                obj.IdTObjectSubLink = tObj.Id;
            // Change info has to be set before the add so the row is stored with its
            // change-tracking record.
            setChangeInfoForEntity(obj);
            // The object is added before its files, spares, jobs and children, because each of
            // those uses obj as its owner or parent.
            obj.AddInTransact(ref listUsedContext);
            // Each template list is loaded only if it is still null, so a list loaded during an
            // earlier call is reused for every parent.
            if (tObjParent.Files == null)
                tObjParent.LoadFileList(false, false);
            foreach (PMS_TEntity_File tFile in tObjParent.Files)
                PMS_Entity_File.CreateAndAddRefFileForOwnerByTRefFileInTransact(tFile, obj, setChangeInfoForEntity, ref listUsedContext);
            if (tObjParent.TSparesList == null)
                tObjParent.LoadTSparesList(false, false);
            foreach (var tSpare in tObjParent.TSparesList)
                PMS_Entity_Spare.CreateAndAddRefSpareForOwnerByTRefSpareInTransact(tSpare, obj, setChangeInfoForEntity, ref listUsedContext);
            if (tObjParent.TJobList == null)
                tObjParent.LoadTJobsList(false, false, true, true, true);
            foreach (var tJob in tObjParent.TJobList)
                PMS_Job.CreateAndAddJobByTJobForObjectInTransact(tJob, obj, setChangeInfoForEntity, ref listUsedContext);
            if (tObjParent.TObjectChildren == null)
                tObjParent.LoadChildren(false);
            // The recursion passes obj as the parent, so the new subtree mirrors the template's
            // child hierarchy.
            foreach (var tObjChild in tObjParent.TObjectChildren)
                PMS_Object.CreateAndAddObjByTObjForParentInTransact(tObjChild, obj, setChangeInfoForEntity, ref listUsedContext);            
        }

        /// <summary>
        /// Turns this object into a new template object in template idTempl under parentTObj. The
        /// object then becomes bound to it, and the same happens recursively for its confirmed
        /// children that are not yet template-bound. Returns the created template object with its
        /// children filled in.
        /// </summary>
        internal PMS_TObject CreateTObjForTemplBaseOnCurrentObjInTransact(int idTempl, PMS_TObject parentTObj,
                                                                           PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
                                                                           PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity,
                                                                           ref List<UsedContext> listUsedContext)
        {
            var tObj = new PMS_TObject { IdTemplate = idTempl };
            if(parentTObj != null)
                tObj.IdParent = parentTObj.Id;
            // This must run while IdTObject is still null: the getters then return the row's own
            // values, which are copied into the template object before the row is cleared.
            SubordinateToTempl(ref tObj);
            setChangeInfoForEntity(tObj);
            // The template object is added first, so that its Id exists for the binding on the
            // next lines.
            tObj.AddInTransact(ref listUsedContext);
            tObj.TObjectChildren = new ObservableCollection<PMS_TObject>();
            IdTObject = tObj.Id;
            updateChangeInfoForEntity(this, true);
            CreateTObjPropertiesBaseOnCurrentObjPropertiesInTransact(ref tObj, updateChangeInfoForEntity, setChangeInfoForEntity, ref listUsedContext);
            // Children are loaded into one shared context. Each recursive call changes its child's
            // row in that context, and a single SaveChanges afterwards writes all of them.
            var ctx  = MainEntity.CreateCurrentContext();
            var children = GetOnlyConfirmAndNonTemplChildren(true, ctx);
            foreach(var child in children)
                tObj.TObjectChildren.Add(child.CreateTObjForTemplBaseOnCurrentObjInTransact(idTempl, tObj, updateChangeInfoForEntity, setChangeInfoForEntity, ref listUsedContext));
            // The shared context is saved and registered only when there were children. Because
            // SaveChanges runs without accepting, the later AcceptAllChanges in the caller
            // completes it.
            if (children.Count > 0)
            {
                ctx.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(ctx, true));
            }
            return tObj;
        }

        /// <summary>
        /// Copies this object's files, spares and jobs onto the template object tObj. Each kind
        /// uses its own fresh context, which is saved and registered in listUsedContext only when
        /// that kind has entries.
        /// </summary>
        internal void CreateTObjPropertiesBaseOnCurrentObjPropertiesInTransact(ref PMS_TObject tObj,
                                                                               PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
                                                                               PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity,
                                                                               ref List<UsedContext> listUsedContext)
        {
            // The template object's lists are replaced, not appended to, so any earlier content of
            // tObj.Files, TSparesList and TJobList is dropped.
            tObj.Files = new ObservableCollection<PMS_IRefFile>();
            var ctx = MainEntity.CreateCurrentContext();
            var fileObjs = PMS_Object_File.GetAllForObject(this, true, true, ctx);
            foreach (var fileObj in fileObjs)
                tObj.Files.Add(
                    (PMS_IRefFile) fileObj.CreateTRefFileForTOwnerBaseOnCurrentRefInTransact(tObj, updateChangeInfoForEntity,
                                                                                         setChangeInfoForEntity,
                                                                                         ref listUsedContext));
            if (fileObjs.Count > 0)
            {
                ctx.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(ctx, true));
            }

            tObj.TSparesList = new ObservableCollection<PMS_TObject_Spare>();
            var ctx2 = MainEntity.CreateCurrentContext();
            // The same flow as for files: the spares are loaded into ctx2, template counterparts
            // are created, and then ctx2 is saved once.
            var spareObjs = PMS_Object_Spare.GetAllForObject(this, true, true, false, ctx2);
            foreach (var spareObj in spareObjs)
                tObj.TSparesList.Add(
                    spareObj.CreateTRefSpareForTOwnerBaseOnCurrentRefInTransact(tObj, updateChangeInfoForEntity,
                                                                                         setChangeInfoForEntity,
                                                                                         ref listUsedContext) as PMS_TObject_Spare);
            if (spareObjs.Count > 0)
            {
                ctx2.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(ctx2, true));
            }

            tObj.TJobList = new ObservableCollection<PMS_TJob>();
            var ctx3 = MainEntity.CreateCurrentContext();
            // Jobs use ctx3. Each job creates its own template job through
            // CreateTJobForTObjlBaseOnCurrentJobInTransact.
            var jobs = PMS_Job.GetForObject(this, true, false, ctx3);
            foreach (var job in jobs)
                tObj.TJobList.Add(
                    job.CreateTJobForTObjlBaseOnCurrentJobInTransact(tObj, updateChangeInfoForEntity,
                                                                                         setChangeInfoForEntity,
                                                                                         ref listUsedContext));
            if (jobs.Count > 0)
            {
                ctx3.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(ctx3, true));
            }
        }

        /// <summary>
        /// Moves the template-capable values from the row into tObj, then clears them on the row.
        /// Once IdTObject is set, the getters therefore read them from the template instead of a
        /// stale copy.
        /// </summary>
        internal void SubordinateToTempl(ref PMS_TObject tObj)
        {
            tObj.Name = Name;
            tObj.Producer = Producer;
            tObj.Type = Type;
            tObj.IsCritical = IsCritical;
            tObj.IsSystem = IsSystem;
            // Caches the wrapper so the template-backed getters can reach tObj without reloading
            // it once IdTObject is assigned.
            TObject = tObj;
            // Setting Name to null stores null, so NameByTempl supplies the displayed name from
            // now on.
            Name = null;
            Producer = null;
            Type = null;
            IsCritical = null;
            IsSystem = null;
            
        }

        /// <summary>
        /// Frees each listed object from the template and records the change. All objects are
        /// expected to be tracked by the first object's _currentContext, which is saved once and
        /// registered.
        /// </summary>
        internal static void FreeObjectsFromTemplInTransact(PMS_Template template, List<PMS_Object> objsUsedTObj,
                                                                PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
                                                                ref List<UsedContext> listUsedContext)
        {
            // An empty list does nothing and registers no context.
            if (objsUsedTObj.Count == 0) return;
            var ctx = objsUsedTObj[0]._currentContext;
            foreach (var obj in objsUsedTObj)
            {
                obj.FreeFromTempl(template);
                updateChangeInfoForEntity(obj, true);
            }
            ctx.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(ctx, true));

        }

        /// <summary>
        /// For an object bound through a sub-link, only its own binding is cleared. For other
        /// objects, the template-derived files, spares and jobs are freed first, then every child
        /// bound to the same template is freed recursively, and finally the object itself.
        /// </summary>
        internal void FreeFromTemplInTransact(PMS_Template template, PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
            ref List<UsedContext> listUsedContext)
        {
            if (!IsUseTemplateLink)
            {
                FreeObjPropertiesInTransact(updateChangeInfoForEntity, ref listUsedContext);
                var ctx  = MainEntity.CreateCurrentContext();
                var children = GetChildrenUsedTempl(template, true, ctx);
                foreach (var child in children)
                    child.FreeFromTemplInTransact(template, updateChangeInfoForEntity, ref listUsedContext);
                // The children's changes sit in ctx and are saved together once the recursion has
                // finished.
                if (children.Count > 0)
                {
                    ctx.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                    listUsedContext.Add(new UsedContext(ctx, true));
                }
            }

            FreeFromTempl(template);
            updateChangeInfoForEntity(this, true);
        }

        /// <summary>
        /// Detaches the object from a template while keeping what it displays. It copies the name
        /// and, when the main template matches, the producer, type and flags onto the row before
        /// clearing the ids. TObject must be loaded, because its IdTemplate is read here.
        /// </summary>
        internal void FreeFromTempl(PMS_Template template)
        {
            // The name is copied first because NameByTempl stops working as soon as the ids are
            // cleared. For example, an unnamed object showing "Pump No.2" keeps "Pump No.2" as its
            // own name.
            if (NameBySelf == null)
                NameBySelf = NameByTempl;
            if (TObject.IdTemplate == template.Id)
            {
                // Reads TObject explicitly, since the template-backed getters would still return
                // the same values while IdTObject is set. The setters write them onto the row.
                Producer = TObject.Producer;
                Type = TObject.Type;
                IsCritical = TObject.IsCritical;
                IsSystem = TObject.IsSystem; 
                IdTObject = null;
                IdTObjectSubLink = null;
            }
            else if (IsUseTemplateLink && TObjectSubLink.IdTemplate == template.Id)
                IdTObjectSubLink = null;
        }

        /// <summary>
        /// Selects only the files, spares and jobs that came from the template and frees them in
        /// the same transaction. Items the user added directly are not touched.
        /// </summary>
        internal void FreeObjPropertiesInTransact(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
            ref List<UsedContext> listUsedContext)
        {
            var fileObjs = PMS_Object_File.GetOnlyTemplForObject(this).Cast<PMS_Entity_File>().ToList();
            var spareObjs = PMS_Object_Spare.GetOnlyTemplForObject(this).Cast<PMS_Entity_Spare>().ToList();
            var jobs = PMS_Job.GetOnlyTemplForObject(this);

            PMS_Entity_File.FreeRefFilesFromTemplInTransact(fileObjs, updateChangeInfoForEntity, ref listUsedContext);
            PMS_Entity_Spare.FreeRefSparesFromTemplInTransact(spareObjs, updateChangeInfoForEntity, ref listUsedContext);
            PMS_Job.FreeJobsFromTemplInTransact(jobs, true, updateChangeInfoForEntity, ref listUsedContext);
        }

        /// <summary>
        /// Adds this object, then its counters, files, spares, jobs and children, stamping each one
        /// with this object's Id. The Id is only available after the base add, which is why it runs
        /// first.
        /// </summary>
        internal void AddWithContentInTransact(ref List<UsedContext> listUsedContext)
        {            
            base.AddInTransact(ref listUsedContext);
            if (ObjectCounters != null)
            {
                foreach (var objCounter in ObjectCounters)
                {
                    objCounter.IdObject = Id;
                    objCounter.AddInTransact(ref listUsedContext);
                }
            }
            if (Files != null)
            {
                foreach (var file in Files)
                {
                    file.IdFileOwner = Id;
                    file.AddWithExistedFileFromLibInTransact(ref listUsedContext);
                }
            }
            if (Spares != null)
            {
                foreach (var spare in Spares)
                {
                    spare.IdSpareOwner = Id;
                    spare.AddWithExistedSpareFromLibInTransact(ref listUsedContext);
                }
            }
            if (Jobs != null)
            {
                foreach (var job in Jobs)
                {
                    job.IdObject = Id;
                    job.AddWithContentInTransact(ref listUsedContext);
                }
            }
            if (ObjectChildren != null)
            {
                foreach (var child in ObjectChildren)
                {
                    // A child with a positive Id already exists: it is reattached if it has no
                    // context, re-parented and saved directly. A new child is added recursively
                    // together with its own content.
                    if (child.Id > 0)
                    {
                        if (child._context == null)
                            child.AttachEntityToNewContext();
                        child.IdParent = Id;
                        child.Save(SaveOptions.DetectChangesBeforeSave);
                    }
                    else
                    {
                        child.IdParent = Id;
                        child.AddWithContentInTransact(ref listUsedContext);
                    }
                }
            }
        }

        /// <summary>
        /// Loads any missing content lists so that nothing is skipped, then deletes the jobs,
        /// files, counters and spares that belong to this object.
        /// </summary>
        internal void DeleteObjPropertiesInTransact(ref List<UsedContext> listUsedContext)
        {
            LoadingAllProperties();
           
            PMS_Job.DeleteJobListInTransact(Jobs, ref listUsedContext);
            PMS_Entity_File.DeleteFileListInTransact(Files.Cast<PMS_Entity_File>().ToList(), ref listUsedContext, true);
            // Counter deletion is told whether this object is still in the Waiting state. Waiting
            // here means awaiting confirmation; GetWaitingForShip selects it as change-info state
            // 1.
            PMS_Object_Counter.DeleteObjectCounterListInTransact(ObjectCounters.ToList(),
                                                                 (State == EntityState.Waiting), ref listUsedContext);
            PMS_Entity_Spare.DeleteSpareListInTransact(Spares.Cast<PMS_Entity_Spare>().ToList(), ref listUsedContext);

        }

        /// <summary>
        /// Registers the removing command for this object, deletes every child depth-first, then
        /// deletes this object's content, then the object itself. Each child, which points here by
        /// IdParent, is therefore removed before its parent.
        /// </summary>
        internal void DeleteInTransact(ref List<UsedContext> listUsedContext, PMS_ChangingEntity.CreateRemovingCommandIfRequired<PMS_Object> createRemovingCommand)
        {
            createRemovingCommand(this);
            // Children are loaded into this object's _context. If _context is null, LoadChildren
            // creates a new context and keeps it, because inCommonContext is true.
            if (ObjectChildren == null)
                LoadChildren(false, true, _context);
            foreach (var child in ObjectChildren)
            {                
                child.DeleteInTransact(ref listUsedContext, createRemovingCommand);
            }
            DeleteObjPropertiesInTransact(ref listUsedContext);
            ChangingEntityManager<PMS_Object>.DeleteInTransact(this, false, ref listUsedContext);
        }

        /// <summary>
        /// Same depth-first order as DeleteInTransact, but no removing commands are created.
        /// </summary>
        internal void DeleteWithChildrenInTransact(ref List<UsedContext> listUsedContext)
        {
            if (ObjectChildren == null)
                LoadChildren(false, true, _context);
            foreach (var child in ObjectChildren)
            {
                child.DeleteWithChildrenInTransact(ref listUsedContext);
            }
            DeleteObjPropertiesInTransact(ref listUsedContext);
            ChangingEntityManager<PMS_Object>.DeleteInTransact(this, false, ref listUsedContext);
        }

        /// <summary>
        /// Removes the part of a subtree that a template produced. A node that is not
        /// template-bound, or that is the root of another template, is cut loose (IdParent = null)
        /// and survives. Any other node recurses into its children, deletes its content, and is
        /// deleted, and its Id is appended to delIdObj.
        /// </summary>
        internal void DeleteOnlyUsedTemplInTransact(int curTemplId, 
                                                      PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
                                                      PMS_ChangingEntity.CreateRemovingCommandIfRequired<PMS_Object> createRemovingCommand,
                                                      ref List<UsedContext> listUsedContext,
                                                      ref List<int> delIdObj)
        {
            // For example, a user-added child under a template-bound node becomes a top-level
            // object instead of being deleted together with its parent.
            if (!IsUseTemplate || (IsUseTemplateRoot && TObject.IdTemplate != curTemplId))
            {
                IdParent = null;
                updateChangeInfoForEntity(this, true);
            }
            else
            {
                // The children live in a fresh context. Their changes, such as the IdParent reset,
                // are saved together once the loop has run, and only if there was at least one
                // child.
                var ctx = MainEntity.CreateCurrentContext();
                if (ObjectChildren == null)
                    LoadChildren(true, true, ctx);
                foreach (var child in ObjectChildren)
                {
                    child.DeleteOnlyUsedTemplInTransact(curTemplId, updateChangeInfoForEntity, createRemovingCommand, ref listUsedContext, ref delIdObj);
                }
                if (ObjectChildren.Count > 0)
                {
                    ctx.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                    listUsedContext.Add(new UsedContext(ctx, true));
                }
                DeleteObjPropertiesInTransact(ref listUsedContext);
                createRemovingCommand(this);
                // The object itself is deleted through its _currentContext, which the caller
                // saves.
                CheckForDelete_AddRemoveCommand(ref listUsedContext, _currentContext);
                delIdObj.Add(Id);
            }
        }

        /// <summary>
        /// Runs DeleteOnlyUsedTemplInTransact for each listed object and then saves the first
        /// object's shared context once. A null or empty list does nothing.
        /// </summary>
        internal static void DeleteObjListOnlyUsedTempInTransact(PMS_Template currTempl, 
                                                                   List<PMS_Object> objsForDeleting,
                                                                   PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
                                                                   PMS_ChangingEntity.CreateRemovingCommandIfRequired<PMS_Object> createRemovingCommand,
                                                         ref List<UsedContext> listUsedContext)
        {
            if (objsForDeleting == null || objsForDeleting.Count == 0) return;
            var context = objsForDeleting[0]._currentContext;
            var delIdObj = new List<int>();
            foreach (var obj in objsForDeleting)
            {
                // Skips an object that an earlier list element already deleted through recursion,
                // and detaches it so that the final SaveChanges does not act on it a second time.
                if (delIdObj.Where(i => i == obj.Id).Any())
                {
                    obj.DetachEntityFromContext(context);
                    continue;
                }
                obj.DeleteOnlyUsedTemplInTransact(currTempl.Id, updateChangeInfoForEntity, createRemovingCommand, ref listUsedContext, ref delIdObj);
            }
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }
                
        /// <summary>
        /// Accepts the object through the base class, then accepts its counters in the same
        /// transaction with the same change-info callback.
        /// </summary>
        internal override void AcceptInTransact(ref List<UsedContext> listUsedContext,
                                                PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfo,
                                                MainContext context = null)
        {
            base.AcceptInTransact (ref listUsedContext, updateChangeInfo, context);
            var objCounters = PMS_Object_Counter.GetForObjectWithCounters(this);
            ChangingEntityManager<PMS_Object_Counter>.AcceptEntityListInTransact(objCounters, ref listUsedContext,
                                                                                 updateChangeInfo);
        }
        
        /// <summary>
        /// Получение списка объектов для корабля с учетом доступных разделов
        /// </summary>
        /// <param name="shipId">id корабля</param>
        /// <param name="partitions">список доступных разделов</param>
        public static ObservableCollection<PMS_Object> GetAllForShip(int? shipId, List<int> partitions, bool isConstructorMode)
        {
            var res = new ObservableCollection<PMS_Object>();
            using (var ctx = MainEntity.CreateCurrentContext())
            {
                // The template object, its template and the sub-link are included, so TObject,
                // TemplateName and NameByTempl work after the context is disposed.
                IQueryable<pms_Object> items = ctx.pms_Objects.Include(ChangeInfoRecord.EntityName)
                               .Include(PMS_TObject.EntityName + "." + PMS_Template.EntityName)
                               .Include(PMS_TObject.EntityNameSubLink);
                if (shipId != null)
                    items = items.Where(item => item.IdShip == shipId);
                if (partitions != null)
                    items = items.Where(item => item.IdPartition == null || partitions.Contains((int)item.IdPartition));
                if (!isConstructorMode)
                    items = items.Where(item => (item.C_ChangeInfo.State == 3 || item.C_ChangeInfo.State == 4));
                // The query runs here, while the context is still open, and each row is wrapped
                // without a context.
                foreach (var item in items)
                        res.Add(new PMS_Object(item));
                return res;
            }
        }

        /// <summary>
        /// Always restricted to states 3 and 4. It includes the template object but not that
        /// object's template.
        /// </summary>
        public static ObservableCollection<PMS_Object> GetAllForShip(int? shipId, List<int> partitions)
        {
            var res = new ObservableCollection<PMS_Object>();
            using (var ctx = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_Object> items = ctx.pms_Objects.Include(PMS_TObject.EntityName)
                    .Include(PMS_TObject.EntityNameSubLink);
                items = items.Where(item => (item.C_ChangeInfo.State == 3 || item.C_ChangeInfo.State == 4));
                if (shipId != null)
                    items = items.Where(item => item.IdShip == shipId);
                if (partitions != null)
                    items = items.Where(item => item.IdPartition == null || partitions.Contains((int)item.IdPartition));
                foreach (var item in items)
                    res.Add(new PMS_Object(item));
                return res;
            }
        }
        
        /// <summary>
        /// Returns top-level objects only (IdParent null), for one ship or, when shipId is null,
        /// for all ships. No state filter is applied and no reference is included.
        /// </summary>
        public static List<PMS_Object> GetHeardObjectsForShip(int? shipId)
        {
            var list = new List<PMS_Object>();
            using (var ctx = MainEntity.CreateCurrentContext())
            {
                var items = ctx.pms_Objects.Where(item => item.IdParent == null);
                if (shipId != null)
                    items = items.Where(item => item.IdShip == shipId);
                foreach (var item in items)
                    list.Add(new PMS_Object(item));
                return list;
            }
        }

        /// <summary>
        /// Получение ожидающих подтверждения для корабля объектов с учетом доступных разделов
        /// </summary>
        /// <param name="shipId">id корабля</param>
        public static ObservableCollection<PMS_Object> GetWaitingForShip(int? shipId,
                                                                         EntityItem<PMS_Partition> partition,
                                                                         List<int> availablePartitions)
        {
            var res = new ObservableCollection<PMS_Object>();
            using (var ctx = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_Object> items = ctx.pms_Objects.Include(ChangeInfoRecord.EntityName);
                if (shipId != null)
                    items = items.Where(item => item.IdShip == shipId);
                // All: objects with no partition or with a partition in availablePartitions, or
                // every object when that list is null. None: only objects without a partition.
                // Specific: only the chosen partition.
                switch (partition.Type)
                {
                    case TypeItem.All:
                        if(availablePartitions != null)
                            items = items.Where(item => item.IdPartition == null || availablePartitions.Contains((int) item.IdPartition));
                        break;
                    case TypeItem.None:
                        items = items.Where(item => item.IdPartition == null);
                        break;
                    case TypeItem.Specific:
                            items = items.Where(item => item.IdPartition == partition.IdItem);
                        break;
                }
                items = items.Where(item => item.C_ChangeInfo.State == 1);
                foreach (var item in items)
                {
                    var newObj = new PMS_Object(item);
                    // Packages are loaded while ctx is still open, once per returned object.
                    newObj.ChangeInfo.LoadExImPackages();
                    res.Add(newObj);
                }
                return res;
            }
        }
        
        /// <summary>
        /// Counts state-1 objects in the database with the same ship and partition rules as the All
        /// case of GetWaitingForShip.
        /// </summary>
        public static int GetCountOfWaitingForShip(int? shipId, List<int> availablePartitions)
        {
            using (var ctx = MainEntity.CreateCurrentContext())
            {
                var items = ctx.pms_Objects as IQueryable<pms_Object>;
                if(shipId != null)
                    items = items.Where(item => item.IdShip == shipId);
                if(availablePartitions != null)
                    items = items.Where(item => item.IdPartition == null || availablePartitions.Contains((int)item.IdPartition));
                return items.Where(item => item.C_ChangeInfo.State == 1).Count();
            }
        }

        /// <summary>
        /// Загружает дочерние объекты
        /// </summary>
        /// <param name="loadTObj">Загружать ли шаблоны объектов</param>
        /// <param name="inCommonContext"></param>        
        /// <param name="Context"></param>
        public void LoadChildren(bool loadTObj, bool inCommonContext, MainContext Context = null)
        {
            // The children are always reloaded. Any earlier collection is replaced and a
            // notification is raised through the setter.
            ObjectChildren = new ObservableCollection<PMS_Object>();
            if (Context == null)
                Context = MainEntity.CreateCurrentContext();
            var items = Context.pms_Objects.Include(ChangeInfoRecord.EntityName);
            if (loadTObj) items = items.Include(PMS_TObject.EntityName).Include(PMS_TObject.EntityNameSubLink);
            foreach (var item in items.Where(item => item.IdParent == Id))
            {
                // With inCommonContext, the wrappers share Context, which stays open for the
                // caller to save. Otherwise they are standalone and Context is disposed below,
                // even when the caller passed it in.
                if (inCommonContext)
                    ObjectChildren.Add(new PMS_Object(item, Context));
                else
                    ObjectChildren.Add(new PMS_Object(item));
            }
             if (!inCommonContext)
                Context.Dispose();
        }

        /// <summary>
        /// Загружает дочерние объекты, которые используют шаблон. 
        /// Нужно для разделения таких объектов (инициализации объекта TObject в них) и освобождения их от шаблона
        /// </summary>
        /// <param name="inCommonContext">Индикатор создания объектов непосредственно в общем контексте</param>
        /// <param name="template">Шаблон. Если не указан, то отбираются объекты, использующие любой шаблон</param>        
        /// <param name="Context">Основной контекст</param>
        /// <returns>Список отобранных объектов</returns>
        public List<PMS_Object> GetChildrenUsedTempl(PMS_Template template, bool inCommonContext, MainContext Context = null)
        {
            // Loads the direct children that are template-bound. If template is given, only
            // children whose main template object or sub-link belongs to that template are kept.
            // The context rule is the same as in LoadChildren.
            var items = new List<PMS_Object>();
            if (Context == null)
                Context = MainEntity.CreateCurrentContext();
            var result = Context.pms_Objects.Include(ChangeInfoRecord.EntityName)
                                            .Include(PMS_TObject.EntityName).Include(PMS_TObject.EntityNameSubLink)
                                            .Where(item => item.IdParent == Id && item.IdTObject != null);
            if (template != null)
                result = result.Where(item => item.pms_TObject.IdTemplate == template.Id
                                              || (item.pms_TObjectSubLink != null && item.pms_TObjectSubLink.IdTemplate == template.Id));
            foreach (var item in result)
            {
                if (inCommonContext)
                    items.Add(new PMS_Object(item, Context));
                else
                    items.Add(new PMS_Object(item));
            }
            if (!inCommonContext)
                Context.Dispose();
            return items;
        }

        /// <summary>
        /// Возвращает список дочерних объектов, без привязки к подчиненным объектам шаблона, подтвержденные 
        /// </summary>
        public List<PMS_Object> GetOnlyConfirmAndNonTemplChildren(bool inCommonContext, MainContext Context = null)
        {
            var items = new List<PMS_Object>();
            if (Context == null)
                Context = MainEntity.CreateCurrentContext();
            var result = Context.pms_Objects.Include(ChangeInfoRecord.EntityName)
                                            .Where(item => item.IdParent == Id && item.IdTObject == null)
                                            .Where(item => item.C_ChangeInfo.State == 4 || item.C_ChangeInfo.State == 3); //Only EntityState.Active || EntityState.Confirm
            
            foreach (var item in result)
            {
                if (inCommonContext)
                    items.Add(new PMS_Object(item, Context));
                else
                    items.Add(new PMS_Object(item));
            }
            if (!inCommonContext)
                Context.Dispose();
            return items;
        }
       
        /// <summary>
        /// Fills only the lists that are still null, each through its own loader, so lists loaded
        /// earlier are kept.
        /// </summary>
        public void LoadingAllProperties()
        {
            if (Files == null)
                Files = PMS_Object_File.GetAllForObject(this, false, false, null);
            if (Jobs == null)
                Jobs = PMS_Job.GetForObject(this, false, false);
            if (Spares == null)
                Spares = PMS_Object_Spare.GetAllForObject(this, false, false, false);
            if (ObjectCounters == null)
                ObjectCounters = PMS_Object_Counter.GetForObject(this);
            
        }

        /// <summary>
        /// Always replaces the counters with a full reload. When values are requested, the last log
        /// record is loaded for each counter that has an IdCounter.
        /// </summary>
        public void LoadCounters(bool loadWithCounterValues, bool withMakets)
        {
            ObjectCounters = PMS_Object_Counter.GetAllForObjectWithFullInfo(this, withMakets);
            if (loadWithCounterValues)
            {
                foreach (var objCounter in ObjectCounters)
                    if(objCounter.IdCounter != null)
                        objCounter.Counter.LoadLastLogRecord();
            }
            OnPropertyChanged(new PropertyChangedEventArgs("ObjectCounters"));
        }

        /// <summary>
        /// Clears the fields that system objects must not carry before the base save.
        /// </summary>
        public bool Save()
        {
            AdditionalProcessing();
            return base.Save();
        }

        /// <summary>
        /// Удаляет объект из шаблона, шаблонный объект не удаляет
        /// </summary>
        /// <param name="updateChangeInfoForEntity"></param>
        public void FreeObjectFromTempl(PMS_Template template, PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity)
        {
            using (var ts = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    FreeFromTemplInTransact(template, updateChangeInfoForEntity, ref listUsedContext);
                    // Saves this object's own context without accepting, then registers it, so
                    // that its accept and disposal follow the same path as the helper contexts.
                    Save(SaveOptions.DetectChangesBeforeSave);
                    listUsedContext.Add(new UsedContext(_context, true));

                    // AcceptAllChanges runs only after ts.Complete. An exception before that point
                    // leaves every context unaccepted, and the scope is disposed without being
                    // completed.
                    ts.Complete();
                    foreach (var uContext in listUsedContext)
                    {
                        uContext.Context.AcceptAllChanges();
                    }
                }
                finally
                {
                    // Runs on success and on failure alike, so each context that asks for disposal
                    // is released.
                    foreach (var uContext in listUsedContext)
                    {
                        uContext.DisposeContextOnRequest();
                    }
                }
            }
        }
        /// <summary>
        /// Добавляет новую запись в таблицу базы данных 
        /// </summary>
        public void Add()
        {
            AdditionalProcessing();
            base.AddComplex();
        }

        /// <summary>
        /// Добавляет новую ветку дерева в таблицу базы данных 
        /// </summary>
        public void AddWithBranch()
        {
            using (var ts = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    AddWithContentInTransact(ref listUsedContext);
                    ts.Complete();
                    foreach(var uContext in listUsedContext)
                        uContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (var uContext in listUsedContext)
                    {
                        uContext.DisposeContextOnRequest();
                    }
                }
            }
        }

        /// <summary>
        /// Удаляет запись из таблицы базы данных 
        /// </summary>
        public void Delete(PMS_ChangingEntity.CreateRemovingCommandIfRequired<PMS_Object> createRemovingCommand)
        {
            AttachEntityToNewContext();
            using (var ts = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    DeleteInTransact(ref listUsedContext, createRemovingCommand);
                    ts.Complete();
                    foreach (var uContext in listUsedContext)
                        uContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (var uContext in listUsedContext)
                    {
                        uContext.DisposeContextOnRequest();
                    }
                }
            }
        }

        /// <summary>
        /// Turns this object's subtree into a template object under tParent. It then creates an
        /// instance of the new template object under every other object that uses tParent, so they
        /// all gain the same child.
        /// </summary>
        public void IncludeToTemplate(PMS_TObject tParent,
            PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
            PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity)
        {
            using (var ts = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    var tObj = CreateTObjForTemplBaseOnCurrentObjInTransact(tParent.IdTemplate, tParent, updateChangeInfoForEntity, setChangeInfoForEntity, ref listUsedContext);
                    Save(SaveOptions.DetectChangesBeforeSave);
                    listUsedContext.Add(new UsedContext(_currentContext, true));

                    // Neither the templates nor the counters are loaded, and each result has its
                    // own wrapper outside any common context.
                    var objUstTObj = GetObjectsUsedThisTObj(tParent, false, false, false);
                    // This object's own parent is skipped because it already holds this object as
                    // the child. For example, if tParent is used by A (this parent), B and C, new
                    // children are created under B and C only.
                    foreach(var objUsedTObj in objUstTObj.Where(i => i.Id != IdParent))
                    {
                        CreateAndAddObjByTObjForParentInTransact(tObj, objUsedTObj, setChangeInfoForEntity, ref listUsedContext);
                    }
                    ts.Complete();
                    foreach (var uContext in listUsedContext)
                        uContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (var uContext in listUsedContext)
                    {
                        uContext.DisposeContextOnRequest();
                    }
                }
            }
        }

        /// <summary>
        /// A sub-template link is matched by IdTObjectSubLink; any other template object is matched
        /// by IdTObject. The check runs as an Any query in the database.
        /// </summary>
        public static bool IsExistObjectsUsedThisTObj(PMS_TObject tObj)
        {
            using (var context = MainEntity.CreateCurrentContext())
            {
                return tObj.IsLinkOnSubTempl
                    ? context.pms_Objects.Where(item => item.IdTObjectSubLink == tObj.Id).Any()
                    : context.pms_Objects.Where(item => item.IdTObject == tObj.Id).Any();
            }

        }

        /// <summary>
        /// Получает список объектов, использующих удаляемый тобъект
        /// </summary>
        /// <param name="tObj"></param>
        /// <returns></returns>
        public static List<PMS_Object> GetObjectsUsedThisTObj(PMS_TObject tObj, bool loadObjCounters, bool loadTempl, bool inCommonContext)
        {
            var items = new List<PMS_Object>();
            var context = MainEntity.CreateCurrentContext();
            var result = context.pms_Objects.Include(ChangeInfoRecord.EntityName);
            if (loadTempl) result = result.Include(PMS_TObject.EntityName).Include(PMS_TObject.EntityNameSubLink);
            // Counters are included only on request. They are copied into ObjectCounters inside
            // the loop.
            if (loadObjCounters) result = result.Include(PMS_Object_Counter.EntitySetName);
            IQueryable<pms_Object> itm = null;
            if (tObj.IsLinkOnSubTempl)
                itm = result.Where(item => item.IdTObjectSubLink == tObj.Id);
            else
                itm = result.Where(item => item.IdTObject == tObj.Id);
            foreach (var item in itm)
            {
             var i = inCommonContext? new PMS_Object(item, context) : new PMS_Object(item);
             // The template wrappers are assigned from tObj directly, so the template-backed
             // getters work even when loadTempl is false.
             if (tObj.IsLinkOnSubTempl)
             {
                 i.TObjectSubLink = tObj;
                 i.TObject = tObj.TObjectOfSubTemplate;
             }
             else
                 i.TObject = tObj;
             if (loadObjCounters)
             {
                i.ObjectCounters = new ObservableCollection<PMS_Object_Counter>();
                foreach (var objCounter in item.pms_Object_Counters)
                    i.ObjectCounters.Add(new PMS_Object_Counter(objCounter));
             }
             items.Add(i);
            }
            // Standalone wrappers let the context go; with inCommonContext the caller owns the
            // context and has to save and dispose it.
            if (!inCommonContext)
                context.Dispose();
            return items;
        }

        /// <summary>
        /// When an object is system-level (IsSystem true) and not marked deleted, its Producer,
        /// Type and SerialNumber are cleared. For a template-bound object the checks read the
        /// template's values, while the setters clear the row columns.
        /// </summary>
        private void AdditionalProcessing()
        {
            if (_entity.EntityState != System.Data.EntityState.Deleted && IsSystem == true)
            {
                if (Producer != null) Producer = null;
                if (Type != null) Type = null;
                if (SerialNumber != null) SerialNumber = null;
            }
                
        }

        #region PMS_IIsOwnedByCompanyInFact Members
        /// <summary>
        /// Delegates to PMS_Object_OldCopy.GetOldCopy with this object.
        /// </summary>
        public PMS_IOldCopy GetCurrnetOldCopy()
        {
            return PMS_Object_OldCopy.GetOldCopy(this);
        }

        #endregion
        /// <summary>
        /// Uses Name, so a template-bound object without a name of its own shows the name taken
        /// from its template.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}

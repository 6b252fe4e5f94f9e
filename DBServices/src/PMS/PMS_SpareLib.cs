/*
 * Wraps one spare-part library row (pms_SpareLib) as a change-notifying object, and adds catalogue
 * lookups, search queries and transactional soft-delete and accept logic. Property setters write
 * straight into the underlying entity and raise PropertyChanged. Section and ChangeInfo are
 * wrapped lazily, but only from navigation data that is already loaded. The *InTransact methods
 * share a list of UsedContext: each one appends the contexts it touched. The public wrappers
 * (SetUnActive, AddByExchange1C, SavingByExchange1C) run them inside a TransactionScope, commit,
 * call AcceptAllChanges on every recorded context, and dispose the contexts in a finally block.
 * Static queries each open their own short-lived context and wrap the rows they return.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    /// <summary>
    /// Relies on the inherited _entityObj, _context and State. Implements the old-copy contract
    /// through GetCurrnetOldCopy and IsOldCopyNonEmpty.
    /// </summary>
    public class PMS_SpareLib : PMS_ChangingEntity, PMS_ICouldHaveOldCopy 
    {
        #region Fields
        /// <summary>
        /// Passed to every base constructor. It names the same set that the queries below read
        /// through context.pms_SpareLibs.
        /// </summary>
        internal static string EntitySetName
        {
            get { return "pms_SpareLibs"; }
        }
        internal static string EntityName
        {
            get { return "pms_SpareLib"; }
        }

        /// <summary>
        /// Typed view over the inherited _entityObj. The cast throws InvalidCastException if the
        /// base holds an entity of another type.
        /// </summary>
        private pms_SpareLib _entity {
            get { return (pms_SpareLib)_entityObj; }
            set { _entityObj = value; }
        }
        
        /// <summary>
        /// Cached wrapper, filled by the lazy getter of Section or by its setter. It stays null
        /// until then.
        /// </summary>
        private PMS_MaterialCatalogueSection _Section;
        private ChangeInfoRecord _ChangeInfo;
        /// <summary>
        /// Files stays null until LoadingFiles runs or a caller assigns it. Spare_ShipList stays
        /// null until LoadSpare_Ship runs. The delete paths treat a null Spare_ShipList as having
        /// no bindings to remove.
        /// </summary>
        private List<PMS_SpareLib_File> _Files;
        private List<PMS_Spare_Ship> _Spare_ShipList;
        #endregion

        #region Properties
        #region Attributes
        public override int Id 
        {
            get { return _entity.Id; }
            set { _entity.Id = value; } 
        }
        public string Name
        {
            get { return _entity.Name; }
            set {
                _entity.Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }
        public string Parameters
        {
            get { return _entity.Parameters; }
            set {
                _entity.Parameters = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Parameters"));
            }
        }
        /// <summary>
        /// Stored as int in the entity and cast in both directions. An int with no matching
        /// UnitValue member passes through unchanged.
        /// </summary>
        public UnitValue Unit
        {
            get { return (UnitValue)_entity.Unit; }
            set {
                _entity.Unit = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unit"));
            }
        }
        public string AdditionalInfo
        {
            get { return _entity.AdditionalInfo; }
            set {
                _entity.AdditionalInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AdditionalInfo"));
            }
        }
        public string CatalogueNumber
        {
            get { return _entity.CatalogueNumber; }
            set {
                _entity.CatalogueNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CatalogueNumber"));
            }
        }
        /// <summary>
        /// Maps to IdMCatalogSection. Null means the spare belongs to no catalogue section, which
        /// is what IsContainInMaterialCatalogue reports.
        /// </summary>
        public int? IdMaterialCatalogSection
        {
            get { return _entity.IdMCatalogSection; }
            set {
                _entity.IdMCatalogSection = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdMaterialCatalogSection"));
            }
        }
        public int? IDLib
        {
            get { return _entity.IDLib; }
            set {
                _entity.IDLib = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IDLib"));
            }
        }
        public bool IsActive
        {
            get { return _entity.IsActive; }
            set
            {
                _entity.IsActive = value;
                // Uses the expression-based notifier, where the other setters pass a string name.
                // Both forms notify listeners.
                RaisePropertyChanged(() => IsActive);
            }
        }
        public override int IdChangeInfo
        {
            get { return _entity.IdChangeInfo; }
            set
            {
                _entity.IdChangeInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdChangeInfo"));
            }
        }
        /// <summary>
        /// The id chosen depends on State: NormalOnlyUse returns IDLib, Normal returns the record's
        /// own Id, and any other state returns null. For example, a Normal record with Id 42 yields
        /// 42. State.Value throws if State holds no value.
        /// </summary>
        public int? IDSpareInLib
        {
            get
            {
                switch (State.Value)
                {
                    case EntityState.NormalOnlyUse:
                        return IDLib;
                    case EntityState.Normal:
                        return Id;
                    default:
                        return null;
                }
            }
        }
        /// <summary>
        /// Always null for this type; the setter discards its value.
        /// </summary>
        public override int? IDOuter {
            get { return null; }
            set { }
        }
        public bool IsContainInMaterialCatalogue {
            get { return IdMaterialCatalogSection.HasValue; }
        }
        /// <summary>
        /// Walks Section, then its Catalogue, then Name, and returns null as soon as any link is
        /// missing.
        /// </summary>
        public string Catalogue
        {
            get { return (MaterialCatalogue != null) ? MaterialCatalogue.Name : null; }
        }
        public string Ref1C
        {
            get { return _entity.Ref1C; }
            set {
                _entity.Ref1C = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ref1C"));
            }
        }
        #endregion
        /// <summary>
        /// The getter never queries the database. It wraps the navigation only when a section id is
        /// set and the reference was already included when loading. Otherwise it returns null,
        /// unless the setter supplied a wrapper. The setter changes only the cached wrapper, not
        /// IdMaterialCatalogSection. It also notifies MaterialCatalogue because that value is
        /// derived from Section.
        /// </summary>
        public PMS_MaterialCatalogueSection Section {
            get {
                if (_Section == null && IdMaterialCatalogSection.HasValue 
                        && _entity.pms_MaterialCatalogueSectionReference.IsLoaded == true)
                    _Section = new PMS_MaterialCatalogueSection(_entity.pms_MaterialCatalogueSection);
                return _Section;
            } 
            set {
                _Section = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Section"));
                OnPropertyChanged(new PropertyChangedEventArgs("MaterialCatalogue"));
            }
        }
        public PMS_MaterialCatalogue MaterialCatalogue
        {
            get { return (Section != null) ? Section.Catalogue : null; }
        }
        /// <summary>
        /// Lazy like Section: it returns null when the change-info reference was not loaded. For
        /// that reason SetUnActiveInTransact calls LoadChangeInfo first.
        /// </summary>
        public override ChangeInfoRecord ChangeInfo {
            get {
                if (_ChangeInfo == null && _entity.C_ChangeInfoReference.IsLoaded == true)
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }
            set {
                _ChangeInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfo"));
            }
        }
        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.SpareLib; }
        }
        
        /// <summary>
        /// Plain list holders. Assigning them raises no change notification.
        /// </summary>
        public List<PMS_SpareLib_File> Files 
        {
            get { return _Files; }
            set { _Files = value; }
        }
        public List<PMS_Spare_Ship> Spare_ShipList
        {
            get { return _Spare_ShipList; }
            set { _Spare_ShipList = value; }
        }
        #endregion

        #region Constuctor
        /// <summary>
        /// A brand-new entity starts active; going through the property raises its notification.
        /// </summary>
        public PMS_SpareLib()
            : base(EntitySetName)
        {
            _entity = new pms_SpareLib();
            IsActive = true;
        }
        public PMS_SpareLib(int id)
            : base(EntitySetName, id)
        {
        }
        /// <summary>
        /// Loads by id. The flag controls whether the section and its catalogue are included, so
        /// that Section and MaterialCatalogue can resolve without a further query.
        /// </summary>
        public PMS_SpareLib(int id, bool loadMatirialCatalogInfo)
            : base(EntitySetName)
        {
            createContextAndEntity(id, loadMatirialCatalogInfo);
        }
        internal PMS_SpareLib(pms_SpareLib entity)
            : base(EntitySetName, entity)
        { }
        internal PMS_SpareLib(pms_SpareLib entity, MainContext context)
            : base(EntitySetName, entity, context)
        { }

        /// <summary>
        /// Copies only these six descriptive fields. Id, IDLib, Ref1C, change info and the Section
        /// wrapper are not carried over, and IsActive stays true from this(). The copy is therefore
        /// a new, unsaved active record.
        /// </summary>
        internal PMS_SpareLib(PMS_SpareLib copyFromObj)
            : this()
        {
            Name = copyFromObj.Name;
            Parameters = copyFromObj.Parameters;
            Unit = copyFromObj.Unit;
            AdditionalInfo = copyFromObj.AdditionalInfo;
            CatalogueNumber = copyFromObj.CatalogueNumber;
            IdMaterialCatalogSection = copyFromObj.IdMaterialCatalogSection;
        }
        /// <summary>
        /// Opens a new context owned by this object and includes change info. First throws
        /// InvalidOperationException when no row has this id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_SpareLibs
                     .Include(ChangeInfoRecord.EntityName)
                     .Where(item => item.Id == id).First();
        }
        /// <summary>
        /// Создание контекста и поля сущности с указанием догрузить ли инфу о каталоге
        /// </summary>
        /// <param name="id">ссылка</param>
        /// <param name="loadMatirialCatalogInfo">загружать инфу о каталоге</param>
        protected void createContextAndEntity(int id, bool loadMatirialCatalogInfo)
        {
            // With the flag false this falls back to the single-argument load. With it true, the
            // include path section.catalogue is added on top of change info.
            if (!loadMatirialCatalogInfo)
            {
                createContextAndEntity(id);
                return;
            }
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_SpareLibs
                     .Include(ChangeInfoRecord.EntityName)
                     .Include(PMS_MaterialCatalogueSection.EntityName + "." + PMS_MaterialCatalogue.EntityName)
                     .Where(item => item.Id == id).First();
        }
        /// <summary>
        /// Returns a blank instance; "as T" yields null when T is not compatible with PMS_SpareLib.
        /// </summary>
        public override T SelfConstructor<T>()
        {
            return new PMS_SpareLib() as T;
        }
        #endregion

        #region Inner methods

        #region Delete

        /// <summary>
        /// Removes object and job links that reach this spare through its ship bindings. Template
        /// object and job links are removed only when the application is not running as the ship
        /// module.
        /// </summary>
        private void deleteSpareRefInTransact(ref List<UsedContext> listUsedContext)
        {
            List<PMS_Entity_Spare> entitySpareList = GetLinksWithEntities();
            PMS_Entity_Spare.DeleteSpareListInTransact(entitySpareList, ref listUsedContext);
            
            if (!BaseLib.AppManager.CommonInfo.Module_IsShip)
            {
                List<PMS_TEntity_Spare> entityTSpareList = GetLinksWithTEntities();
                PMS_TEntity_Spare.DeleteSpareListInTransact(entityTSpareList, ref listUsedContext);
            }
        }

        /// <summary>
        /// Loads the file list if needed, then reattaches each file to a new context and deletes
        /// it. The deletions join the shared context list.
        /// </summary>
        private void deleteFilesInTransact(ref List<UsedContext> listUsedContext)
        {
            LoadingFiles();
            foreach (PMS_SpareLib_File file in Files)
            {
                file.AttachEntityToNewContext(null);
                file.DeleteInTransact(ref listUsedContext);
            }
        }
        
        /// <summary>
        /// Files are deleted before the base check queues its own work, so they are part of the
        /// same transaction.
        /// </summary>
        internal override void CheckForDelete_AddRemoveCommand(ref List<UsedContext> listUsedContext, 
            MainContext context = null)
        {
            deleteFilesInTransact(ref listUsedContext);
            base.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
        }
        /// <summary>
        /// Each ship binding that is already loaded is deleted in its own fresh context, and that
        /// context is recorded so the caller commits it. Bindings are deleted before the base
        /// deletes the library record itself.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            #region Delete Spare_Ship
            if (Spare_ShipList != null)
            {
                foreach (PMS_Spare_Ship item in Spare_ShipList)
                {
                    item.AttachEntityToNewContext(null);
                    item.DeleteInTransact(ref listUsedContext);
                    listUsedContext.Add(new UsedContext(item._context, true));
                }
            }
            #endregion
            
            base.DeleteInTransact(ref listUsedContext);
        }
        /// <summary>
        /// Links to objects and jobs go first, then the record together with its loaded ship
        /// bindings.
        /// </summary>
        internal override void DeleteWithRelatedEntitiesInTransact(ref List<UsedContext> listUsedContext)
        {
            #region Binding of Spare and Entities
            deleteSpareRefInTransact(ref listUsedContext);
            #endregion
            DeleteInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Soft delete. Links, files and any old copy are removed, then an imitator of this record
        /// is saved. The imitator has IsActive false, Ref1C cleared and, if set, its catalogue
        /// section cleared. After this, GetSpareByRef1C and the active-only queries no longer
        /// return it.
        /// </summary>
        internal void SetUnActiveInTransact(ref List<UsedContext> listUsedContext)
        {
            deleteSpareRefInTransact(ref listUsedContext);
            deleteFilesInTransact(ref listUsedContext);
            // The ChangeInfo getter never fetches data, so change info is loaded explicitly before
            // the old copy and the imitator are handled.
            if (ChangeInfo == null)
                LoadChangeInfo();
            if (IsOldCopyNonEmpty)
            {
                var oldCopy = GetCurrnetOldCopy() as PMS_SpareLib_OldCopy;
                oldCopy.DeleteInTransact(ref listUsedContext);
            }
            // The imitator, not this object, carries the new values. It gets its own context so
            // the save joins the shared list.
            PMS_SpareLib selfImitator = CreateSelfImitator<PMS_SpareLib>();
            selfImitator.AttachEntityToNewContext(null);
            selfImitator.IsActive = false;
            selfImitator.Ref1C = null;
            if (IdMaterialCatalogSection.HasValue)
                selfImitator.IdMaterialCatalogSection = null;
            selfImitator.SaveInTransact(ref listUsedContext);
        }
        #endregion
        /// <summary>
        /// After the base acceptance, all ship bindings of this spare are read in a separate
        /// context and checked for acceptance there. SaveChanges with only DetectChangesBeforeSave
        /// leaves the tracked changes pending, and the context is recorded so the caller's loop
        /// accepts them after commit. Files are then loaded and accepted one by one, each in its
        /// own new context.
        /// </summary>
        internal override void AcceptInTransact(ref List<UsedContext> listUsedContext,
            UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            base.AcceptInTransact(ref listUsedContext, updateChangeInfo, context);
            //начали иметь дело с другим контекстом - надо все подтягивать
            MainContext contextLocal = MainEntity.CreateCurrentContext();
            var explodedList = PMS_Spare_Ship.GetAllBySpareLib(this, true, contextLocal);
            foreach (PMS_Spare_Ship item in explodedList)
                item.CheckForAcceptInTransact(updateChangeInfo, contextLocal);
            contextLocal.SaveChanges(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(contextLocal, true));
            //второй контекст
            var filesList = PMS_SpareLib_File.GetAllForSpareLibWithFullInfo(this).Cast<PMS_SpareLib_File>().ToList();
            foreach (PMS_SpareLib_File file in filesList)
            {
                file.AttachEntityToNewContext(null);
                file.AcceptInTransact(ref listUsedContext, updateChangeInfo);
            }
        }
        /// <summary>
        /// Acceptance runs only when State is Waiting; any other state, or no state, leaves the
        /// record untouched. The record is attached to the given context first, or to a new one
        /// when null is passed.
        /// </summary>
        internal void AcceptIfRequiredBeforUsingInTransact(ref List<UsedContext> listUsedContext, 
            UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            if (State == EntityState.Waiting)
            {
                AttachEntityToNewContext(context);
                AcceptInTransact(ref listUsedContext, updateChangeInfo);
            }
        }
        #endregion

        #region Static members
        /// <summary>
        /// Returns the spares of one section ordered by Name. Each result gets the passed section
        /// wrapper, so Section resolves even though the section reference was not included. section
        /// must not be null.
        /// </summary>
        public static ObservableCollection<PMS_SpareLib> GetAllForCatalogSection(PMS_MaterialCatalogueSection section)
        {
            ObservableCollection<PMS_SpareLib> result = new ObservableCollection<PMS_SpareLib>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var entitySetList = context.pms_SpareLibs.Include(ChangeInfoRecord.EntityName)
                    .Where(item => item.IdMCatalogSection == section.Id)
                    .OrderBy(item => item.Name);
                foreach (pms_SpareLib item in entitySetList)
                {
                    PMS_SpareLib entity = new PMS_SpareLib(item);
                    entity.Section = section;
                    result.Add(entity);
                }
            }
            return result;
        }
        /// <summary>
        /// Runs one query per id and appends the results in list order. Rows are sorted by Name
        /// only within each section. For example, ids [5, 2] give section 5's spares by name, then
        /// section 2's. A repeated id yields the same spares twice. Each spare gets a section
        /// wrapper built from its id.
        /// </summary>
        public static ObservableCollection<PMS_SpareLib> GetAllForListCatalogSection(List<int> IdSectionsList)
        {
            ObservableCollection<PMS_SpareLib> result = new ObservableCollection<PMS_SpareLib>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                foreach (int item1 in IdSectionsList)
                {
                    var entitySetList = context.pms_SpareLibs.Include(ChangeInfoRecord.EntityName)
                    .Where(item => item.IdMCatalogSection == item1)
                    .OrderBy(item => item.Name);
                    foreach (pms_SpareLib item in entitySetList)
                    {
                        PMS_SpareLib entity = new PMS_SpareLib(item);
                        entity.Section = new PMS_MaterialCatalogueSection(item1);
                        result.Add(entity);
                    }
                }                
            }
            return result;
        }
        /// <summary>
        /// Returns an active record with this Ref1C, or null when none exists. When several active
        /// records share the value, the query imposes no order on which one is returned.
        /// </summary>
        public static PMS_SpareLib GetSpareByRef1C(string ref1C)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var searchResult = context.pms_SpareLibs.Include(ChangeInfoRecord.EntityName)
                    .Where(item => item.Ref1C == ref1C).Where(item => item.IsActive).FirstOrDefault();
                if (searchResult == null)
                    return null;
                return new PMS_SpareLib(searchResult);
            }
        }
        /// <summary>
        /// Active catalogue spares that have no binding to the given ship. Change info is not
        /// included, so ChangeInfo on these results stays null until loaded.
        /// </summary>
        public static List<PMS_SpareLib> GetAllFromCataloguesWhichNotUseInShip(int idShip)
        {
            List<PMS_SpareLib> result = new List<PMS_SpareLib>();
            using(MainContext context = MainEntity.CreateCurrentContext())
            {
                var entitySetList = context.pms_SpareLibs.Where(item => item.IdMCatalogSection != null)
                    .Where(item => item.IsActive).Where(item => !item.pms_Spare_Ships.Any(s => s.IdShip == idShip));
                foreach (pms_SpareLib item in entitySetList)
                    result.Add(new PMS_SpareLib(item));
            }
            return result;
        }
        /// <summary>
        /// Active spares outside any catalogue that are not referenced by template objects or jobs,
        /// and whose ship bindings (if any) are not used by objects or jobs. With
        /// onlyWithConfirmState, Waiting and Deleted records are excluded as well. Results are
        /// ordered by Name.
        /// </summary>
        public static ObservableCollection<PMS_SpareLib> GetSparesOfSwarm(bool onlyWithConfirmState)
        {
            ObservableCollection<PMS_SpareLib> result = new ObservableCollection<PMS_SpareLib>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var spareLibQuery = context.pms_SpareLibs.Include(ChangeInfoRecord.EntityName)
                    .AsQueryable();
                if (onlyWithConfirmState)
                {
                    spareLibQuery = spareLibQuery
                        .Where(item => item.C_ChangeInfo.State != (int)EntityState.Waiting)
                        .Where(item => item.C_ChangeInfo.State != (int)EntityState.Deleted);
                }
                spareLibQuery = spareLibQuery.Where(item => item.IsActive).Where(item => item.IdMCatalogSection == null)
                    .Where(item => item.pms_TObject_Spares.Any() == false)
                    .Where(item => item.pms_TJob_Spares.Any() == false);
                var entitySetList = spareLibQuery.Where(item => !item.pms_Spare_Ships.Any(fs => fs.pms_Object_Spares.Any()
                    || fs.pms_Job_Spares.Any())).OrderBy(item => item.Name);
                foreach (pms_SpareLib item in entitySetList)
                    result.Add(new PMS_SpareLib(item));
            }
            return result;
        }
        /// <summary>
        /// Builds one active-only query and narrows it with each filter set in the condition. The
        /// section and catalogue are included so the results can report their Catalogue.
        /// </summary>
        public static ObservableCollection<PMS_SpareLib> GetResultOfSearch(PMS_SpareFilterCondition SearchCondition, 
            BaseLib.CommonProgrammInfo.TypeModule module, bool onlyWithConfirmState)
        {
            ObservableCollection<PMS_SpareLib> result = new ObservableCollection<PMS_SpareLib>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var entitySetList = context.pms_SpareLibs.Include(ChangeInfoRecord.EntityName).Include(
                    PMS_MaterialCatalogueSection.EntityName + "." + PMS_MaterialCatalogue.EntityName)
                    .Where(item => item.IsActive);
                if (onlyWithConfirmState)
                {
                    entitySetList = entitySetList
                        .Where(item => item.C_ChangeInfo.State != (int)EntityState.Waiting)
                        .Where(item => item.C_ChangeInfo.State != (int)EntityState.Deleted);
                }
                #region ID
                // How ID is read depends on the module. Ship matches IDLib. SpareLib matches the
                // record's own Id and also excludes Waiting records. Any other module matches Id
                // only.
                if (SearchCondition.ID != null)
                {
                    if (module == BaseLib.CommonProgrammInfo.TypeModule.Ship)
                        entitySetList = entitySetList.Where(item => item.IDLib == SearchCondition.ID);
                    else if (module == BaseLib.CommonProgrammInfo.TypeModule.SpareLib)
                        entitySetList = entitySetList
                            .Where(item => item.Id == SearchCondition.ID && item.C_ChangeInfo.State != (int)EntityState.Waiting);
                    else
                        entitySetList = entitySetList.Where(item => item.Id == SearchCondition.ID);
                }
                #endregion   
                #region CatalogType
                // All keeps records whose section has a catalogue id; Specific keeps those in the
                // given catalogue. Any other value applies no catalogue filter.
                switch (SearchCondition.CatalogType)
                {
                    case TypeItem.All:
                        entitySetList = entitySetList.Where(item => item.pms_MaterialCatalogueSection
                            .IdMaterialCatalogue != null);
                        break;
                    case TypeItem.Specific:
                        entitySetList = entitySetList
                            .Where(item => item.pms_MaterialCatalogueSection.IdMaterialCatalogue == SearchCondition.IdMaterialCatalog);
                        break;
                    default:
                        break;
                }
                #endregion
                #region AgreementType
                // Complete agreement compares exactly; otherwise Contains gives substring
                // matching, so Name "bolt" also matches "Anchor bolt M12". Null or whitespace-only
                // inputs are skipped. Non-blank inputs are used untrimmed, so surrounding spaces
                // take part in the match.
                if (SearchCondition.IsCompleteAgreement == true)
                {
                    if (SearchCondition.CatalogueNumber != null && SearchCondition.CatalogueNumber.Trim() != String.Empty)
                        entitySetList = entitySetList.Where(item => item.CatalogueNumber == SearchCondition.CatalogueNumber);
                    if (SearchCondition.Name != null && SearchCondition.Name.Trim() != String.Empty)
                        entitySetList = entitySetList.Where(item => item.Name == SearchCondition.Name);
                }
                else
                {
                    if (SearchCondition.CatalogueNumber != null && SearchCondition.CatalogueNumber.Trim() != String.Empty)
                        entitySetList = entitySetList.Where(item =>
                            item.CatalogueNumber.Contains(SearchCondition.CatalogueNumber));
                    if (SearchCondition.Name != null && SearchCondition.Name.Trim() != String.Empty)
                        entitySetList = entitySetList.Where(item => item.Name.Contains(SearchCondition.Name));
                }
                #endregion
                entitySetList = entitySetList.OrderBy(item => item.Name);
                foreach (pms_SpareLib item in entitySetList)
                    result.Add(new PMS_SpareLib(item));
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Loads the file list only once. Later calls keep the cached list even if the database
        /// changed; setting Files to null forces a reload.
        /// </summary>
        public void LoadingFiles()
        {
            if (Files == null)
                Files = PMS_SpareLib_File.GetAllForSpareLibWithFullInfo(this).Cast<PMS_SpareLib_File>().ToList();

        }
        /// <summary>
        /// Always reloads and replaces the list. DeleteInTransact and SetUnActive iterate whatever
        /// this method left there.
        /// </summary>
        public void LoadSpare_Ship()
        {
            Spare_ShipList = PMS_Spare_Ship.GetAllBySpareLib(this, false, null);
        }
        /// <summary>
        /// The catalogue comes from the argument, else from Section's catalogue, else an exception
        /// is thrown. Because Section resolves only from a loaded reference or an assigned wrapper,
        /// a record loaded without catalogue info and given no argument reaches the throw.
        /// </summary>
        public bool IsExistSpareWithSameCatalogNum(int? testIdMaterialCatalogue = null)
        {
            //проверка на то есть ли элемент с таким же каталожным номером в указанном каталоге
            int? buffer;
            if (testIdMaterialCatalogue != null)
                buffer = testIdMaterialCatalogue;
            else if (Section != null)
                buffer = Section.IdMaterialCatalogue;
            else
                throw new System.Exception("Inner Error: Hasn't been set the partition for check!");
            // The query returns the Id of another record with the same catalogue number in that
            // catalogue, or 0 when there is none. For example, own Id 10 and a match with Id 17
            // give 17, so the result is true.
            int resultCount = 0;
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                    resultCount= context.pms_SpareLibs
                        .Where(item => item.CatalogueNumber == CatalogueNumber)
                        .Where(item => item.pms_MaterialCatalogueSection.IdMaterialCatalogue == buffer)
                        .Where(item => item.Id != Id)
                        .Select(item => item.Id).FirstOrDefault();
            }
            return resultCount > 0;
        }
        /// <summary>
        /// True when template objects or jobs reference this spare, or when any of its ship
        /// bindings is used by an object or job. This is the same usage test that GetSparesOfSwarm
        /// excludes.
        /// </summary>
        public bool IsUsedBySomeOne()
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                return context.pms_SpareLibs.Where(item => item.Id == Id).Any(item => item.pms_TObject_Spares.Any() ||
                    item.pms_TJob_Spares.Any() || item.pms_Spare_Ships.Any(fs => fs.pms_Object_Spares.Any() || fs.pms_Job_Spares.Any()));
            }
        }
        /// <summary>
        /// Collects object links, then job links, that point at this spare through its ship
        /// bindings. The context is disposed before the list is returned, so callers reattach the
        /// wrappers before deleting them.
        /// </summary>
        public List<PMS_Entity_Spare> GetLinksWithEntities()
        {
            List<PMS_Entity_Spare> result = new List<PMS_Entity_Spare>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                foreach (pms_Object_Spare item in context.pms_Object_Spares.Where(item => item.pms_Spare_Ship.IdSpareLib == Id))
                {
                    result.Add(new PMS_Object_Spare(item));
                }
                foreach (pms_Job_Spare item in context.pms_Job_Spares.Where(item => item.pms_Spare_Ship.IdSpareLib == Id))
                {
                    result.Add(new PMS_Job_Spare(item));
                }
            }
            return result;
        }
        /// <summary>
        /// Template object and job links refer to the library spare directly through IdSpareLib
        /// rather than through a ship binding.
        /// </summary>
        public List<PMS_TEntity_Spare> GetLinksWithTEntities()
        {
            List<PMS_TEntity_Spare> result = new List<PMS_TEntity_Spare>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                foreach (pms_TObject_Spare item in context.pms_TObject_Spares.Where(item => item.IdSpareLib == Id))
                {
                    result.Add(new PMS_TObject_Spare(item));
                }
                foreach (pms_TJob_Spare item in context.pms_TJob_Spares.Where(item => item.IdSpareLib == Id))
                {
                    result.Add(new PMS_TJob_Spare(item));
                }
            }
            return result;
        }

        /// <summary>
        /// Runs as one transaction. It soft-deletes this record, deletes the given ship bindings in
        /// their own contexts, and queues each pending remove command from the loaded bindings. If
        /// an exception occurs before Complete, the uncompleted scope rolls back. The finally block
        /// disposes the contexts either way.
        /// </summary>
        public void SetUnActive(List<PMS_Spare_Ship> spareShipForDeleting)
        {
            using (System.Transactions.TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    #region Exec deleting of Spare_Ship list
                    SetUnActiveInTransact(ref listUsedContext);
                    if (spareShipForDeleting != null)
                        foreach (PMS_Spare_Ship item in spareShipForDeleting)
                        {
                            PMS_Spare_Ship entity = item;
                            entity.AttachEntityToNewContext(null);
                            entity.DeleteInTransact(ref listUsedContext);
                            listUsedContext.Add(new UsedContext(entity._context, true));
                        }
                    if (Spare_ShipList != null)
                        foreach (PMS_Spare_Ship item in Spare_ShipList.Where(i => i.RemoveCommand != null))
                        {
                            PMS_Spare_Ship entity = item;
                            ChangingEntityManager.AddRemoveCommandInTransact(entity.RemoveCommand,
                                ref listUsedContext);
                        }
                    #endregion
                    // Changes are accepted in each recorded context only after the transaction
                    // commits, so a failed commit leaves their tracked changes pending.
                    transaction.Complete();
                    foreach (UsedContext item in listUsedContext)
                        item.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }
        }

        #region ExchangeMethods
        /// <summary>
        /// Adds every record in one transaction. A failure on any item rolls back all the adds, and
        /// each context is still disposed.
        /// </summary>
        public static void AddByExchange1C(ObservableCollection<PMS_SpareLib> dataSet)
        {
            using (System.Transactions.TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    ExecuteAddingByExchange1CInTransact(dataSet, ref listUsedContext);
                    transaction.Complete();
                    foreach (UsedContext item in listUsedContext)
                        item.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }
        }
        private static void ExecuteAddingByExchange1CInTransact(ObservableCollection<PMS_SpareLib> entitySet, 
            ref List<UsedContext> listUsedContext)
        {
            foreach (PMS_SpareLib item in entitySet)
            {
                item.AddInTransact(ref listUsedContext);
            }
        }
        /// <summary>
        /// Same transaction pattern as AddByExchange1C, but each item is saved as an existing
        /// record instead of added.
        /// </summary>
        public static void SavingByExchange1C(ObservableCollection<PMS_SpareLib> dataSet)
        {
            using (System.Transactions.TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    ExecuteSavingByExchange1CInTransact(dataSet, ref listUsedContext);
                    transaction.Complete();
                    foreach (UsedContext item in listUsedContext)
                        item.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }
        }
        private static void ExecuteSavingByExchange1CInTransact(ObservableCollection<PMS_SpareLib> entitySet, 
            ref List<UsedContext> listUsedContext)
        {
            foreach (PMS_SpareLib item in entitySet)
            {
                item.SaveInTransact(ref listUsedContext);
            }
        }
        #endregion

        /// <summary>
        /// Delegates to the old-copy class, which looks up the stored old copy for this record.
        /// </summary>
        public PMS_IOldCopy GetCurrnetOldCopy()
        {
            return PMS_SpareLib_OldCopy.GetOldCopy(this);
        }

        /// <summary>
        /// Passing null lets the base attach the entity to a new context before a save.
        /// </summary>
        public void CreateContextForSaving()
        {
            AttachEntityToNewContext(null);
        }
        /// <summary>
        /// Returns Name, which may be null for a new record.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

}

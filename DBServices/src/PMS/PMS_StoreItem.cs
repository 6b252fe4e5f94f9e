/*
 * Wraps a pms_StoreItem row, a quantity of a spare part kept either in the company store or in a
 * ship store, as a change-tracked entity that raises property-change notifications. Instance
 * properties write straight through to the underlying entity. NumberMin, IsInsufficient and
 * FreeReserveCount are computed from Number, NumberMinAdditionaly, RequiredNumberForObjects and
 * ReserveCount; the last two live only in memory and are filled by CountNumberMin, CountReserve or
 * the static loaders. Add and SetUnActive each open a TransactionScope and collect every context
 * used into a list. Changes on those contexts are accepted only after Complete, and in finally the
 * contexts that ask for it are disposed. The static loaders filter active items, project each row
 * with its related rows and a required-for-objects sum into __selector, then convert each row into
 * a PMS_StoreItem.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using DBServices.EDM;
using BaseLib;

namespace DBServices.PMS
{
    /// <summary>Предметы на складах</summary>
    public class PMS_StoreItem:ChangingEntity<pms_StoreItem>
    {

        private UsualEntity.ChangeInfoRecord _ChangeInfo;

        #region Компоненты

        /// <summary> Справочник запасных частей</summary>
        private PMS_SpareLib _SpareLib;
        /// <summary> Запасная часть на судне</summary>
        private PMS_Spare_Ship _SpareShip;
        /// <summary> Местоположение</summary>
        private PMS_StoreLocation _Location;
        /// <summary> Раздел склада</summary>
        private PMS_StoreSection _Section;
        /// <summary>Учетные записи на складе</summary>
        private ObservableCollection<PMS_StoreInventoryRecord> _StoreInventoryRecords;
        #endregion

        #region EntityType

        /// <summary>
        /// EntitySetName is passed to every base constructor below, so the base class always works
        /// against this entity set.
        /// </summary>
        internal static string EntitySetName { get { return "pms_StoreItems"; } }
        internal static string EntityName { get { return "pms_StoreItem"; } }
        #endregion

        #region ИдСпис
        /// <summary> ИдСпис</summary>
        public int IdSpareLib
        {
            // The simple properties read and write the wrapped entity directly, and each setter
            // notifies its own name.
            get { return _entity.IdSpareLib; }
            set
            {
                _entity.IdSpareLib = value;
                RaisePropertyChanged(() => IdSpareLib);
            }
        }
        #endregion

        #region IdSpare_Ship
        /// <summary> IdSpare_Ship</summary>
        public int? IdSpare_Ship
        {
            get { return _entity.IdSpare_Ship; }
            set
            {
                _entity.IdSpare_Ship = value;
                RaisePropertyChanged(() => IdSpare_Ship);
            }
        }
        #endregion

        #region IdLocation

        /// <summary>Id местоположения</summary>
        public int? IdLocation
        {
            get { return _entity.IdLocation; }
            set
            {
                _entity.IdLocation = value;
                RaisePropertyChanged(() => IdLocation);
            }
        }
        #endregion

        #region IdStoreSection

        /// <summary>Id раздела склада</summary>
        public int? IdStoreSection
        {
            get { return _entity.IdStoreSection; }
            set
            {
                _entity.IdStoreSection = value;
                RaisePropertyChanged(() => IdStoreSection);
            }
        }
        #endregion

        #region Note
        /// <summary>Примечание</summary>
        public string Note
        {
            get { return _entity.Note; }
            set
            {
                _entity.Note = value;
                RaisePropertyChanged(() => Note);
            }
        }
        #endregion

        #region Number
        /// <summary>Фактическое количество</summary>
        public decimal Number
        {
            get { return _entity.Number; }
            set
            {
                _entity.Number = value;
                RaisePropertyChanged(() => Number);
                // FreeReserveCount is Number minus ReserveCount and has no setter of its own, so
                // bindings to it are refreshed here as well.
                RaisePropertyChanged(() => FreeReserveCount);
            }
        }
        #endregion

        #region NumberMinAdditionaly

        /// <summary>Количество запасных частей (дополнительных) минимально необходимое на складе</summary>
        public decimal NumberMinAdditionaly
        {
            get { return _entity.NumberMinAdditionaly; }
            set
            {
                _entity.NumberMinAdditionaly = value;
                RaisePropertyChanged(() => NumberMinAdditionaly);
                // NumberMin is RequiredNumberForObjects plus this value, so its bindings are
                // refreshed together with it.
                RaisePropertyChanged(() => NumberMin);
            }
        }
        #endregion

        #region IsActive

        /// <summary>Актуален</summary>
        public bool IsActive
        {
            get { return _entity.IsActive; }
            set
            {
                _entity.IsActive = value;
                RaisePropertyChanged(() => IsActive);
            }
        }
        #endregion

        #region Производные свойства

        /// <summary>Признак того помещается ли эта запись в каком либо разделе склада</summary>
        public bool IsInStoreSection
        {
            // Derived only from the key, so the Section wrapper does not need to be loaded.
            get { return IdStoreSection != null; }
        }

        /// <summary>
        /// Not stored in the entity. It stays 0 until CountNumberMin runs or a static loader sets
        /// it from the projected sum.
        /// </summary>
        private decimal _RequiredNumberForObjects;
        /// <summary>Требуемое количество для объектов</summary>
        public decimal RequiredNumberForObjects
        {
            get { return _RequiredNumberForObjects; }
            private set { _RequiredNumberForObjects = value; }
        }

        /// <summary>Количество запасных частей (минимально необходимое)</summary>
        public decimal NumberMin
        {
            // Example: 4 required by objects plus 2 additional gives a NumberMin of 6.
            get { return RequiredNumberForObjects + NumberMinAdditionaly; }
        }

        /// <summary>Признак нехватки запасных частей</summary>
        public bool IsInsufficient
        {
            // Example: with a NumberMin of 6, a Number of 5 is insufficient and a Number of 6 is
            // not, because the comparison is strict.
            get { return (Number < NumberMin); }
        }

        /// <summary>Название местоположения</summary>
        public string LocationName
        {
            // Reads through Location, so it may trigger the lazy wrap below. It is null when no
            // location key is set or the related row was never loaded.
            get { return (Location == null) ? null : Location.Name; }
        }

        /// <summary>Название раздела</summary>
        public string SectionName
        {
            get { return (Section == null) ? null : Section.Name; }
        }

        /// <summary>
        /// Held only in memory and never read from the entity. It is filled by CountReserve,
        /// ConvertToMainEntity or GetBySpareLibId.
        /// </summary>
        private decimal _ReserveCount;
        /// <summary>Общее количество указанного материала в зарезервированном состоянии</summary>
        public decimal ReserveCount
        {
            get { return _ReserveCount; }
            internal set
            {
                _ReserveCount = value;
                RaisePropertyChanged(() => ReserveCount);
                RaisePropertyChanged(() => FreeReserveCount);
            }
        }

        /// <summary>Количество свободного для резервирования объема материала</summary>
        public decimal FreeReserveCount
        {
            // Can be negative when reserves exceed the stock: Number 3 with ReserveCount 5 gives
            // -2.
            get { return Number - ReserveCount; }
        }
        #endregion

        #region Компоненты

        #region SpareLib        
        /// <summary> Справочник запасных частей</summary>
        public PMS_SpareLib SpareLib
        {
            // On first access the related pms_SpareLib is wrapped, but only if its navigation
            // reference is already loaded. Otherwise the cached wrapper is returned, which may
            // still be null. Once a wrapper is cached, later reads return it unchanged.
            get { return (_SpareLib == null && _entity.pms_SpareLibReference.IsLoaded) ? _SpareLib = new PMS_SpareLib(_entity.pms_SpareLib) : _SpareLib; }
            set
            {
                _SpareLib = value;
                RaisePropertyChanged(() => SpareLib);
            }
        }
        #endregion

        #region SpareShip
        /// <summary> Запасная часть на судне</summary>
        public PMS_Spare_Ship SpareShip
        {
            // Same lazy pattern, except that no wrap is attempted when IdSpare_Ship is null. Items
            // filtered as company store by the loaders below have that key null.
            get { return (_SpareShip == null && IdSpare_Ship != null && _entity.pms_Spare_ShipReference.IsLoaded) ? _SpareShip = new PMS_Spare_Ship(_entity.pms_Spare_Ship) : _SpareShip; }
            set
            {
                _SpareShip = value;
                RaisePropertyChanged(() => SpareShip);
            }
        }
        #endregion

        #region Section
        /// <summary>Раздел склада</summary>
        public PMS_StoreSection Section
        {
            // Same lazy pattern for the section. Nothing is wrapped without a section key or a
            // loaded reference; LoadSection fills it explicitly.
            get { return (_Section == null && IdStoreSection != null && _entity.pms_StoreSectionReference.IsLoaded) ? _Section = new PMS_StoreSection(_entity.pms_StoreSection) : _Section; }
            set
            {
                _Section = value;
                RaisePropertyChanged(() => Section);
            }
        }
        #endregion

        #region Location
        /// <summary>Местоположение</summary>
        public PMS_StoreLocation Location
        {
            // Same lazy pattern for the location. The loaders usually assign it directly through
            // ConvertToMainEntity.
            get { return (_Location == null && IdLocation != null && _entity.pms_StoreLocationReference.IsLoaded) ? _Location = new PMS_StoreLocation(_entity.pms_StoreLocation) : _Location; }
            set
            {
                _Location = value;
                RaisePropertyChanged(() => Location);
            }
        }
        #endregion

        #region StoreInventoryRecords
        /// <summary>Учетные записи на складе</summary>
        public ObservableCollection<PMS_StoreInventoryRecord> StoreInventoryRecords
        {
            get { return _StoreInventoryRecords; }
            set
            {
                _StoreInventoryRecords = value;
                RaisePropertyChanged(() => StoreInventoryRecords);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Fixed type tag, the same for every instance of this class.
        /// </summary>
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.StoreItem; } }

        internal override ChangingEntitySpecificity Specificity
        {
            // A new descriptor is built on each read, with the ship manager, one-way export/import
            // and true as the third argument.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship, ChangingEntitySpecificity.ExportImportType.OneWay, true); }
        }


        #region Конструктор
        /// <summary>
        /// Creates a fresh unsaved entity. The other constructors let the base class load the row
        /// by id, or wrap an existing entity, optionally bound to the given context.
        /// </summary>
        public PMS_StoreItem()
            : base(EntitySetName)
        {
            _entity = new pms_StoreItem();
        }
        public PMS_StoreItem(int id)
            : base(EntitySetName, id)
        {
        }
        internal PMS_StoreItem(pms_StoreItem entity)
            : base(EntitySetName, entity)
        {
        }
        internal PMS_StoreItem(pms_StoreItem entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        /// <summary>
        /// Loads the row with its change-info record, spare-part library entry and store section in
        /// one query, so the SpareLib and Section getters can wrap them without further queries.
        /// Location and ship spare are not included. Single throws when no row has this id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_StoreItems
                .Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName)
                .Include(PMS_SpareLib.EntityName)
                .Include(PMS_StoreSection.EntityName)
                .Single(item => item.Id == id);
        }
        #endregion

        /// <summary>
        /// Gives the change-tracking base class a blank instance of the same type.
        /// </summary>
        internal override ChangingEntity<pms_StoreItem> GetNewChangingIC_EntityObject()
        {
            return new PMS_StoreItem();
        }

        /// <summary>
        /// Deactivates the item in a fixed order. First the active flag and the section key are
        /// cleared. Then change info is ensured: an imitator is attached when none exists, and the
        /// record is updated unconditionally when one is present. After that the item is saved in
        /// the caller's transaction, and only then are all reserves on it deleted. Every context
        /// used is appended to listUsedContext so the caller can accept and dispose it.
        /// </summary>
        internal void SetUnActive(ref List<UsedContext> listUsedContext)
        {
            IsActive = false;
            IdStoreSection = null;
            if (ChangeInfo == null)
                DBServices.ChangingEntityManager.SetChangeInfoImitatorToEntity(this, null);
            if (ChangeInfo != null)
                DBServices.ChangingEntityManager.UpdateChangeInfo(this, updateOnlyIfRequired: false);
            SaveInTransact(ref listUsedContext);
            DeleteAllReserve(ref listUsedContext);
        }

        /// <summary>
        /// The item's inventory records are deleted first and the item itself afterwards, both
        /// within the caller's transaction.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            ChangingEntityManager<PMS_StoreInventoryRecord>.DeleteEntityListInTransact(PMS_StoreInventoryRecord.GetAllForStoreItem(this), ref listUsedContext);
            base.DeleteInTransact(ref listUsedContext);
        }

        /// <summary>Удалить все резервы по данному материалу на складе</summary>
        internal void DeleteAllReserve(ref List<UsedContext> listUsedContext)
        {
            // Both kinds of reserve are loaded, then attached to one new context, so a single
            // SaveChanges writes all their changes together.
            List<PMS_StoreReserve> listReserves = PMS_StoreReserve.GetAllByStoreItem(this);
            List<PMS_StoreReserveForJobPlan> listReservesStoreItem = PMS_StoreReserveForJobPlan.GetAllByStoreItem(this);
            MainContext context = MainEntity.CreateCurrentContext();
            foreach (PMS_StoreReserve reserve in listReserves)
            {
                reserve.AttachEntityToNewContext(context);
                // CheckForDelete receives null. Whatever it changes on the reserve is written by
                // the SaveChanges below.
                reserve.CheckForDelete(null);
            }
            foreach (PMS_StoreReserveForJobPlan reserveStoreItem in listReservesStoreItem)
            {
                reserveStoreItem.AttachEntityToNewContext(context);
                reserveStoreItem.CheckForDelete(null);
            }
            // The context is registered with isRequireDispose, so the outer Add or SetUnActive
            // accepts its changes after Complete and then disposes it.
            context.SaveChanges();
            listUsedContext.Add(new UsedContext(context, isRequireDispose: true));
        }

        /// <summary>Загрузить раздел склада, в котором лежит запасная часть</summary>
        public void LoadSection()
        {
            // Without a section key there is nothing to load, and Section keeps its previous
            // value.
            if (IdStoreSection == null)
                return;
            // The entity's current context is reused when present, so the section is tracked
            // alongside this item. Otherwise a new context is created and handed to the section
            // wrapper.
            MainContext context = (_currentContext != null) ? _currentContext : MainEntity.CreateCurrentContext();
            pms_StoreSection section = context.pms_StoreSections.Where(s => s.Id == IdStoreSection).FirstOrDefault();
            // A key with no matching section leaves Section unchanged.
            if (section != null)
                Section = new PMS_StoreSection(section, context);
        }

        /// <summary>Подсчитать резервы по указанному элементу</summary>
        public void CountReserve()
        {
            // The sum is delegated to PMS_IStoreReserve. The internal setter also notifies
            // FreeReserveCount.
            ReserveCount = PMS_IStoreReserve.CountReserve(this);
        }

        /// <summary>Получить резервы по указанному материалу в разрезе движим складов</summary>
        /// <returns>
        /// Ключ - Id движимого склада; 
        /// Значение - количество зарезервированного материала на данном складе
        /// </returns>
        public Dictionary<int, decimal> GetReserveByStoreItemForEachShips()
        {
            // Maps ship id to the total amount of this item reserved in both reserve tables.
            // Reserves without a ship are grouped under key 0.
            Dictionary<int, decimal> localReserve = new Dictionary<int, decimal>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Grouping and summing run in the database, giving one row per ship for each
                // table.
                var qResrveAssignSt = context.pms_StoreReserves.Where(item => item.IdStoreItem == Id)
                                .GroupBy(item => item.IdShip).Select(item => new { idShip = item.Key ?? 0, countReserve = item.Sum(r => r.Number) });
                var qResrveAssignStJP = context.pms_StoreReserveForJobPlans.Where(item => item.IdStoreItem == Id)
                                .GroupBy(item => item.IdShip).Select(item => new { idShip = item.Key ?? 0, countReserve = item.Sum(r => r.Number) });
                // The totals from the first table seed the map.
                foreach (var resShip in qResrveAssignSt)
                    localReserve.Add(resShip.idShip, resShip.countReserve);

                // Job-plan reserves are merged in. A ship already present gets its amount added,
                // so 3 from store reserves plus 2 from job-plan reserves gives 5. Ships not yet
                // present are inserted.
                foreach (var resShip in qResrveAssignStJP)
                    if (localReserve.ContainsKey(resShip.idShip))
                        localReserve[resShip.idShip] += resShip.countReserve;
                    else
                        localReserve.Add(resShip.idShip, resShip.countReserve);
            }
            return localReserve;
        }

        /// <summary>Подсчитать минимальное количество</summary>
        public void CountNumberMin(bool takeIntoAccountReqNumForObj)
        {
            // When object requirements are to be ignored, the required part is zeroed and
            // NumberMin reduces to NumberMinAdditionaly.
            if (!takeIntoAccountReqNumForObj)
            {
                RequiredNumberForObjects = 0;
            }
            else
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // A ship-store item matches object spares by its own ship spare id. An item
                // without a ship spare matches every object spare whose ship spare points to the
                // same library entry, so requirements from all ships add up.
                var query = context.pms_Object_Spares.AsQueryable();
                if (IdSpare_Ship != null)
                    query = query.Where(item => item.IdSpare == IdSpare_Ship);
                else
                    query = query.Where(item => item.pms_Spare_Ship.IdSpareLib == IdSpareLib);

                // Object spares marked as not used are skipped. Each row contributes its own
                // RequiredNumber, or, when that is null and the row refers to a type-level spare,
                // the type's RequiredNumber. Example: rows 2, null with type value 3, and null
                // without a type give 2 + 3 = 5. An empty set sums to null, which becomes 0.
                RequiredNumberForObjects = query.Where(item => !item.C_ChangeInfo.IsNotUsed)
                    .Sum(item => ((item.RequiredNumber == null) && (item.IdTObject_Spare != null)) ? item.pms_TObject_Spare.RequiredNumber : item.RequiredNumber) ?? 0;
            }
            // Raised by name because RequiredNumberForObjects has a private setter that raises
            // nothing, and both NumberMin and IsInsufficient depend on it.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RequiredNumberForObjects"));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumberMin"));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsInsufficient"));
        }

        /// <summary>
        /// Both steps run in one transaction. The spare-part library entry is accepted or updated
        /// first because the new store item refers to it, and then the item is inserted. SpareLib
        /// must be non-null here because it is dereferenced.
        /// </summary>
        public void Add(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfo)
        {
            using (TransactionScope transactScope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    //Когда складская единица создается на судне: сперва при необходимости, создается/обновляется папка-справочник запасной части, 
                    SpareLib.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, updateChangeInfo, null);
                    //а потом, собсвенно, создается складская единица.
                    AddInTransact(ref listUsedContext);

                    // Complete comes before AcceptAllChanges, so tracked changes are accepted only
                    // once the transaction is marked to commit. An exception skips both steps, and
                    // finally still releases the contexts.
                    transactScope.Complete();
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    // A context is disposed only if it was registered as requiring disposal.
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Перевести в неактивное состояние
        /// </summary>
        public void SetUnActive()
        {
            // Runs the internal SetUnActive, with its save and reserve deletion, as one
            // transaction, using the same complete, accept and dispose sequence as Add.
            using (TransactionScope transactScope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    SetUnActive(ref listUsedContext);

                    transactScope.Complete();
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>Получить список всех действующих материалов на складе</summary>
        /// <param name="module">модуль системы</param>
        /// <param name="isShipStore"> Признак судового склада (true - материалы судового склада указанного судна; false - материалы склада компании)</param>
        /// <param name="idShip"> Id судна, с которого берутся материалы судового склада</param>
        /// <param name="sorter"> Сортировка результата</param>
        public static ObservableCollection<PMS_StoreItem> GetAll(CommonProgrammInfo.TypeModule module, bool isShipStore, int? idShip, PMS_StoreItemSorter sorter)
        {
            var result = new ObservableCollection<PMS_StoreItem>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                // Only active items are considered. In the PMS module the store kind narrows the
                // set: company items have no ship spare, and ship items belong to the ship given
                // by idShip. In other modules all active items pass.
                var query = context.pms_StoreItems.Where(item => item.IsActive);

                if (module == CommonProgrammInfo.TypeModule.PMS)
                {
                        if (!isShipStore)
                            query = query.Where(item => item.IdSpare_Ship == null);
                        else
                            query = query.Where(item => item.IdSpare_Ship != null && item.pms_Spare_Ship.IdShip == idShip);
                }
                IQueryable<__selector> tmp;
                // The PMS company store needs no object requirements, so 0 is projected. The ship
                // store sums requirements for its own ship spare. The remaining case sums over all
                // ship spares of the same library entry. The null-to-type fallback is the same as
                // in CountNumberMin. The ship branch here projects neither change info nor
                // location.
                if (module == CommonProgrammInfo.TypeModule.PMS && !isShipStore)
                    tmp = query.Select(item => new __selector
                    {
                        storeItemEntity = item,
                        spareLib = item.pms_SpareLib,
                        changeInfoSpLib = item.pms_SpareLib.C_ChangeInfo,
                        location = item.pms_StoreLocation,
                        requiredNumberForObj = (decimal?)0
                    });
                else if (isShipStore)
                    tmp = query.Select(item => new __selector
                    {
                        storeItemEntity = item,
                        spareLib = item.pms_SpareLib,
                        requiredNumberForObj = context.pms_Object_Spares
                        .Where(i => i.IdSpare == item.IdSpare_Ship && !i.C_ChangeInfo.IsNotUsed)
                        .Sum(i => ((i.RequiredNumber == null) && (i.IdTObject_Spare != null)) ? (decimal?)i.pms_TObject_Spare.RequiredNumber : i.RequiredNumber)
                    });
                else
                    tmp = query.Select(item => new __selector
                    {
                        storeItemEntity = item,
                        spareLib = item.pms_SpareLib,
                        requiredNumberForObj = context.pms_Object_Spares
                        .Where(i => i.pms_Spare_Ship.IdSpareLib == item.IdSpareLib && !i.C_ChangeInfo.IsNotUsed)
                        .Sum(i => ((i.RequiredNumber == null) && (i.IdTObject_Spare != null)) ? (decimal?)i.pms_TObject_Spare.RequiredNumber : i.RequiredNumber)
                    });
                // The sorter works on the __selector projection, so it can order by related rows
                // or the computed sum.
                if (sorter != null)
                    tmp = sorter.Sort(tmp);
                // The query runs only here, while the context is still open.
                foreach(var i in tmp)
                {
                    result.Add(i.ConvertToMainEntity());
                }
            }
            return result;
        }

        /// <summary>
        /// Row shape shared by the static loaders: the entity plus related rows fetched in the same
        /// query, turned into a wrapper by ConvertToMainEntity.
        /// </summary>
        internal class __selector
        {
            public pms_StoreItem storeItemEntity;
            public pms_SpareLib spareLib;
            public C_ChangeInfo changeInfoSpLib;
            public pms_StoreLocation location;
            public decimal countReverce;
            public decimal countReverceForJobPlan;
            public decimal? requiredNumberForObj;
            public PMS_StoreItem ConvertToMainEntity()
            {
                // Related wrappers are assigned through the setters, so the lazy getters return
                // them and do not depend on loaded references.
                PMS_StoreItem result = new PMS_StoreItem(storeItemEntity);
                if (spareLib != null)
                    result.SpareLib = new PMS_SpareLib(spareLib);
                if (changeInfoSpLib != null)
                    result.SpareLib.ChangeInfo = new UsualEntity.ChangeInfoRecord(changeInfoSpLib);
                // Location is wrapped only when the item has a location key and the row was
                // projected. Projections that omit it leave this step out.
                if (result.IdLocation != null && location != null)
                    result.Location = new PMS_StoreLocation(location);
                // The reserve total comes from the two reserve fields. The required amount falls
                // back to 0 when the projected sum is null, for example when no object spares
                // match.
                result.ReserveCount = countReverce + countReverceForJobPlan;
                result.RequiredNumberForObjects = requiredNumberForObj ?? 0;
                return result;
            }
        }

        /// <summary>Получить список всех материалов на складе для конкретного раздела склада</summary>
        /// <param name="section"> Раздел склада</param>
        /// <param name="module">модуль системы</param>
        /// <param name="isShipStore"> Признак судового склада</param>
        /// <param name="sorter"> Сортировка результата</param>
        /// <param name="pageNavigator">Страница результата</param>
        public static ObservableCollection<PMS_StoreItem> GetAllForStoreSection(PMS_StoreSection section, CommonProgrammInfo.TypeModule module, bool isShipStore, PMS_StoreItemSorter sorter, PageNavigator pageNavigator)
        {
            var result = new ObservableCollection<PMS_StoreItem>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                // All active items in the given section, with no module or ship filter. section
                // must be non-null because its Id is read.
                var query = context.pms_StoreItems.Where(item => item.IsActive).Where(item => item.IdStoreSection == section.Id);
                if (pageNavigator != null)
                {
                    // The total is counted on the unprojected query before paging. When there are
                    // no rows, the empty result is returned without projecting anything.
                    pageNavigator.CountTotalRecords(query);
                    if (pageNavigator.TotalRecords == 0)
                        return result;
                }
                IQueryable<__selector> tmp;
                if (module == CommonProgrammInfo.TypeModule.PMS && !isShipStore)
                    tmp = query.Select(item => new __selector
                        {
                            storeItemEntity = item, 
                            spareLib = item.pms_SpareLib,
                            changeInfoSpLib = item.pms_SpareLib.C_ChangeInfo,
                            location = item.pms_StoreLocation,
                            requiredNumberForObj = (decimal?)0
                        });
                else if (isShipStore)
                    tmp = query.Select(item => new __selector
                        {
                            storeItemEntity = item, 
                            spareLib = item.pms_SpareLib,
                            changeInfoSpLib = item.pms_SpareLib.C_ChangeInfo,
                            location = item.pms_StoreLocation,
                            requiredNumberForObj = context.pms_Object_Spares
                            .Where(i => i.IdSpare == item.IdSpare_Ship && !i.C_ChangeInfo.IsNotUsed)
                            .Sum(i => ((i.RequiredNumber == null) && (i.IdTObject_Spare != null)) ? (decimal?)i.pms_TObject_Spare.RequiredNumber : i.RequiredNumber)
                        });
                else
                    tmp = query.Select(item => new __selector
                        {
                            storeItemEntity = item, 
                            spareLib = item.pms_SpareLib,
                            changeInfoSpLib = item.pms_SpareLib.C_ChangeInfo,
                            location = item.pms_StoreLocation,
                            requiredNumberForObj = context.pms_Object_Spares
                            .Where(i => i.pms_Spare_Ship.IdSpareLib == item.IdSpareLib && !i.C_ChangeInfo.IsNotUsed)
                            .Sum(i => ((i.RequiredNumber == null) && (i.IdTObject_Spare != null)) ? (decimal?)i.pms_TObject_Spare.RequiredNumber : i.RequiredNumber)
                        });
                if (sorter != null)
                    tmp = sorter.Sort(tmp);
                // Paging is applied after sorting, so each page is a slice of the sorted order.
                if (pageNavigator != null)
                    tmp = pageNavigator.LoadDataOnCurrentPage(tmp);
                foreach(var item in tmp)
                {
                    var storeItem = item.ConvertToMainEntity();
                    // Every item receives the caller's section wrapper, so no section has to be
                    // loaded per row.
                    storeItem.Section = section;
                    result.Add(storeItem);
                }
            }
            return result;
        }

        /// <summary>Получить список всех материалов по условиям заданным для статистики</summary>
        /// <param name="module">модуль системы</param>
        /// <param name="isShipStore"> Признак судового склада (true - материалы судового склада указанного судна; false - материалы склада компании)</param>
        /// <param name="idShip"> Id судна, с которого берутся материалы судового склада</param>
        public static ObservableCollection<PMS_StoreItem> GetAllForStatisticsCount(CommonProgrammInfo.TypeModule module, bool isShipStore, int? idShip)
        {
            var result = new ObservableCollection<PMS_StoreItem>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                // Same filters as GetAll. The projection has only the entity and the required sum,
                // with no related rows and no sorting. Items come back with enough data for
                // NumberMin and IsInsufficient, but the projection assigns no SpareLib or Location
                // wrapper.
                var query = context.pms_StoreItems.Where(item => item.IsActive);

                if (module == CommonProgrammInfo.TypeModule.PMS)
                {
                    if (!isShipStore)
                        query = query.Where(item => item.IdSpare_Ship == null);
                    else
                        query = query.Where(item => item.IdSpare_Ship != null && item.pms_Spare_Ship.IdShip == idShip);
                }
                IQueryable<__selector> tmp;
                if (module == CommonProgrammInfo.TypeModule.PMS && !isShipStore)
                    tmp = query.Select(item => new __selector
                    {
                        storeItemEntity = item,
                        requiredNumberForObj = (decimal?)0
                    });
                else if (isShipStore)
                    tmp = query.Select(item => new __selector
                    {
                        storeItemEntity = item,
                        requiredNumberForObj = context.pms_Object_Spares
                        .Where(i => i.IdSpare == item.IdSpare_Ship && !i.C_ChangeInfo.IsNotUsed)
                        .Sum(i => ((i.RequiredNumber == null) && (i.IdTObject_Spare != null)) ? (decimal?)i.pms_TObject_Spare.RequiredNumber : i.RequiredNumber)
                    });
                else
                    tmp = query.Select(item => new __selector
                    {
                        storeItemEntity = item,
                        requiredNumberForObj = context.pms_Object_Spares
                            .Where(i => i.pms_Spare_Ship.IdSpareLib == item.IdSpareLib && !i.C_ChangeInfo.IsNotUsed)
                            .Sum(i => ((i.RequiredNumber == null) && (i.IdTObject_Spare != null)) ? (decimal?)i.pms_TObject_Spare.RequiredNumber : i.RequiredNumber)
                    });
                
                // The rows are enumerated inside the using block, with no sorting or paging.
                foreach (var i in tmp)
                {
                    result.Add(i.ConvertToMainEntity());
                }
            }
            return result;
        }

        /// <summary>Получить результат поиска материалов на складе </summary>
        /// <param name="SearchCondition">Условия поиска (фильтрации)</param>
        /// <param name="module">модуль системы</param>
        /// <param name="isShipStore"> Признак судового склада (true - материалы судового склада указанного судна; false - материалы склада компании)</param>
        /// <param name="idShip"> Id судна, с которого берутся материалы судового склада</param>
        /// <param name="sorter">Сортирока результата</param>
        /// <param name="pageNavigator">Страница результата</param>
        public static ObservableCollection<PMS_StoreItem> GetResultOfSearch(PMS_StoreItemFilterCondition SearchCondition,
                                                                    CommonProgrammInfo.TypeModule module, bool isShipStore, int? idShip,
                                                                    PMS_StoreItemSorter sorter, PageNavigator pageNavigator)
        {
            var result = new ObservableCollection<PMS_StoreItem>();
            using (var context = MainEntity.CreateCurrentContext())
            {

                // The same base filter as GetAll; the search conditions are stacked on top of it.
                var queryMain = context.pms_StoreItems.Where(item => item.IsActive);

                if (module == CommonProgrammInfo.TypeModule.PMS)
                {
                    if (!isShipStore)
                        queryMain = queryMain.Where(item => item.IdSpare_Ship == null);
                    else
                        queryMain = queryMain.Where(item => item.IdSpare_Ship != null && item.pms_Spare_Ship.IdShip == idShip);
                }
                // In the Store module the ID is compared with the library's IDLib field; in other
                // modules it is compared with its key Id.
                if (SearchCondition.ID != null)
                    if (module == CommonProgrammInfo.TypeModule.Store)
                        queryMain = queryMain.Where(item => item.pms_SpareLib.IDLib == SearchCondition.ID);
                    else
                        queryMain = queryMain.Where(item => item.pms_SpareLib.Id == SearchCondition.ID);
                // All keeps any item that has a location, and Specific keeps exactly the chosen
                // location. Any other value leaves the location unfiltered.
                switch(SearchCondition.Location)
                {
                    case TypeItem.All:
                        queryMain = queryMain.Where(item => item.IdLocation != null);
                        break;
                    case TypeItem.Specific:
                        queryMain = queryMain.Where(item => item.IdLocation == SearchCondition.IdLocation);
                        break;
                }

                // Complete agreement requires equality of catalogue number and name; otherwise
                // substring matches are used. Empty or whitespace-only criteria are ignored, and
                // non-empty ones are compared untrimmed.
                if (SearchCondition.IsCompleteAgreement)
                {
                    if (SearchCondition.CatalogueNumber != null && SearchCondition.CatalogueNumber.Trim() != string.Empty)
                        queryMain = queryMain.Where(item => item.pms_SpareLib.CatalogueNumber == SearchCondition.CatalogueNumber);

                    if (SearchCondition.Name != null && SearchCondition.Name.Trim() != string.Empty)
                        queryMain = queryMain.Where(item => item.pms_SpareLib.Name == SearchCondition.Name);
                }
                else
                {
                    if (SearchCondition.CatalogueNumber != null && SearchCondition.CatalogueNumber.Trim() != string.Empty)
                        queryMain = queryMain.Where(item => item.pms_SpareLib.CatalogueNumber.Contains(SearchCondition.CatalogueNumber));

                    if (SearchCondition.Name != null && SearchCondition.Name.Trim() != string.Empty)
                        queryMain = queryMain.Where(item => item.pms_SpareLib.Name.Contains(SearchCondition.Name));
                }
                IQueryable<__selector> query;
                // With paging, the total must count only rows that pass the insufficiency test
                // when that filter is on, so the required sum has to be projected before counting.
                // Otherwise the plain query is counted.
                if (pageNavigator != null)
                {
                    //перед вычислением страниц подсчитывается кол-во записей
                    //что нельзя сделать если не надо будет пересчитывать requiredNumberForObj
                    if (SearchCondition.IsNotSufficient)
                    {
                        //заполнение requiredNumberForObj перед вычислением записей
                        if (module == CommonProgrammInfo.TypeModule.PMS && !isShipStore)
                            query = queryMain.Select(item => new __selector
                            {
                                storeItemEntity = item,
                                requiredNumberForObj = (decimal?)0
                            });
                        else if (isShipStore)
                            query = queryMain.Select(item => new __selector
                            {
                                storeItemEntity = item,
                                requiredNumberForObj = context.pms_Object_Spares
                            .Where(i => i.IdSpare == item.IdSpare_Ship && !i.C_ChangeInfo.IsNotUsed)
                            .Sum(i => ((i.RequiredNumber == null) && (i.IdTObject_Spare != null)) ? (decimal?)i.pms_TObject_Spare.RequiredNumber : i.RequiredNumber)
                            });
                        else
                            query = queryMain.Select(item => new __selector
                            {
                                storeItemEntity = item,
                                requiredNumberForObj = context.pms_Object_Spares
                                .Where(i => i.pms_Spare_Ship.IdSpareLib == item.IdSpareLib && !i.C_ChangeInfo.IsNotUsed)
                                .Sum(i => ((i.RequiredNumber == null) && (i.IdTObject_Spare != null)) ? (decimal?)i.pms_TObject_Spare.RequiredNumber : i.RequiredNumber)
                            });
                        // An item is kept when the required amount plus the additional minimum
                        // exceeds the actual number. Example: required 4 plus additional 2 gives
                        // 6, which is more than a number of 5, so the row passes.
                        query = query.Where(item => ((item.requiredNumberForObj ?? 0) + item.storeItemEntity.NumberMinAdditionaly) > item.storeItemEntity.Number);
                        pageNavigator.CountTotalRecords(query);
                    }
                    else
                        pageNavigator.CountTotalRecords(queryMain);
                    // With no matching rows the method returns before building the full
                    // projection.
                    if (pageNavigator.TotalRecords == 0)
                        return result;
                }
                // The full projection is rebuilt from queryMain, now including library, change
                // info and location for the rows actually returned.
                if (module == CommonProgrammInfo.TypeModule.PMS && !isShipStore)
                    query = queryMain.Select(item => new __selector
                    {
                        storeItemEntity = item,
                        spareLib = item.pms_SpareLib,
                        changeInfoSpLib = item.pms_SpareLib.C_ChangeInfo,
                        location = item.pms_StoreLocation,
                        requiredNumberForObj = (decimal?)0
                    });
                else if (isShipStore)
                    query = queryMain.Select(item => new __selector
                    {
                        storeItemEntity = item,
                        spareLib = item.pms_SpareLib,
                        changeInfoSpLib = item.pms_SpareLib.C_ChangeInfo,
                        location = item.pms_StoreLocation,
                        requiredNumberForObj = context.pms_Object_Spares
                            .Where(i => i.IdSpare == item.IdSpare_Ship && !i.C_ChangeInfo.IsNotUsed)
                            .Sum(i => ((i.RequiredNumber == null) && (i.IdTObject_Spare != null)) ? (decimal?)i.pms_TObject_Spare.RequiredNumber : i.RequiredNumber)
                    });
                else
                    query = queryMain.Select(item => new __selector
                    {
                        storeItemEntity = item,
                        spareLib = item.pms_SpareLib,
                        changeInfoSpLib = item.pms_SpareLib.C_ChangeInfo,
                        location = item.pms_StoreLocation,
                        requiredNumberForObj = context.pms_Object_Spares
                            .Where(i => i.pms_Spare_Ship.IdSpareLib == item.IdSpareLib && !i.C_ChangeInfo.IsNotUsed)
                            .Sum(i => ((i.RequiredNumber == null) && (i.IdTObject_Spare != null)) ? (decimal?)i.pms_TObject_Spare.RequiredNumber : i.RequiredNumber)
                    });

                // The insufficiency filter is applied again on the full projection, so the
                // returned page agrees with the total counted above.
                if (SearchCondition.IsNotSufficient)
                    query = query.Where(item => ((item.requiredNumberForObj ?? 0) + item.storeItemEntity.NumberMinAdditionaly) > item.storeItemEntity.Number);

                if (sorter != null)
                    query = sorter.Sort(query);
                if (pageNavigator != null)
                    query = pageNavigator.LoadDataOnCurrentPage(query);
                // Sorting and paging have already been stacked on the query, which runs here.
                foreach (var i in query)
                {
                    result.Add(i.ConvertToMainEntity());
                }
            }
            return result;
        }

        /// <summary>Получить элемент склада по записи в СУб, имеющей номер с удаоленного судна</summary>
        public static PMS_StoreItem GetBySpareLibId(int spareLibId)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Takes the first active item for the library entry, company or ship store alike.
                // Its reserves are summed in the same query.
                var query = context.pms_StoreItems.Where(item => item.IsActive).Where(item => item.IdSpareLib == spareLibId);
                var tmp = query
                    .Select(item => new
                    {
                        storeItemEntity = item,
                        countReverce = item.pms_StoreReserves.Any() ? 
                            item.pms_StoreReserves.Sum(r => r.Number) : 0,
                        countReverceForJobPlan = item.pms_StoreReserveForJobPlans.Sum(r => (decimal?)r.Number) ?? 0
                    })
                    .FirstOrDefault();
                if (tmp != null)
                    return new PMS_StoreItem(tmp.storeItemEntity) { ReserveCount = tmp.countReverce + tmp.countReverceForJobPlan };
                else
                    return null;
            }
        }

        /// <summary>Получить элемент склада по записи в СУб</summary>
        public static PMS_StoreItem GetBySpareShipId(int spareShipId)
        {
            // The context is not disposed here; it is passed to the wrapper together with the
            // entity. Inactive items are returned as well.
            MainContext context = MainEntity.CreateCurrentContext();
            var result = context.pms_StoreItems.Where(item => item.IdSpare_Ship == spareShipId).FirstOrDefault();
            if (result != null)
                return new PMS_StoreItem(result, context);
            else
                return null;
        }

        /// <summary> Получить элемент склада компании по записи в СУб, имеющей номер с удаоленного судна что только для чтения</summary>
        public static PMS_StoreItem GetCompanyStoreItemBySpareLibIdReadOnly(int spareLibId, bool loadSection)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Typed as ObjectQuery so Include can be added conditionally before the filters.
                System.Data.Objects.ObjectQuery<pms_StoreItem> commonQ = context.pms_StoreItems;
                if (loadSection)
                    commonQ=commonQ.Include(PMS_StoreSection.EntityName);
                // A company-store item here is one that is active, matches the library entry and
                // has no ship spare.
                var q = commonQ.Where(item => item.IsActive).Where(item => item.IdSpareLib == spareLibId).Where(item => item.IdSpare_Ship == null);

                // The wrapper receives the context, but the using block disposes it on return.
                // Only data loaded by this query, including the section when requested, is
                // available afterwards.
                var storeItemEntit = q.FirstOrDefault();
                if (storeItemEntit != null)
                    return new PMS_StoreItem(storeItemEntit, context);
                else
                    return null;
            }
        }

        /// <summary>Получить элемент склада судна по записи в СУб, что только для чтения</summary>
        public static PMS_StoreItem GetShipStoreItemBySpareShipIdReadOnly(int spareShipId, bool loadSection)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                System.Data.Objects.ObjectQuery<pms_StoreItem> commonQ = context.pms_StoreItems;
                if (loadSection)
                    commonQ = commonQ.Include(PMS_StoreSection.EntityName);
                // Ship-store counterpart: the first active item for this ship spare. The same
                // context lifetime applies.
                var q = commonQ.Where(item => item.IsActive).Where(item => item.IdSpare_Ship == spareShipId);

                var storeItemEntit = q.FirstOrDefault();
                if (storeItemEntit != null)
                    return new PMS_StoreItem(storeItemEntit, context);
                else
                    return null;
            }
        }

        /// <summary>Получить все элементы склада распределенные по запасным ЧАСТЯМ: и на складах и в судовых складах СУБов следующие по справочнику запасных части с идентификатором</summary>
        public static List<PMS_StoreItem> GetAllBySpareLibId(int spareLibId)
        {
            var list = new List<PMS_StoreItem>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Every item for the library entry, active or not, in company and ship stores,
                // each wrapped without a context.
                var q = context.pms_StoreItems.Where(item => item.IdSpareLib == spareLibId);
                foreach (var item in q)
                    list.Add(new PMS_StoreItem(item));
            }
            return list;
        }

        /// <summary>Проверить существует ли уже элемент склада для судна и СЛ с пометкой "Актуален"</summary>
        /// <param name="spareLib">СЛ</param>
        /// <param name="idShip">id судна (для судового склада - задается; для склада компании - не задается - null)</param>
        public static bool IsAlreadyExistedActiveShipStoreItemForSpareLib(PMS_SpareLib spareLib, int? idShip, out PMS_StoreItem storeItemNonActive)
        {
            // The context stays open only when an inactive item is returned, because the returned
            // wrapper holds it. Otherwise it is disposed here.
            var context = MainEntity.CreateCurrentContext();
            var q = context.pms_StoreItems.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName).Where(item => item.IdSpareLib == spareLib.Id);
            // With idShip, only ship-store items of that ship count. With null, any item for the
            // library entry counts, ship or company.
            if (idShip != null)
                q = q.Where(item => (item.IdSpare_Ship != null) && (item.pms_Spare_Ship.IdShip == idShip));
            // Only the first match is examined. An active match gives true and a null out value.
            // An inactive match gives false and is returned through the out parameter. No match
            // gives false and null.
            var result = q.FirstOrDefault();
            storeItemNonActive = result != null && !result.IsActive ?
                new PMS_StoreItem(result, context) : null;
            if (storeItemNonActive == null)
                context.Dispose();
            return (result != null) && (result.IsActive);
        }

        /// <summary>Проверить существует ли уже элемент склада компании для СЛ с пометкой "Актуален"</summary>
        public static bool IsAlreadyExistedActiveCompanyStoreItemForSpareLib(PMS_SpareLib spareLib, out PMS_StoreItem storeItemNonActive)
        {
            var context = MainEntity.CreateCurrentContext();
            // Company-store counterpart, limited to items without a ship spare. It follows the
            // same result rules and context lifetime.
            var q = context.pms_StoreItems.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName).Where(item => item.IdSpareLib == spareLib.Id).Where(item => item.IdSpare_Ship == null);
            var result = q.FirstOrDefault();
            storeItemNonActive = result != null && !result.IsActive ?
                new PMS_StoreItem(result, context) : null;
            if (storeItemNonActive == null)
                context.Dispose();
            return (result != null) && (result.IsActive);
        }

        /// <summary>Проверить существует ли уже элемент склада для СЛ</summary>
        public static bool IsAlreadyExistedStoreItemForSpareLib(PMS_SpareLib spareLib)
        {
            // Any item for the library entry, active or not, in any store, makes this true.
            using (MainContext context = MainEntity.CreateCurrentContext())
                return context.pms_StoreItems.Where(item => item.IdSpareLib == spareLib.Id).Any();
        }
    }
}

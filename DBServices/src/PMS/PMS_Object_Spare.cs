/*
 * Wraps a pms_Object_Spare row, which links an object to a ship spare, as a serializable entity
 * and provides static queries that load such links. Scalar properties read and write the
 * underlying entity and raise change notifications under the wrapper's own property names.
 * Navigation properties build their wrappers lazily, and only when the matching EF reference was
 * eager-loaded by an Include. Otherwise they stay null until assigned. The static methods open a
 * context, add Include chains, and filter by object, spare, template, ship, partition or
 * ChangeInfo state before wrapping each row. Some dispose the context when they finish, so their
 * results carry only eager-loaded data; others take or keep a context and leave it open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.Data.Objects;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    /// <summary>
    /// Представление класса pms_Object_Spare.Связь объекта с неповторяемой запасной частью.
    /// </summary>
    [DataContract(Namespace = "http://PMS_Object_Spare", IsReference = true)]
    public class PMS_Object_Spare : PMS_Entity_Spare, IChangingEntity<pms_Object_Spare>, IChangingLogRecord<pms_Object_Spare>
    {
        // Имя набора сущностей
            internal static string EntitySetName { get { return "pms_Object_Spares"; } }
        // Имя сущности
        internal static string EntityName { get { return "pms_Object_Spare"; } }
        // Ссылка на сущность БД.
        private pms_Object_Spare _entity { get { return (pms_Object_Spare)_entityObj; } set { _entityObj = value; } }

        // Идентификатор
        [DataMember]
        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }

        /// <summary>
        /// Идентификатор объекта контейнера, в котором эта запчать находится.
        /// </summary>
        [DataMember]
        public override int IdSpareOwner
        {
            // Exposes the IdObject column under the base-class name IdSpareOwner, so generic
            // spare-owner code can treat object links and other owner links alike.
            get { return _entity.IdObject; }
            set
            {
                // The notification uses the wrapper property name, not the column name, so
                // bindings to IdSpareOwner refresh.
                _entity.IdObject = value;
                OnPropertyChanged("IdSpareOwner");
            }
        }
        /// <summary>
        /// Идентификатор неповторяемой запчасти.
        /// </summary>
        [DataMember]
        public override int IdSpare
        {
            get { return _entity.IdSpare; }
            set
            {
                _entity.IdSpare = value;
                OnPropertyChanged("IdSpare");
            }
        }
        /// <summary>
        /// Идентификатор шаблонной записи.
        /// </summary>
        [DataMember(IsRequired = false)]
        public override int? IdTEntity_Spare
        {
            // The template link is stored in the IdTObject_Spare column but is published through
            // the base-class name IdTEntity_Spare.
            get { return _entity.IdTObject_Spare; }
            set
            {
                _entity.IdTObject_Spare = value;
                OnPropertyChanged("IdTEntity_Spare");
            }
        }
        /// <summary>
        /// Код запчасти
        /// </summary>
        [DataMember(IsRequired = false)]
        public override int? IDOuter
        {
            get { return _entity.IDOuter; }
            set
            {
                _entity.IDOuter = value;
                OnPropertyChanged("IDOuter");
            }
        }
        /// <summary>
        /// Идентификатор информации об изменениях этого объекта.
        /// </summary>
        [DataMember]
        public override int IdChangeInfo
        {
            get { return _entity.IdChangeInfo; }
            set
            {
                _entity.IdChangeInfo = value;
                OnPropertyChanged("IdChangeInfo");
            }
        }
        /// <summary>
        /// Рассчитанное число поставки запчастей для расходника.
        /// </summary>
        [DataMember(IsRequired = false)]
        public override decimal? RequiredNumberBySelf
        {
            // Maps the RequiredNumber column; the name RequiredNumberBySelf is kept from the base
            // class.
            get { return _entity.RequiredNumber; }
            set
            {
                _entity.RequiredNumber = value;
                OnPropertyChanged("RequiredNumberBySelf");
            }
        }
        /// <summary>
        /// Значение требуемого количества из последнего опубликованного для расходника снимка.
        /// </summary>
        [DataMember(IsRequired = false)]
        public override decimal? RequiredNumber_OldCopy
        {
            // Kept as a separate column from RequiredNumber, so the value currently being edited
            // and the last published one can differ.
            get { return _entity.RequiredNumber_OldCopy; }
            set
            {
                _entity.RequiredNumber_OldCopy = value;
                OnPropertyChanged("RequiredNumber_OldCopy");
            }
        }
        /// <summary>
        /// Cache for the Object wrapper. It is filled on first read or by the setter.
        /// </summary>
        private PMS_Object _Object;
        /// <summary>
        /// Объект, в котором эта запчасть находится.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public PMS_Object Object
        {
            get
            {
                // Wraps the EF object only when pms_Object was included. If it was not, this
                // returns null. Once the cache is filled, later reads return the same wrapper
                // without looking at the entity again.
                if (_Object == null && _entity.pms_ObjectReference.IsLoaded)
                    _Object = new PMS_Object(_entity.pms_Object);
                return _Object;
            }
            // Only replaces the cached wrapper; neither IdObject nor the entity's pms_Object
            // reference is changed.
            set { _Object = value; OnPropertyChanged("Object");}
        }
        private PMS_Spare_Ship _Spare;
        /// <summary>
        /// Неповторяемая запасная часть. 
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public override PMS_Spare_Ship Spare
        {
            get
            {
                // Same lazy pattern as Object. It needs the pms_Spare_Ship include, which every
                // Include chain in this class except GetOnlyTemplForObject's and
                // GetRefSparesUsedThisTRefSpare's supplies.
                if (_Spare == null && _entity.pms_Spare_ShipReference.IsLoaded)
                    _Spare = new PMS_Spare_Ship(_entity.pms_Spare_Ship);
                return _Spare;
            }
            // Setting Spare does not change IdSpare; the two can diverge until the caller sets
            // both.
            set { _Spare = value; OnPropertyChanged("Spare"); }
        }
        /// <summary>
        /// A fixed tag that lets shared code tell object-spare links apart from other
        /// PMS_Entity_Spare kinds without type checks.
        /// </summary>
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.Object_Spare; } } 

        private ChangeInfoRecord _ChangeInfo;
        /// <summary>
        /// Информация об изменениях этого объекта.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public override ChangeInfoRecord ChangeInfo
        {
            get
            {
                // ChangeInfo is included by most queries here, but GetAllForSpare,
                // GetAllSpareLibForObject's link rows and the count query do not include it. For
                // those rows it stays null.
                if (_ChangeInfo == null && _entity.C_ChangeInfoReference.IsLoaded)
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }
            set { _ChangeInfo = value; OnPropertyChanged("ChangeInfo"); }
        }
        /// <summary>
        /// Cache for the catalogue spare reached through Spare. It is filled only when both levels
        /// of the Include chain were loaded.
        /// </summary>
        PMS_SpareLib _SpareLib;
        /// <summary>
        /// Номенклатурная запасная часть связанная с этой записью через Spare
        /// </summary>
        public override PMS_SpareLib SpareLib
        {
            get
            {
                // Returns null unless the spare row and its SpareLib were loaded (the Include
                // chains in this class pull both; GetAllForSpare pulls neither).
                if (_SpareLib == null && _entity.pms_Spare_ShipReference.IsLoaded && _entity.pms_Spare_Ship.pms_SpareLibReference.IsLoaded)
                    _SpareLib = new PMS_SpareLib(_entity.pms_Spare_Ship.pms_SpareLib);
                return _SpareLib;
            }
            set { _SpareLib = value; OnPropertyChanged("SpareLib"); }
        }
        PMS_TObject_Spare _TObjectSpare;
        /// <summary>
        /// Шаблонная информация о запасной части. Не учавтсвует в сериализации если у объекта нет шаблона.
        /// </summary>
        public override PMS_TEntity_Spare TEntitySpare
        {
            get
            {
                // IsUseTemplate is checked first, so a row with a loaded template reference still
                // returns null when the base reports no template use.
                if (_TObjectSpare == null && IsUseTemplate && _entity.pms_TObject_SpareReference.IsLoaded)
                    _TObjectSpare = new PMS_TObject_Spare(_entity.pms_TObject_Spare);
                return _TObjectSpare;
            }
            // The cast means only a PMS_TObject_Spare or null can be assigned. Any other
            // PMS_TEntity_Spare subtype throws InvalidCastException.
            set { _TObjectSpare = (PMS_TObject_Spare)value; OnPropertyChanged("TEntitySpare"); } 
        }
        public PMS_Object_Spare(): base(EntitySetName) 
        {
            // A fresh detached entity; Id and the foreign keys stay 0 until set.
            _entity = new pms_Object_Spare();
        }
        public PMS_Object_Spare(int id): base(EntitySetName, id)
	    {
	    }
	    internal PMS_Object_Spare(pms_Object_Spare entity): base(EntitySetName, entity)
	    {
	    }
	    internal PMS_Object_Spare(pms_Object_Spare entity, MainContext context): base(EntitySetName, entity, context)
	    {
	    }
        /// <summary>
        /// Called by the base class for the id constructor. It keeps the new context in _context
        /// and loads the same graph as GetAllForObjectWithSpareLibInfo with catalogue info enabled.
        /// First() throws InvalidOperationException when no row has this id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
          _context = MainEntity.CreateCurrentContext();
          _entity = _context.pms_Object_Spares
                .Include(ChangeInfoRecord.EntityName)
                .Include(PMS_TObject_Spare.EntityName)
                .Include(PMS_Spare_Ship.EntityName + "." + PMS_SpareLib.EntityName + "." + ChangeInfoRecord.EntityName)
                .Include(PMS_Spare_Ship.EntityName + "." + PMS_SpareLib.EntityName + "." + PMS_MaterialCatalogueSection.EntityName + "." + PMS_MaterialCatalogue.EntityName)
                .Where(item => item.Id == id).First();
        }
        //Конструктор для модуля репликации
        public override T SelfConstructor<T>()
        {
            // Returns an empty new instance for replication to fill. With `as`, an incompatible T
            // yields null instead of an exception.
            return new PMS_Object_Spare() as T;
        }

        /// <summary>
        /// Получить список запчастей для указанного объекта.
        /// Используется для рендеринга списка запчасте объектного браузера.
        /// </summary>
        /// <param name="obj">Объект для которого получается список</param>
        /// <param name="onlyWithComfirmStates">Если true - то возвращаются только используемые запчати с ChangeState == 3 или 4 (утвержденные или на устаревании)</param>
        /// <param name="LoadSpareWithCatalogInfo">Если true - то дополнительно загружаются раздел и каталог материалов номенклатурной запчасти</param>
        public static ObservableCollection<PMS_IRefSpare> GetAllForObjectWithSpareLibInfo(PMS_Object obj, bool onlyWithComfirmStates, bool LoadSpareWithCatalogInfo)
        {
            // The list is filled inside the using block, and each wrapper gets no context. After
            // disposal only the eager-loaded graph below can be used.
            ObservableCollection<PMS_IRefSpare> list = new ObservableCollection<PMS_IRefSpare>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                ObjectQuery<pms_Object_Spare> query;
                query = context.pms_Object_Spares
                    .Include(ChangeInfoRecord.EntityName)
                    .Include(PMS_TObject_Spare.EntityName)
                    .Include(PMS_Spare_Ship.EntityName + "." + PMS_SpareLib.EntityName + "." + ChangeInfoRecord.EntityName);
                // Section and catalogue are loaded only on request, because the extra four-level
                // Include makes the query heavier.
                if (LoadSpareWithCatalogInfo)
                    query = query.Include(PMS_Spare_Ship.EntityName + "." + PMS_SpareLib.EntityName + "." + PMS_MaterialCatalogueSection.EntityName + "." + PMS_MaterialCatalogue.EntityName);
                var q = query.Where(item => item.IdObject == obj.Id);
                // State 3 or 4 is combined with IsNotUsed == false here. This is unlike
                // GetAllForObject, where the two conditions are separate flags.
                if (onlyWithComfirmStates) q = q.Where(item => item.C_ChangeInfo.State == 4 || item.C_ChangeInfo.State == 3).
                                                 Where(item => item.C_ChangeInfo.IsNotUsed == false);
                // Sorted in the database by the catalogue spare's name, so the browser list is
                // alphabetical by SpareLib.
                foreach (pms_Object_Spare ospare in q.OrderBy(item => item.pms_Spare_Ship.pms_SpareLib.Name)) list.Add(new PMS_Object_Spare(ospare));
            }
            return list;
        }

        public static ObservableCollection<PMS_SpareLib> GetAllSpareLibForObject(PMS_Object obj, bool onlyWithComfirmStates)
        {
            ObservableCollection<PMS_SpareLib> list = new ObservableCollection<PMS_SpareLib>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_Object_Spare> query;
                query = context.pms_Object_Spares.Where(item => item.IdObject == obj.Id);
                if (onlyWithComfirmStates) query = query.Where(item => item.C_ChangeInfo.State == 4 || item.C_ChangeInfo.State == 3).
                                                        Where(item => item.C_ChangeInfo.IsNotUsed == false);
                // Projects the catalogue spare and its change info instead of the link rows, so no
                // Include is needed. One result is produced per matching link, so two links to the
                // same SpareLib give two entries.
                var q = query.Select(s => new
                    {
                        spare = s.pms_Spare_Ship.pms_SpareLib,
                        changeInfo = s.pms_Spare_Ship.pms_SpareLib.C_ChangeInfo
                    }).OrderBy(item => item.spare.Name);
                foreach (var ospare in q)
                {
                    PMS_SpareLib spare = new PMS_SpareLib(ospare.spare);
                    // Attaches the change info from the same projection row, so the wrapper has it
                    // even after the context is disposed.
                    spare.ChangeInfo = new ChangeInfoRecord(ospare.changeInfo);
                    list.Add(spare);
                }
            }
            return list;
        }
        /// <summary>
        /// Получить список запчастей для указанного объекта.
        /// Используется для репликации и сериализации, а так же для удаления объекта и манипулирования шаблоном объекта.
        /// </summary>
        /// <param name="obj">Объект для которого получается список</param>
        /// <param name="onlyWithComfirmStates">Если true - то возвращаются только запчати с ChangeState == 3 или 4 (утвержденные или на устаревании)</param>
        /// <param name="onlyUsed">Если onlyUsed = false то добавляет еще и не используемые запчасти - тоесть запчасти удаленные из состава устройства</param>
        public static List<PMS_Object_Spare> GetAllForObject(PMS_Object obj, bool withSpare_Ship, bool onlyWithComfirmStates, bool onlyUsed, MainContext context = null)
        {
            // When no context is passed, a new one is created and never disposed here. Each
            // wrapper receives it, so the wrappers can keep loading related data through it.
            if (context == null) context = MainEntity.CreateCurrentContext();
            List<PMS_Object_Spare> list = new List<PMS_Object_Spare>();
            var q1 = context.pms_Object_Spares.Include(ChangeInfoRecord.EntityName);
            // Without withSpare_Ship, the Spare and SpareLib properties of the results stay null.
            if (withSpare_Ship) q1 = q1.Include(PMS_Spare_Ship.EntityName);
            var q = q1.Where(item => item.IdObject == obj.Id);
            // The two filters are independent. For example, onlyWithComfirmStates = true with
            // onlyUsed = false returns state 3 and 4 rows, including those marked IsNotUsed.
            if (onlyWithComfirmStates) q = q.Where(item => item.C_ChangeInfo.State == 4 || item.C_ChangeInfo.State == 3);
            // IsNotUsed rows are spares removed from the device, so the default caller path
            // excludes them.
            if (onlyUsed) q = q.Where(item => item.C_ChangeInfo.IsNotUsed == false); 
            foreach (pms_Object_Spare ospare in q) list.Add(new PMS_Object_Spare(ospare, context));
            return list;
        }
        /// <summary>
        /// Возвращает все связи объектов с данной запчастью.
        /// </summary>
        public static List<PMS_Object_Spare> GetAllForSpare(PMS_Spare_Ship spare)
        {
            // Loads bare rows with no Include. Object, Spare, ChangeInfo and SpareLib on the
            // results stay null unless the caller assigns them.
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                List<PMS_Object_Spare> list = new List<PMS_Object_Spare>();
                var q = context.pms_Object_Spares.Where(item => item.IdSpare == spare.Id);
                foreach (pms_Object_Spare ospare in q) list.Add(new PMS_Object_Spare(ospare));
                return list;
            }
        }
        /// <summary>
        /// Получить список запчастей которые необходимо поставить.
        /// Используется для рендеринга списка запчасте (AttachSparesToShipSupplyPlanInProject).
        /// </summary>
        public static ObservableCollection<PMS_Object_Spare> GetWaitingForShip(int? shipId, EntityItem<PMS_Partition> partition, List<int> availablePartitions)
        {
            ObservableCollection<PMS_Object_Spare> list = new ObservableCollection<PMS_Object_Spare>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Includes the object with both template links and the spare with its catalogue
                // entry, so the supply list can render them after the context is disposed.
                var query = context.pms_Object_Spares
                                .Include(ChangeInfoRecord.EntityName)
                                .Include(PMS_Object.EntityName + "." + PMS_TObject.EntityName)
                                .Include(PMS_Object.EntityName + "." + PMS_TObject.EntityNameSubLink)
                                .Include(PMS_Spare_Ship.EntityName + "." + PMS_SpareLib.EntityName)
                                .AsQueryable();
                // A null shipId leaves the ship filter off, so waiting spares of all ships are
                // returned.
                if (shipId.HasValue)
                    query = query.Where(item => item.pms_Object.IdShip == shipId);

                switch (partition.Type)
                {
                    case TypeItem.All:
                        // With TypeItem.All, a null availablePartitions means no partition
                        // restriction. A list keeps objects without a partition plus those in the
                        // listed partitions. For example, [2, 5] keeps IdPartition null, 2 or 5.
                        if (availablePartitions != null) query = query.Where(item => item.pms_Object.IdPartition == null || availablePartitions.Contains(item.pms_Object.IdPartition.Value));
                        break;
                    case TypeItem.None:
                        query = query.Where(item => item.pms_Object.IdPartition == null);
                        break;
                    case TypeItem.Specific:
                        // Any TypeItem value other than the three cases adds no partition filter.
                        query = query.Where(item => item.pms_Object.IdPartition == partition.IdItem);
                        break;
                }

                // Only rows whose change state equals EntityState.Waiting are kept, whatever ship
                // and partition filters were applied.
                query = query.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Waiting);

                foreach (pms_Object_Spare spare in query)
                {
                    PMS_Object_Spare temp = new PMS_Object_Spare(spare);
                    // Runs inside the using block while the context is still open. ChangeInfo is
                    // non-null here because it was included.
                    temp.ChangeInfo.LoadExImPackages();
                    list.Add(temp);
                }
            }
            return list;
        }
        /// <summary>
        /// Получить количество запчастей которые необходимо поставить.
        /// Используется в дашборде.
        /// </summary>
        public static int GetCountOfWaitingForShip(int? shipId, List<int> availablePartitions)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var query = context.pms_Object_Spares.AsQueryable();
                // Uses the same ship and partition rules as GetWaitingForShip with TypeItem.All,
                // so the dashboard count matches that list when no specific partition is chosen.
                if (shipId.HasValue) query = query.Where(item => item.pms_Object.IdShip == shipId);
                if (availablePartitions != null) query = query.Where(item => item.pms_Object.IdPartition == null || availablePartitions.Contains(item.pms_Object.IdPartition.Value));

                // Count runs as a single database query, and no entities are materialised.
                return query.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Waiting).Count();
            }
        }

        public static List<PMS_Object_Spare> GetOnlyTemplForObject(PMS_Object obj, MainContext context = null )
        {
            // Same context ownership as GetAllForObject: a context created here is left open and
            // handed to every wrapper.
            if (context == null) context = MainEntity.CreateCurrentContext();
            List<PMS_Object_Spare> list = new List<PMS_Object_Spare>();
            // Keeps only links created from a template (IdTObject_Spare set), with the template
            // row included so TEntitySpare can be read.
            var q = context.pms_Object_Spares.Include(ChangeInfoRecord.EntityName)
                                             .Include(PMS_TObject_Spare.EntityName)
                                             .Where(item => item.IdObject == obj.Id && item.IdTObject_Spare != null);
            foreach (pms_Object_Spare ospare in q) list.Add(new PMS_Object_Spare(ospare, context));
            return list;
        }

        /// <summary>
        /// Выявляет связан ли данный объект с данной запчастью
        /// </summary>
        public static bool IsAlreadyExistRelationWithSpare(PMS_Object obj, PMS_SpareLib spare)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Compares the catalogue spare id through pms_Spare_Ship, not IdSpare. Any ship
                // spare made from the same SpareLib therefore counts as an existing relation.
                return context.pms_Object_Spares.Where(item => item.IdObject == obj.Id &&
                                                                item.pms_Spare_Ship.IdSpareLib == spare.Id).Any();
            }
        }

        /// <summary>
        /// Возвращает true если данная запчасть используется в любом объекте.
        /// </summary>
        /// <param name="tRefSpare">запчасть</param>
        public static bool IsExistRefSparesUsedThisTRefSpare(PMS_TObject_Spare tRefSpare)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Any() is translated to an existence check, so no rows are loaded.
                return context.pms_Object_Spares.Where(item => item.IdTObject_Spare == tRefSpare.Id).Any();
            }
        }


        /// <summary>
        /// Возвращает все запчасти которые применяются в деталях(компонентах), связанных с данной запчастью.
        /// </summary>
        /// <param name="inCommonContext">Все созданные обькты будут созданы в общем контексте. Выбирать true если требуется работа со свойствами полученных обьектов.
        /// Для выбора false требуется работа только с простыми свойствами</param> 
        public static List<PMS_Object_Spare> GetRefSparesUsedThisTRefSpare(PMS_TObject_Spare tRefSpare, bool inCommonContext)
        {
            List<PMS_Object_Spare> list = new List<PMS_Object_Spare>();
            // The context is created outside a using block because, with inCommonContext = true,
            // it has to outlive this method for the returned wrappers.
            MainContext context = MainEntity.CreateCurrentContext();
            foreach (pms_Object_Spare item in context.pms_Object_Spares.Include(PMS_Object.EntityName).Include(ChangeInfoRecord.EntityName).Where(item => item.IdTObject_Spare == tRefSpare.Id))
            {
                // A shared context lets the wrappers load further related data later. Standalone
                // wrappers can rely only on the included object and change info.
                PMS_Object_Spare spare = inCommonContext ? new PMS_Object_Spare(item, context) : new PMS_Object_Spare(item);
                // Owner is filled from the included pms_Object, so callers do not depend on the
                // lazy Object property.
                spare.Owner = new PMS_Object(item.pms_Object);
                // The caller's template wrapper is assigned directly. All results share that one
                // instance, and TEntitySpare returns it without an include.
                spare.TEntitySpare = tRefSpare;
                list.Add(spare);
            }
            // The context is disposed only when the wrappers were not bound to it. Otherwise it
            // stays open along with the returned objects.
            if (!inCommonContext) context.Dispose();
            return list;
        }
    }
}

/*
 * Wraps one ship database entity (EDM.C_Ship) so that its columns are readable and writable as
 * properties that raise change notifications. The ship's type, group and property values are
 * wrapped lazily, and only when their related data was already loaded with the entity. Static
 * lookups each open a short-lived context, materialize the matching entities before disposing it,
 * and wrap them. Add, save and delete run inside a shared list of used contexts, so that property
 * values and attached files are written or removed together with the ship.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.UsualEntity
{
    public class Ship : C_Entity
    {
        /// <summary>
        /// The `new` modifier hides the base member; every constructor passes this set name to the
        /// base class.
        /// </summary>
        internal static new string EntitySetName
        {
            get { return "C_Ships"; }
        }
        internal static new string EntityName
        {
            get { return "C_Ship"; }
        }
        #region Конструкторы
        /// <summary>
        /// The new entity is not stored yet, so its IdShip keeps the default 0 and IsEmpty is true
        /// until it is saved.
        /// </summary>
        public Ship() : base(EntitySetName)
        {
            _entity = new EDM.C_Ship();            
        }
        public Ship(string ShipName) : base(EntitySetName)
        {
            _entity = new EDM.C_Ship();
            _entity.Name = ShipName;
        }
        public Ship(string ShipName, string ShipNumber, string ShipFlag)
            : base(EntitySetName)
        {
            _entity = new EDM.C_Ship();
            _entity.Name = ShipName;
            _entity.Number = ShipNumber;
            _entity.Flag = ShipFlag;
        }

        public Ship(int id) : base(EntitySetName, id)
        { }
        /// <summary>
        /// Wraps an entity already materialized by a query, as the static lookups and GetAll do.
        /// </summary>
        internal Ship(EDM.C_Ship entity) : base(EntitySetName, entity)
        { }
        #endregion

        #region Свойства сущности (внутренние)
        /// <summary>
        /// This is a typed view over the base field _entityObj. Every property reads and writes
        /// this same object, and the cast throws if _entityObj holds another entity type.
        /// </summary>
        EDM.C_Ship _entity
        {
            get
            {
                return (EDM.C_Ship)_entityObj;
            }
            set
            {
                _entityObj = value;
            }
        }
        #endregion
        #region Свойства сущности (публичные)
        /// <summary>
        /// Unlike the other setters, setting Id raises no change notification.
        /// </summary>
        public override int Id
        {
            get
            {
                return _entity.IdShip;
            }
            set
            {
                _entity.IdShip = value;
            }
        }
        /// <summary>
        /// Each setter writes straight into the entity and then raises the notification, with the
        /// property named through a lambda expression.
        /// </summary>
        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                RaisePropertyChanged(() => Name);
            }
        }
        public string Number
        {
            get { return _entity.Number; }
            set
            {
                _entity.Number = value;
                RaisePropertyChanged(() => Number);
            }
        }

        public DateTime? IssueDate
        {
            get { return _entity.IssueDate; }
            set
            {
                _entity.IssueDate = value;
                RaisePropertyChanged(() => IssueDate);
            }

        }

        public string Flag
        {
            get { return _entity.Flag; }
            set
            {
                _entity.Flag = value;
                RaisePropertyChanged(() => Flag);
            }

        }

        public int? IdShipType
        {
            get { return _entity.IdShipType; }
            set
            {
                _entity.IdShipType = value;
                RaisePropertyChanged(() => IdShipType);
            }
        }
        public int? IdShipGroup
        {
            get { return _entity.IdShipGroup; }
            set
            {
                _entity.IdShipGroup = value;
                RaisePropertyChanged(() => IdShipGroup);
            }
        }
        public int SortNumber
        {
            get { return _entity.SortNumber; }
            set
            {
                _entity.SortNumber = value;
                RaisePropertyChanged(() => SortNumber);
            }
        }
        ShipType _Type;
        public ShipType Type
        {
            get
            {
                // The wrapper is built only when the reference is already loaded, for example by
                // GetAll(true). Otherwise this returns null without loading anything. Once cached,
                // the wrapper is not rebuilt when IdShipType changes, and assigning Type leaves
                // IdShipType untouched.
                if (_Type == null && IdShipType != null && _entity.C_ShipTypeReference.IsLoaded)
                    _Type = new ShipType(_entity.C_ShipType);
                return _Type;
            }
            set
            {
                _Type = value;
                RaisePropertyChanged(() => Type);
            }
        }

        ShipGroup _Group;
        public ShipGroup Group
        {
            get
            {
                // Works the same way as Type: it is built only from an already loaded group
                // reference, and the cached wrapper is kept from then on.
                if (_Group == null && IdShipGroup != null && _entity.C_ShipGroupReference.IsLoaded)
                    _Group = new ShipGroup(_entity.C_ShipGroup);
                return _Group;
            }
            set
            {
                _Group = value;
                RaisePropertyChanged(() => Group);
            }
        }

        private ObservableCollection<ShipPropertyValue> _PropertyValues;
        public ObservableCollection<ShipPropertyValue> PropertyValues
        {
            get
            {
                // The collection is created only when C_ShipPropertyValues is loaded, as it is by
                // the int constructor through createContextAndEntity. If it is not loaded, the
                // getter returns null unless LoadPropertiesValues was called. AddInTransact and
                // SaveInTransact treat a null collection as having no values to store.
                if (_PropertyValues == null && _entity.C_ShipPropertyValues.IsLoaded)
                {
                    _PropertyValues = new ObservableCollection<ShipPropertyValue>();
                    // Each stored value is wrapped once. Entity values added after this point do
                    // not appear in the cached collection.
                    foreach (EDM.C_ShipPropertyValue item in _entity.C_ShipPropertyValues)
                        _PropertyValues.Add(new ShipPropertyValue(item));
                }

                return _PropertyValues;
            }
            set
            {
                _PropertyValues = value;
                RaisePropertyChanged(() => PropertyValues);
            }
        }
        /// <summary>
        /// For example, Id 0 gives null and Id 7 gives 7.
        /// </summary>
        public int? ID { get { return IsEmpty ? null : ((int?)Id); } } // для совместимости со старым кодом
        public bool IsEmpty
        {
            // Zero or negative keys mean the ship has not been stored.
            get { return Id <= 0; }
        }
        #endregion

        #region Методы

        protected override void createContextAndEntity(int id)
        {
            // The context is kept in the base field and not disposed here. Include loads the
            // property values eagerly, and First throws if no ship has this id.
            _context = C_Entity.CreateCurrentContext();
            _entity = _context.C_Ships.Include(ShipPropertyValue.EntitySetName).Where(item => item.IdShip == id).First();
        }

        /// <summary>
        /// Lets base code create a blank instance of the same concrete type.
        /// </summary>
        internal override C_Entity GetNewC_EntityObject()
        {
            return new Ship();
        }

        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            // Id is read only after the base add has run, so each value gets the key the ship
            // holds at that point.
            base.AddInTransact(ref listUsedContext);

            // Values with a null Value are skipped. For example, three values, one of them null,
            // add two rows; a null collection adds none.
            List<ShipPropertyValue> valuesForSave = PropertyValues == null ? new List<ShipPropertyValue>() : PropertyValues.Where(i => i.Value != null).ToList();
            if (valuesForSave.Count > 0)
            {
                foreach (var item in valuesForSave)
                    item.IdShip = Id;
                new CEntityManager<ShipPropertyValue>().AddEntityListInTransact(valuesForSave, ref listUsedContext);
            }
        }

        internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
        {
            bool result = false;
            // Only new values (Id 0) that have a Value are inserted here. Values that already
            // exist are not touched by this step.
            List<ShipPropertyValue> valuesForSave = PropertyValues == null ? new List<ShipPropertyValue>() : PropertyValues.Where(i => i.Id == 0 && i.Value != null).ToList();
            if (valuesForSave.Count > 0)
            {
                foreach (var item in valuesForSave)
                    item.IdShip = Id;
                new CEntityManager<ShipPropertyValue>().AddEntityListInTransact(valuesForSave, ref listUsedContext);
                result = true;
            }


            //Оставшиеся изменения обрабатываем стандартно
            result |= base.SaveInTransact(ref listUsedContext);

            return result;
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // The attached files are read before references are removed. The ship itself is
            // deleted last, in the same context list.
            ObservableCollection<IAttachedFile> filesForShip = Ship_File.GetAllForShip(Id);
            UsualEntityManager.DeleteReferenceInTransact(this, ref listUsedContext);

            foreach (IAttachedFile item in filesForShip)
                item.DeleteInTransact(ref listUsedContext);

            base.DeleteInTransact(ref listUsedContext);
        }

        /// <summary>
        /// With loadFullInfo, the type and group navigations are included, so Type and Group can be
        /// wrapped after the context is disposed; without it they return null. The query is
        /// enumerated inside the using block, because a deferred query cannot run on a disposed
        /// context.
        /// </summary>
        public static new ObservableCollection<Ship> GetAll(bool loadFullInfo)
        {
            ObservableCollection<Ship> resultList = new ObservableCollection<Ship>();
            IOrderedQueryable<EDM.C_Ship> shipsQuery;
            using (EDM.C_Context context = C_Entity.CreateCurrentContext())
            {
                ObjectQuery<EDM.C_Ship> queryableShips = context.C_Ships;
                if (loadFullInfo)
                {
                    queryableShips = queryableShips.Include(ShipType.EntityName);
                    queryableShips = queryableShips.Include(ShipGroup.EntityName);
                }

                shipsQuery = queryableShips.OrderBy(item => item.SortNumber).ThenBy(item => item.Name);

                foreach (var item in shipsQuery)
                {
                    resultList.Add(new Ship(item));
                }
            }            
            return resultList;
        }

        /// <summary>
        /// Поиск судна по имени и ИМО
        /// </summary>
        /// <param name="shipName">имя искомого судна</param>
        /// <param name="imo">ИМО искомого судна</param>
        /// <returns>найденное судно или null</returns>
        public static Ship GetShipByNameAndIMO(string shipName, string imo)
        {
            EDM.C_Ship ship = null;
            using (var context = C_Entity.CreateCurrentContext())
            {
                // Name and number must both match exactly. If several ships match, one of them is
                // returned, with no ordering applied.
                ship = context.C_Ships.Where(item => item.Name == shipName && item.Number == imo).FirstOrDefault();
            }
            if (ship == null)
                return null;
            else
                return new Ship(ship);
        }
        public static Ship GetShipByIMO(string imo)
        {
            EDM.C_Ship ship = null;
            using (var context = C_Entity.CreateCurrentContext())
            {
                // Matches on number alone. With duplicate numbers, which ship comes back is not
                // fixed, since the query has no ordering.
                ship = context.C_Ships.Where(item => item.Number == imo).FirstOrDefault();
            }
            if (ship == null)
                return null;
            else
                return new Ship(ship);
        }
        public static Ship GetShipById (int shipId)
        {
            EDM.C_Ship ship = null;
            using (var context = C_Entity.CreateCurrentContext())
            {
                // Returns null for an unknown id, whereas the int constructor's First would throw.
                ship = context.C_Ships.Where(item => item.IdShip== shipId).FirstOrDefault();
            }
            if (ship == null)
                return null;
            else
                return new Ship(ship);
        }
        public void LoadPropertiesValues()
        {
            // Replaces the cached collection through the setter, so subscribers are notified. Use
            // this for ships fetched without their property values.
            PropertyValues = ShipPropertyValue.GetAllForShip(this);
        }

        #endregion

        #region реализация INotifyPropertyChanged
        public override event PropertyChangedEventHandler PropertyChanged
        {
            // Subscriptions are forwarded to the base event, which is what RaisePropertyChanged
            // raises.
            add { base.PropertyChanged += value; }
            remove { base.PropertyChanged -= value; }
        }
        #endregion

        public override string ToString()
        {
            // Returns null when the name is unset.
            return this.Name;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is Ship))
                return false;
            // Compares the nullable ID. Two unstored ships (Id 0 and Id -1, both giving a null ID)
            // are therefore equal.
            return this.ID.Equals((obj as Ship).ID);
        }

        public override int GetHashCode()
        {
            // Matches Equals: every unstored ship has a null ID and hashes to 0.
            return ID.GetHashCode();
        }

    }
}

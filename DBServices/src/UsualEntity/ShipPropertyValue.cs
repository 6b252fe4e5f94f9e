/*
 * Wraps a C_ShipPropertyValue row as a C_Entity, pairing a ship id with a ship property id and a
 * text value. Setting IdShip, IdShipProperty, Value or Property raises a change notification.
 * Value stores empty text as null. Property lazily turns the row's C_ShipProperty navigation into
 * a ShipProperty wrapper, but only once that navigation is loaded. GetAllForShip eager-loads the
 * navigation with Include, so the values it returns can expose their Property after the query's
 * context is gone.
 */
using System;
using DBServices;
using System.Linq;
using System.Collections.ObjectModel;

namespace DBServices.UsualEntity
{
    public class ShipPropertyValue : C_Entity
    {
        #region Implementation part
        internal static string EntitySetName { get { return "C_ShipPropertyValues"; } }
        internal static string EntityName { get { return "C_ShipPropertyValue"; } }
        /// <summary>
        /// Typed view over the base field _entityObj; the getter casts, so it throws if that field
        /// holds another entity type.
        /// </summary>
        private EDM.C_ShipPropertyValue _entity
        {
            get
            {
               return (EDM.C_ShipPropertyValue)_entityObj;
            }
            set
            {
               _entityObj = value;
            }
        }
        #endregion

        #region Public properties

        #region Id
        public override int Id
        {
            get
            {
                return _entity.Id;
            }
            set
            {
                _entity.Id = value;
            }
        }
        #endregion

        #region IdShip
        public int IdShip
        {
            get
            {
                return _entity.IdShip;
            }
            set
            {
                _entity.IdShip = value;
                RaisePropertyChanged(() => IdShip);
            }
        }
        #endregion

        #region IdShipProperty
        public int IdShipProperty
        {
            get
            {
                return _entity.IdShipProperty;
            }
            set
            {
                _entity.IdShipProperty = value;
                RaisePropertyChanged(() => IdShipProperty);
            }
        }
        #endregion

        #region Value
        public string Value
        {
            get
            {
                return _entity.Value;
            }
            set
            {
                // Empty input becomes null: "" is stored as null, while " " is kept as it is.
                _entity.Value = !String.IsNullOrEmpty(value) ? value : null; ;
                RaisePropertyChanged(() => Value);
            }
        }
        #endregion

        #region Property

        /// <summary>
        /// Cache for Property; it stays null until the getter builds it or the setter assigns it.
        /// </summary>
        private ShipProperty _Property;

        public ShipProperty Property
        {
            get
            {
                // Without a loaded reference nothing is fetched and the getter returns null; once
                // built, the wrapper is reused on later reads.
                if (_Property == null && _entity.C_ShipPropertyReference.IsLoaded)
                    _Property = new ShipProperty(_entity.C_ShipProperty);
                return _Property;                
            }
            set
            {
                // Only the cached wrapper changes; the row's IdShipProperty and its navigation
                // reference are left untouched.
                _Property = value;
                RaisePropertyChanged(() => Property);
            }
        }
        #endregion

        #endregion

        #region Constructors
        public ShipPropertyValue()
            : base(ShipPropertyValue.EntitySetName)
        {
            this._entity = new EDM.C_ShipPropertyValue();
        }

        public ShipPropertyValue(int id)
            : base(ShipPropertyValue.EntitySetName, id) { }

        internal ShipPropertyValue(DBServices.EDM.C_ShipPropertyValue entity)
            : base(ShipPropertyValue.EntitySetName, entity) { }


        #endregion

        #region Helpers

        /// <summary>
        /// The context is kept in _context rather than disposed; Single throws when no row, or more
        /// than one row, has the id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            _entity = _context.C_ShipPropertyValues.Single(item => item.Id == id);
        }
        #endregion

        internal override C_Entity GetNewC_EntityObject()
        {
            return new ShipPropertyValue();
        }

        #region Static Methods

        public static ObservableCollection<ShipPropertyValue> GetAllForShip(Ship ship)
        {
            ObservableCollection<ShipPropertyValue> result = new ObservableCollection<ShipPropertyValue>();
            using (var context = CreateCurrentContext())
            {
                // The Include name is ShipProperty.EntityName, "C_ShipProperty", the same
                // navigation used by the OrderBy and by the Property getter; rows are filtered to
                // this ship and sorted by their property's Name.
                foreach (var item in context.C_ShipPropertyValues.Include(ShipProperty.EntityName).Where(item => item.IdShip == ship.Id).OrderBy(item => item.C_ShipProperty.Name)) result.Add(new ShipPropertyValue(item));
            }
            return result;
        }

        #endregion
        /// <summary>
        /// Returns null when an empty value was stored.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}

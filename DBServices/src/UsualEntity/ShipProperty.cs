/*
 * Wraps a C_ShipProperty row of the entity model as a C_Entity. It exposes the row's Id, Name and
 * Description, and raises change notifications when Name or Description is set. A new instance
 * either starts a fresh row or wraps a row that was already read, as GetAll does for every row
 * sorted by Name. createContextAndEntity loads a single row by id into a context kept in _context.
 * IsUsedByShips asks a separate short-lived context whether any C_ShipPropertyValues row points at
 * this property.
 */
using System;
using DBServices;
using System.Linq;
using System.Collections.ObjectModel;

namespace DBServices.UsualEntity
{
    public class ShipProperty : C_Entity
    {
        #region Implementation part
        /// <summary>
        /// Entity set name handed to every base constructor call below.
        /// </summary>
        internal static string EntitySetName { get { return "C_ShipProperties"; } }
        internal static string EntityName { get { return "C_ShipProperty"; } }
        /// <summary>
        /// Typed view over the base field _entityObj; the getter casts, so it throws if that field
        /// holds another entity type.
        /// </summary>
        private EDM.C_ShipProperty _entity
        {
            get
            {
               return (EDM.C_ShipProperty)_entityObj;
            }
            set
            {
               _entityObj = value;
            }
        }
        #endregion

        #region Public properties

        #region Id
        /// <summary>
        /// Unlike Name and Description, setting Id raises no change notification.
        /// </summary>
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

        #region Name
        public string Name
        {
            get
            {
                return _entity.Name;
            }
            set
            {
                _entity.Name = value;
                RaisePropertyChanged(() => Name);
            }
        }
        #endregion

        #region Description
        public string Description
        {
            get
            {
                return _entity.Description;
            }
            set
            {
                _entity.Description = value;
                RaisePropertyChanged(() => Description);
            }
        }
        #endregion


        #endregion

        #region Constructors
        public ShipProperty()
            : base(ShipProperty.EntitySetName)
        {
            this._entity = new EDM.C_ShipProperty();
        }

        public ShipProperty(int id)
            : base(ShipProperty.EntitySetName, id) { }

        internal ShipProperty(DBServices.EDM.C_ShipProperty entity)
            : base(ShipProperty.EntitySetName, entity) { }


        #endregion

        #region Helpers

        /// <summary>
        /// The new context is kept in _context rather than disposed, so the loaded row stays
        /// attached to it; Single throws when no row, or more than one row, has the id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            _entity = _context.C_ShipProperties.Single(item => item.Id == id);
        }
        #endregion

        internal override C_Entity GetNewC_EntityObject()
        {
            return new ShipProperty();
        }

        #region Static Methods

        public static ObservableCollection<ShipProperty> GetAll()
        {
            ObservableCollection<ShipProperty> result = new ObservableCollection<ShipProperty>();
            using (var context = CreateCurrentContext())
            {
                // Each row is wrapped through the internal constructor while the context is still
                // open; the context is disposed as soon as the loop ends.
                foreach (var item in context.C_ShipProperties.OrderBy(p => p.Name)) result.Add(new ShipProperty(item));
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Uses its own context, which is disposed on return; the result is true as soon as one
        /// value row carries this Id, so a property with two ship values gives true.
        /// </summary>
        public bool IsUsedByShips()
        {
            using (var context = CreateCurrentContext())
            {
                return context.C_ShipPropertyValues.Where(item => item.IdShipProperty == Id).Any();
            }
        }

        /// <summary>
        /// Returns null while Name is unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}

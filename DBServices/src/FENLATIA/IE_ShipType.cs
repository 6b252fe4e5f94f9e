/*
 * Wraps a ShipType row of the inspection database and offers queries on ship types. Each static
 * query and reference check opens its own IE_Context with the base class's connection string and
 * disposes it afterwards. HasInspections and HasQuestionnaires report whether any inspection or
 * questionnaire refers to this ship type by IdShipType.
 */
using System;
using System.Linq;
using DBServices;
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;

namespace DBServices.FENLATIA
{
    public class IE_ShipType : Entity
    {

        internal static string EntitySetName
        {
            get { return "ShipTypes"; }
        }

        internal static string EntityName
        {
            get { return "ShipType"; }
        }

        /// <summary>
        /// Typed view of the base class's _entityObj.
        /// </summary>
        private ShipType _entity
        {
            get { return (ShipType)_entityObj; }
            set { _entityObj = value; }
        }

        public override int Id
        {
            get { return _entity.IdShipType; }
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
                // Raises the notification so that bound views show the new name.
                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
           }
        }

        #region конструкторы

        public IE_ShipType()
            : base(EntitySetName)
        {
            _entity = new ShipType();
        }

        public IE_ShipType(int id)
            : base(EntitySetName, id)
        { }

        internal IE_ShipType(ShipType entity)
            : base(EntitySetName, entity)
        { }
        #endregion

        #region методы

        /// <summary>
        /// Loads the row with the given IdShipType into a new context; First throws if no such row
        /// exists.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = new IE_Context(_connect);
            _entity = (from item in _context.ShipTypes                       
                       where item.IdShipType == id
                       select item).First();

        }

        /// <summary>
        /// Returns every ship type, sorted by the Type text.
        /// </summary>
        public static ObservableCollection<IE_ShipType> GetAll()
        {
            ObservableCollection<IE_ShipType> result = new ObservableCollection<IE_ShipType>();
            using (var context = new IE_Context(_connect))
            {
                var items = from item in context.ShipTypes
                            orderby item.Type
                            select item;
                foreach (var item in items)
                    result.Add(new IE_ShipType(item));
            }
            return result;
        }

        /// <summary>
        /// True if at least one inspection has this ship type's Id.
        /// </summary>
        public bool HasInspections() {
            using(var context = new IE_Context(_connect))
                return (from item in context.Inspections
                        where item.IdShipType == Id
                        select item.IdInsp).Count() > 0;
        }

        public bool HasQuestionnaires()
        {
            using (var context = new IE_Context(_connect))
                return (from item in context.Questionnaires
                        where item.IdShipType == Id
                        select item.IdQuestionnaire).Count() > 0;
        }


        /// <summary>
        /// Shows the type name wherever the object is displayed as text, for example in lists.
        /// </summary>
        public override string ToString()
        {
            return Type;
        }
        #endregion       
        
    }
}

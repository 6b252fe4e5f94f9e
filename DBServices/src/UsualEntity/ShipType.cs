/*
 * Wraps one ship-type row, showing its Id and Name through a typed view of the entity object held
 * by the base class. A wrapper is made empty, from an id, or around a row already fetched;
 * createContextAndEntity opens a context and loads the single row with that id. The static GetAll
 * and the instance HasShips each open a short-lived context of their own, query it, and dispose it
 * before returning.
 */
#region

using System.Collections.ObjectModel;
using System.Data.Objects;
using System.Linq;
using DBServices.EDM;

#endregion

namespace DBServices.UsualEntity
{
    /// <summary>
    /// Класс сущности ТИП СУДНА
    /// </summary>
    public class ShipType : C_Entity
    {
        #region PROPERTIES

        internal static string EntitySetName
        {
            get { return "C_ShipTypes"; }
        }

        internal static string EntityName
        {
            get { return "C_ShipType"; }
        }

        /// <summary>
        /// The cast uses as, so if the base holds an object of another type the getter yields null
        /// and Id or Name access throws NullReferenceException.
        /// </summary>
        private C_ShipType _entity
        {
            get { return _entityObj as C_ShipType; }
            set { _entityObj = value; }
        }

        /// <summary>
        /// ID
        /// </summary>
        public override int Id
        {
            get { return _entity.Id; }
            set { _entity.Id = value; }
        }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                // Notifies bound views of the new name; the Id setter raises no such notification.
                RaisePropertyChanged(() => Name);
            }
        }


        #endregion

        #region CONSTRUCTORS

        public ShipType()
            : base(EntitySetName)
        {
            _entity = new C_ShipType();
        }


        public ShipType(int id)
            : base(EntitySetName, id)
        {
        }

        internal ShipType(C_ShipType entity)
            : base(EntitySetName, entity)
        {
        }

        #endregion

        #region DEFERRED LOADERS

        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // Single throws when no row, or more than one row, has this id, instead of returning
            // null.
            _entity = _context.C_ShipTypes.Single(item => item.Id == id);
        }

        #endregion

        internal override C_Entity GetNewC_EntityObject()
        {
            // Supplies a new empty ShipType for the overridden factory member.
            return new ShipType();
        }


        /// <summary>
        /// Получить все Справочники
        /// </summary>
        /// <returns>Список</returns>
        public static ObservableCollection<ShipType> GetAll()
        {
            var result = new ObservableCollection<ShipType>();
            using (var conn = CreateCurrentContext())
            {
                // Ordering by Name runs in the database query, and each row is wrapped while the
                // context is still open.
                foreach (var s in conn.C_ShipTypes.OrderBy(p => p.Name))
                    result.Add(new ShipType(s));
            }
            return result;
        }

        /// <summary>
        /// Проверить есть ли ссылки на данный ТИП в Справочнике Судов
        /// </summary>
        /// <returns></returns>
        public bool HasShips()
        {
            using (var conn = CreateCurrentContext())
            {
                // Any becomes an existence check, so no ship rows are materialized.
                return conn.C_Ships.Where(item => item.IdShipType == Id).Any();
            }
        }


        /// <summary>
        /// Получить текстовое значение объекта
        /// </summary>
        /// <returns>Строка - представление Объекта</returns>
        public override string ToString()
        {
            return Name;
        }
    }
}

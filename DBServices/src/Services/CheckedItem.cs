using System.Dynamic;
using BaseLib;

namespace DBServices.Services
{
    /// <summary>
    /// Класс описыает проверяемый в редакторах элемент (по сути IChangingIC_EntityObject) о необходимости добавления/удаления связеи между журналом и сущностью
    /// </summary>
    public class CheckedItem<EntityType> where EntityType: dbEntity
    {
        /// <summary>
        /// Сущность, которая будет содержаться в классе и записываться в EF. 
        /// В ней может храниться полное имя типа EntityType или описание строки с именем типа и свойствами
        /// </summary>
        public EntityType _entity { get; set; }
        /// <summary>
        /// Наименование записи, которая будет отображаться в редакторе
        /// </summary>
        protected string _Name;

        /// <summary>
        /// Set only through IsChecked, so the state always stays consistent with IsExist.
        /// </summary>
        private CheckedState _State;

        /// <summary>
        /// Статус записи: существует ли она в БД из какой другой записи или общая запись
        /// </summary>
        public bool IsExist { get { return _entity != null && _entity.Id > 0; } }

        /// <summary>
        /// Falls back to the stored name only when no entity is wrapped.
        /// </summary>
        public virtual string Name { get { return (_entity == null) ? _Name : _entity.ToString(); } }

        /// <summary>
        /// Отметка записи. IsChecked == true, если состояние записи None или проверенно на добавление
        /// </summary>
        public bool IsChecked
        {
            // Checked means the link should exist after saving: an existing link left alone, or a
            // new link marked for adding.
            get { return (IsExist && State == CheckedState.None) || (!IsExist && State == CheckedState.CheckForAdding); }
            // Unchecking an existing link marks it for deleting; unchecking a new one just clears
            // it. For example, an existing link checked, then unchecked, then checked again ends
            // in None.
            set { if (value) { if (IsExist) State = CheckedState.None; else State = CheckedState.CheckForAdding; } else { if (IsExist) State = CheckedState.CheckForDeleting; else State = CheckedState.None; } }
        }

        /// <summary>
        /// Состояние выбранной записи. Чтобы записать новое состояние нужно использовать метод IsChecked
        /// </summary>
        public CheckedState State { get { return _State; } private set { _State = value; } }

        /// <summary>
        /// Состояние записи
        /// </summary>
        public enum CheckedState
        {
            /// <summary>
            /// Ничего делать не нужно
            /// </summary>
            None = 0,
            /// <summary>
            /// Записи необходимо добавить в родительский журнал
            /// </summary>
            CheckForAdding = 1,
            /// <summary>
            /// Записи необходимо удалить из родительского журнала
            /// </summary>
            CheckForDeleting = 2,
        }


        public CheckedItem(EntityType entity)
        {
            _entity = entity;
            // A new item starts with its stored state, checked if it exists and unchecked if not,
            // so State is None either way.
            IsChecked = IsExist;
        }

        /// <summary>
        /// Use this overload when the entity is null; the given name is then shown instead of the
        /// entity.
        /// </summary>
        public CheckedItem(EntityType entity, string name) : this(entity)
        {
            _Name = name;
        }


    }

}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using DBServices.UsualEntity;

namespace DBServices.FENLATIA
{
    /// <summary>
    /// Высокоуровневый класс редактора проверок.
    /// Взаимодействует с другими классами редактора проверок.
    /// Предоставляет высокоуровневый интерфейс обладает всеми основными функции классов сущностей.
    /// This class is inherited by all other higher level classes of IE.
    /// Предоставляет модель функционирования сущностей, использует практику активных сущностей.
    /// Реализует модель функционирования, основанную на внедрении добавленных в контекст сущностей в родительские компоненты. 
    /// </summary>
    public abstract class Entity : INotifyPropertyChanged
    {
        /// <summary>
        /// Id is abstract because the key lives in the concrete entity type, which this class
        /// cannot see.
        /// </summary>
        public abstract int Id { get; }
        /// <summary>
        /// Called by the id constructor and by Refresh; it must set both _context and _entityObj.
        /// </summary>
        protected abstract void createContextAndEntity(int id);

        #region Properties (5 Properties)

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Позволяет определить были ли изменены значения свойств объекта
        /// </summary>
        public bool WasPropertiesValuesChanged
        {
            get
            {
                // Tracks state only while the entity is attached; a detached entity never reports
                // Modified here.
                return _entityObj.EntityState == System.Data.EntityState.Modified;
            }
        }

        protected static string _connect
        {
            get
            {
                return Module.Settings.GetConnectionEDM(EDMType.InspectEditorEDM);
            }
        }
        #endregion Properties

        #region Constructors (4 Constructors)

        /// <summary>
        /// Derived constructors must set _entityObj themselves when they use this overload.
        /// </summary>
        protected Entity(string entitySetName)
        {
            _entityObjSetName = entitySetName;
        }
        protected Entity(string entitySetName, int id)
            : this(entitySetName)
        {
            // This runs inside the base constructor, before the derived constructor body, so
            // derived fields set there are not yet assigned.
            createContextAndEntity(id);
        }
        protected Entity(string entitySetName, EntityObject entity)
            : this(entitySetName)
        {
            if (entity == null)
                throw new Exception("Entity object is null!");
            _entityObj = entity;
        }
        /// <summary>
        /// To be used for IEntity in List to exclude creation of the new Context
        /// </summary>
        internal Entity(string entitySetName, EntityObject entity, IE_Context listContext)
            : this(entitySetName, entity)
        {
            // The shared list context lets many entities of a list work without a context each.
            _listContext = listContext;
        }
        #endregion Constructors

        #region Methods (14 Methods)

        // Public Methods
        /// <summary>
        /// Обновляет сущность и контекст.
        /// </summary>
        public void Refresh()
        {
            // This builds a new context and reloads the entity, dropping any unsaved changes.
            createContextAndEntity(Id);
            // An empty property name tells binding clients that all properties changed.
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }
        /// <summary>
        /// Обновляет значения всех свойств. <para />
        /// Используется для выгрузки измененных данных в свойствах из класса.
        /// </summary>
        public void RefreshProperties()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }
        /// <summary>
        /// Сохраняет измененные значения свойств сущности.
        /// </summary>
        public bool Save()
        {
            // The entity's own context wins; the list context is used only when no own context
            // exists.
            if (_context == null && _listContext == null)
            {
                // Attaching makes the entity Unchanged, so it is marked Modified for its values
                // to be written.
                AttachEntityToNewContext();
                _context.ObjectStateManager.ChangeObjectState(_entityObj, System.Data.EntityState.Modified);
            }
            if (_context == null && _listContext != null)
                return _listContext.SaveChanges() > 0;
            else
                return _context.SaveChanges() > 0;
        }
        /// <summary>
        /// Добавляет эту сущность в БД.
        /// </summary>
        public void Add()
        {
            try
            {
                // A new context is made on every Add, and on failure it is dropped so the entity
                // is not left attached to a broken context.
                _context = new IE_Context(_connect);
                _context.AddObject(_entityObjSetName, _entityObj);
                _context.SaveChanges();
            }
            catch (Exception e)
            {
                _context = null;
                throw e;
            }
        }
        /// <summary>
        /// Удаляет эту сущность из БД. <para />
        /// При наличии соответствующих ошибок выкидывает exception с ошибкой.
        /// </summary>
        public void Delete()
        {
            // An entity that belongs to no context is attached to a new one first so it can be
            // deleted.
            if (_context == null && _listContext == null)
                AttachEntityToNewContext();
            if (_context != null)
            {
                _context.DeleteObject(_entityObj);
                _context.SaveChanges();
                // Only an owned context is disposed; the shared list context stays open for other
                // entities.
                _context.Dispose();
            }
            else if (_listContext != null)
            {
                _listContext.DeleteObject(_entityObj);
                _listContext.SaveChanges();
            }
        }

        /// <summary> 
        /// To be used for IEntity in List to exclude Context Creation
        /// </summary>
        internal void AttachEntityToListContext(IE_Context listContext)
        {
            // An entity can be tracked by one context only, so it is detached from every other
            // context first.
            DetachEntityFromContext();
            _listContext = listContext;
            _listContext.AttachTo(_entityObjSetName, _entityObj);
        }
        internal void AttachEntityToNewContext(IE_Context context = null)
        {
            DetachEntityFromContext();
            _context = ((context == null) ? new IE_Context(_connect) : context);
            _context.AttachTo(_entityObjSetName, _entityObj);
        }
        internal void DetachEntityFromContext(IE_Context context = null)
        {
            if (context != null)
                context.Detach(_entityObj);
            else
            {
                ObjectStateEntry entry;
                if (_context != null)
                {
                    // TryGetObjectStateEntry avoids an exception when the entity was never
                    // attached to that context.
                    if (_context.ObjectStateManager.TryGetObjectStateEntry(_entityObj, out entry))
                        _context.Detach(_entityObj);
                    _context = null;
                }
                if (_listContext != null)
                {
                    if (_listContext.ObjectStateManager.TryGetObjectStateEntry(_entityObj, out entry))
                        _listContext.Detach(_entityObj);
                    _listContext = null;
                }
            }
        }

        internal static IE_Context CreateCurrentContext()
        {
            return new IE_Context(_connect);
        }
        #endregion Methods

        #region Variables (4 variables)

        protected EntityObject _entityObj;
        private string _entityObjSetName;
        internal IE_Context _context;
        internal IE_Context _listContext;
        #endregion Variables
        /// <summary>
        /// Событие наступает после какого то изменения свойства класса(сущности)
        /// Например после update сущности (Не путать с реляционными полями(DB))
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }
}

/*
 * Wraps one Entity Framework object with the object contexts that track it, and offers loading,
 * adding, saving and deleting on top of them. Each instance holds the wrapped EntityObject, its
 * own context and an optional list context; `_currentContext` resolves whichever of these actually
 * tracks the object. Single operations save through that context directly. The Complex, Delete and
 * transactional variants run inside a TransactionScope, gather each context they saved into a
 * UsedContext list, accept changes only after the scope is completed, and hand every listed
 * context to DisposeContextOnRequest at the end.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.ComponentModel;
using System.Data;
using BaseLib.Services;

namespace DBServices
{
    /// <summary>
    /// Common non-generic base, so callers can read Id and the change flag without knowing the
    /// context type.
    /// </summary>
    public abstract class dbEntity : NotifyPropertyChanged
    {
        public abstract Int32 Id { get; set; }

        public abstract bool WasPropertiesValuesChanged { get; }

        /// <summary>
        /// Required joins an ambient transaction if one exists and otherwise starts a new one. The
        /// timeout is 30 minutes, and every transactional method in these files obtains its scope
        /// here.
        /// </summary>
        internal static TransactionScope CreateTransaction() =>
            new TransactionScope(TransactionScopeOption.Required, new TimeSpan(0, 30, 0));
    }

    public abstract class Entity<TContext>:dbEntity, IEntity
        where TContext : ObjectContext
    {
        /// <summary>
        /// The wrapped EF object; all attach, detach, add and delete calls below act on this one
        /// instance.
        /// </summary>
        protected internal EntityObject _entityObj;

        /// <summary>
        /// Context owned by this entity; `_context` exposes it typed as TContext.
        /// </summary>
        protected ObjectContext _contextObj;
        /// <summary>
        /// Context supplied by the caller with isListContext set; it is searched after
        /// `_contextObj` when the tracking context is resolved.
        /// </summary>
        private ObjectContext _listContextObj;
        /// <summary>
        /// Entity set name passed to AttachTo and AddObject; it must match the set of the wrapped
        /// object.
        /// </summary>
        private string _entityObjSetName;

        protected Entity(string entitySetName) =>                                 
            _entityObjSetName = entitySetName;

        /// <summary>
        /// Loading by id is left to the subclass, which is expected to set both the context and
        /// `_entityObj`.
        /// </summary>
        protected Entity(string entitySetName, Int32 id) : this(entitySetName) =>
            createContextAndEntity(id);

        protected Entity(string entitySetName, EntityObject entity) : this(entitySetName)
        {
            if (entity == null)
                throw new Exception("Entity object is null!");
            _entityObj = entity;            
        }

        /// <summary>
        /// With isListContext the context is only stored, without checking that it tracks the
        /// entity. Otherwise the context is adopted if it already tracks the object, or the object
        /// is attached to it.
        /// </summary>
        internal Entity(string entitySetName, EntityObject entity, TContext context, bool isListContext) 
            : this(entitySetName, entity)
        {               
            if (isListContext)
                _listContextObj = context;
            else
                if (TryFindEntityInContext(context))
                    _contextObj = context;
                else
                    AttachEntityToNewContext(context);
        }

        internal abstract Entity<TContext> GetNewEntityObject();
        /// <summary>
        /// The copy carries only Id, so deleting through it works on a fresh stub rather than on
        /// this loaded object.
        /// </summary>
        internal virtual Entity<TContext> CreateSelfImitator() 
        {
            Entity<TContext> instance = GetNewEntityObject();
            instance.Id = Id;
            return instance; 
        }

        protected abstract void createContextAndEntity(Int32 id);
        protected abstract TContext createContext();

        /// <summary>
        /// Null when the object is Detached or when neither stored context tracks it. Save and the
        /// transactional methods need it to be non-null.
        /// </summary>
        protected internal TContext _currentContext =>
            (TContext)FindEntityInUsualAndAditionalContexts();
        protected internal TContext _context
        {
            get => (TContext)_contextObj;
            set => _contextObj = value;
        }
        /// <summary>
        /// True only for Modified; Added, Deleted and Unchanged objects all report false.
        /// </summary>
        public override bool WasPropertiesValuesChanged => _entityObj.EntityState == EntityState.Modified;

        /// <summary>
        /// Adopts the context only when it already tracks `_entityObj`; a null context or a
        /// non-tracking one leaves the fields unchanged.
        /// </summary>
        internal bool SetContextToEntity(ObjectContext context)
        {
            if (context != null && TryFindEntityInContext(context))
            {
                _contextObj = context;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// If the given context already tracks the object, it is simply adopted. Otherwise the
        /// object is detached from any context that holds it, because EF lets an object be tracked
        /// by only one context. It is then attached as Unchanged to the given context, or to a new
        /// one when none is given.
        /// </summary>
        internal virtual void AttachEntityToNewContext(ObjectContext context = null)
        {
            if (SetContextToEntity(context)) return;

            
            DetachEntityFromContext();

            _contextObj = context == null ? createContext() : context;
            _contextObj.AttachTo(_entityObjSetName, _entityObj);
        }
        /// <summary>
        /// Detaching also clears `_contextObj`, so afterwards the entity is resolved only through
        /// the list context.
        /// </summary>
        internal void AttachEntityToListContext(ObjectContext listContext)
        {
            DetachEntityFromContext();

            _listContextObj = listContext;
            _listContextObj.AttachTo(_entityObjSetName, _entityObj);
        }

        /// <summary>
        /// Searches the given context first, then the own context, then the list context. Only the
        /// first match is detached, yet both stored fields are cleared. The context that held the
        /// object is returned, or null if none did.
        /// </summary>
        internal virtual ObjectContext DetachEntityFromContext(ObjectContext context = null)
        {
            ObjectContext containsContext = FindEntityInUsualAndAditionalContexts(context);
            if (containsContext == null)
                return null;

            containsContext.Detach(_entityObj);
            _contextObj = null;
            _listContextObj = null;
            return containsContext;
        }
        /// <summary>
        /// Unlike DetachEntityFromContext, this leaves both stored context fields as they were.
        /// </summary>
        internal virtual void DetachEntityFromThisContext(ObjectContext context)
        {
            if (context != null && TryFindEntityInContext(context))
                context.Detach(_entityObj);
        }

        /// <summary>
        /// Discards the current tracking state by reloading the entity by Id through the subclass.
        /// </summary>
        public void Refresh()
        {
            createContextAndEntity(Id);
            RefreshProperties();
        }

        /// <summary>
        /// SaveChanges returns the number of written state entries, so false means nothing was
        /// pending.
        /// </summary>
        public virtual bool Save()
        {
            TContext context = _currentContext;
            return context.SaveChanges() > 0;
        }
        /// <summary>
        /// With DetectChangesBeforeSave, changes are written but not accepted; the transactional
        /// callers call AcceptAllChanges themselves later.
        /// </summary>
        public bool Save(SaveOptions optionSave)
        {
            TContext context = _currentContext;
            return context.SaveChanges(optionSave) > 0;
        }

        public virtual void Add() => Add(SaveOptions.AcceptAllChangesAfterSave);
        /// <summary>
        /// The object is always inserted through a freshly created context. If anything fails, it
        /// is detached again and the error is rethrown as the inner exception.
        /// </summary>
        internal void Add(SaveOptions optionSave)
        {
            try
            {
                TContext context = createContext();
                AddEntityToContext(context);
                _contextObj.SaveChanges(optionSave);
            }
            catch (Exception exception)
            {
                DetachEntityFromContext(_contextObj);
                throw new Exception("Look inner exeption", exception);
            }
        }
        /// <summary>
        /// The object is detached from any previous context first; AddObject marks it Added in the
        /// given context.
        /// </summary>
        internal void AddEntityToContext(ObjectContext context)
        {
            DetachEntityFromContext();

            _contextObj = context;
            _contextObj.AddObject(_entityObjSetName, _entityObj);
        }

        /// <summary>
        /// Marks the object Deleted without saving. With a context, it is first made tracked there.
        /// Without one, it is attached to a new context only when no stored context tracks it.
        /// </summary>
        internal virtual void CheckForDelete(TContext context = null)
        {
            if (context != null)
            {
                if (!TryFindEntityInContext(context))
                    AttachEntityToNewContext(context);
                else
                    _contextObj = context;
                context.DeleteObject(_entityObj);
            }
            else
            {
                if (_currentContext == null)
                    AttachEntityToNewContext();
                TContext actualContext = _currentContext;
                actualContext.DeleteObject(_entityObj);
            }
        }

        /// <summary>
        /// Context precedence is the explicit argument, then the list context, then the own
        /// context. The call throws when none is available.
        /// </summary>
        internal void ChangeEntityState(ObjectContext context = null, EntityState state = EntityState.Unchanged)
        {
            if (context == null && _listContextObj != null)
                context = _listContextObj;
            else if(context == null && _contextObj != null)
                context = _contextObj;
            if (context == null)
                throw new Exception("Developer's exception: empty context!");
            context.ObjectStateManager.ChangeObjectState(_entityObj, state);
        }

        internal bool TryFindEntityInContext(ObjectContext context)
        {
            ObjectStateEntry entry;
            return context.ObjectStateManager.TryGetObjectStateEntry(_entityObj, out entry);
        }

        /// <summary>
        /// A Detached object returns null at once, without looking at any context. Null entries
        /// among the extra contexts are skipped.
        /// </summary>
        protected ObjectContext FindEntityInUsualAndAditionalContexts(params ObjectContext[] aditionalContextList)
        {
            if (_entityObj.EntityState == EntityState.Detached)
                return null;

            if (aditionalContextList != null)
                foreach (ObjectContext context in aditionalContextList)
                    if (context != null && TryFindEntityInContext(context))
                        return context;
            if (_contextObj != null && TryFindEntityInContext(_contextObj))
                return _contextObj;
            else if (_listContextObj != null && TryFindEntityInContext(_listContextObj))
                return _listContextObj;            
            return null;
        }

        /// <summary>
        /// Inserts with DetectChangesBeforeSave and records the context, so that AcceptAllChanges
        /// can run after the scope completes.
        /// </summary>
        internal virtual void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            Add(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(_currentContext, true));
        }

        internal virtual bool SaveInTransact(ref List<UsedContext> listUsedContext)
        {
            bool res = Save(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(_currentContext, true));
            return res;
        }

        /// <summary>
        /// Requires the object to be tracked, because CheckForDelete with no argument and the save
        /// both go through `_currentContext`.
        /// </summary>
        internal virtual void DeleteInTransact(ref List<UsedContext> listUsedContext) // delete without depencies
        {
            CheckForDelete();
            Save(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(_currentContext, true));
        }

        internal virtual void DeleteWithImitatorInTransact(ref List<UsedContext> listUsedContext)
        {
            CreateSelfImitator().DeleteInTransact(ref listUsedContext);
        }




        // Сложные запросы (обработанные в транзакциях) 

        public virtual void AddComplex()
        {
            // Complete is called before AcceptAllChanges. If an exception escapes earlier, the
            // scope is disposed without completing, and the contexts keep their pending state.
            using (var transactionScop = CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {                    
                    AddInTransact(ref listUsedContext);

                    transactionScop.Complete();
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

        public virtual void Delete()// без последствий
        {
            // The entity is moved into a fresh context before the scope opens, so the delete
            // starts from an Unchanged copy of the object.
            AttachEntityToNewContext();
            using (var transactionScop = CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    DeleteInTransact(ref listUsedContext);

                    transactionScop.Complete();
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
        public virtual void DeleteWithImitator()
        {
            // The imitator holds only the Id, so the delete does not depend on the state of this
            // instance.
            CreateSelfImitator().Delete();
        }

        /// <summary>
        /// The result is that of the single save: true only when at least one entry was written.
        /// </summary>
        public virtual bool SaveComplex()
        {
            bool result = false;
            using (var transactionScop = CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    result = SaveInTransact(ref listUsedContext);

                    transactionScop.Complete();
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
            return result;
        }
    }
}

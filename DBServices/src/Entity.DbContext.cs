/*
 * Wraps one Entity Framework 6 entity object and tracks which DbContext holds it: a main context
 * in _contextObj and an optional list context in _listContextObj. _currentContext resolves to
 * whichever of these still tracks the entity. The attach, detach and add helpers move the entity
 * between contexts, and Save uses the resolved context directly. AddComplex, Delete and
 * SaveComplex run the InTransact methods inside a TransactionScope: each step saves without
 * accepting changes and records its context. Changes are accepted and contexts released only after
 * the scope completes.
 */
using BaseLib;
using BaseLib.Services;

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Transactions;

namespace DBServices
{
	public abstract class Entity<TContext, TEntity> : dbEntity, IEntity
		where TContext : DbContext
		where TEntity : class, new()
	{
		protected internal TEntity _entity;


		protected internal TContext _currentContext // контекст, в котором находится сущность (сначала _contextObj, затем _listContextObj)
		{
			// Has a side effect: each read goes through TryFindEntityInContext, which makes the
			// found context _contextObj, so a hit in the list context also sets the main one. The
			// result is null when neither context tracks the entity.
			get => FindEntityInUsualAndAditionalContexts();
		}

		protected TContext _contextObj;
		protected internal TContext _context
		{ // для внутреннего использования
			get => _contextObj;
			set => _contextObj = value;
		}

		private TContext _listContextObj;

		internal abstract Entity<TContext, TEntity> GetNewEntityObject();
		protected abstract void loadEntityById(int id);

		protected abstract TContext createContext();


		public override bool WasPropertiesValuesChanged
		{
			get => _entityState == EntityState.Modified;
		}

		protected EntityState? _entityState
		{
			// Null when there is no main context or it is disposed; otherwise EF's state for the
			// entity in the main context only, which is Detached if that context does not track
			// it.
			get => _context == null || isDisposed(_context) ? (EntityState?)null : _context.Entry(_entity).State;
		}




		#region constructors
		protected Entity()
		{
			_entity = new TEntity();
		}

		protected Entity(int id) : this()
		{
			// Opens a new context before loading so loadEntityById has one to query.
			_context = createContext();

			loadEntityById(id);
		}

		protected Entity(TEntity entity) : this()
		{
			if (entity is null)
				throw new Exception("Entity object is null!");
			_entity = entity;
		}

		/// <summary>
		/// Конструктор для создания класса-наследника как фильтра-объекта для строгого соответствия типа, но с другим DbContext
		/// </summary>
		/// <param name="entity">Объект сущности из  EDM-модели, заменяющий внутренний объект данного класса-наследника</param>
		/// <param name="context">Внешний объект DbContext для обращения к БД, если он задан, страые обращения к БД через внутренний объект сбрасываются</param>
		/// <param name="isListContext">Обьект context будет использован как обьект для инициализации списка _listContextObj</param>
		internal Entity(TEntity entity, TContext context, bool isListContext) : this(entity)
		{
			// A list context is only stored, not attached to. Otherwise the given context becomes
			// the main one, and the entity is attached to it if it is not already tracked there.
			if (isListContext)
				_listContextObj = context;
			else
			{
				if (TryFindEntityInContext(context))
					_contextObj = context;
				else
					AttachEntityToNewContext(context);
			}
        }


        internal virtual Entity<TContext, TEntity> CreateSelfImitator(bool copyAllSimpleProperties = false)
		{
			// The copy is a new wrapper from the derived factory. Either every simple property is
			// copied, or only Id, so the copy stands for the same record by key.
			Entity<TContext, TEntity> imitatorObj = GetNewEntityObject();
			if (copyAllSimpleProperties)
			{
				TPropertyManager<TEntity> manager = new TPropertyManager<TEntity>();
				manager.DefineAllSimplePropertieForManage();
				manager.CopyProperties(_entity, imitatorObj._entity);
			}
			else
			{
				imitatorObj.Id = Id;
			}
			// Only writable string properties that are still null get an empty string.
			List<PropertyInfo> propList = typeof(TEntity).GetProperties().Where(p => p.CanWrite && p.PropertyType == typeof(String)).ToList();
			foreach (PropertyInfo p in propList) // обьяснение для тех свойств будет просто избежания exception при сохранении
			{
				if (p.GetValue(imitatorObj._entity, null) == null) // реально возможно только при полном копировании - при копировании по id БД само заполн дефолтными значениями
					p.SetValue(imitatorObj._entity, String.Empty, null);
			}

			return imitatorObj;
		}

		#endregion

		#region attaching, deataching
		internal void SetEntity(TEntity entity)
		{
			_entity = entity;
		}
		internal void SetEntity(TEntity entity, TContext context)
		{
			_entity = entity;
			if (context is null)
				return;
			if (TryFindEntityInContext(context))
				_contextObj = context;
			else
				AttachEntityToNewContext(context);
		}

		internal bool SetContextToEntity(TContext context)
		{
			if (context != null && TryFindEntityInContext(context))
			{
				_contextObj = context;
				return true;
			}
			else
				return false;
		}
		internal virtual void AttachEntityToNewContext(TContext context = default, bool needDoAdditionalChecking = true)
		{
			// With checking on, an entity already tracked by the given context stays there;
			// otherwise it is first detached from whichever context holds it, and both context
			// fields are cleared.
			if (needDoAdditionalChecking)
			{
				if (SetContextToEntity(context))
					return;

				DetachEntityFromContext();
			}

			// A null context means a freshly created one. Attach puts the entity in the Unchanged
			// state, so only later edits are saved.
			_contextObj = (context == null) ? createContext() : context;
			_contextObj.Set<TEntity>().Attach(_entity);
		}

		internal void AttachEntityToListContext(TContext listContext)
		{
			// Detaching first clears both fields, so afterwards only _listContextObj is set.
			DetachEntityFromContext();
			_listContextObj = listContext;
			_listContextObj.Set<TEntity>().Attach(_entity);
		}


		internal virtual TContext DetachEntityFromContext(TContext context = default) // в доп.контексте не паримся - он сразу делается Dispose - может и не нужно возвр.значение, но мб полезно может быть
		{
			// Searches the given context first, then the main and list contexts. Both fields are
			// cleared even if the entity was found through only one of them, and the found context
			// is returned.
			TContext contextFinded = FindEntityInUsualAndAditionalContexts(context);
			if (contextFinded == null)
				 return null;

			contextFinded.Entry(_entity).State = EntityState.Detached;
			_contextObj = null;
			_listContextObj = null;
			return contextFinded;
		}
		internal virtual void DetachEntityFromThisContext(TContext context)
		{
			// Unlike DetachEntityFromContext, leaves both context fields untouched.
			if (context != null && TryFindEntityInContext(context))
				context.Entry(_entity).State = EntityState.Detached;
		}
		#endregion

		#region update - refresh

		/// <summary>
		/// Обновление из БД текущего обьетка из БД 
		/// </summary>
		public void Refresh()
		{
			// Reloads by the current Id through the derived loader, then lets the base class
			// refresh its properties.
			loadEntityById(Id);
			RefreshProperties(); // для класса dbEntity
		}

		public virtual bool Save()
		{
			// Requires the entity to be tracked by the main or list context, since _currentContext
			// is null otherwise; returns true only if some change was written.
			return _currentContext.SaveChanges() > 0;
		}

		public bool Save(SaveOptions optionSave)
		{
			// без начала транзакции
			return ((IObjectContextAdapter)_currentContext).ObjectContext.SaveChanges(optionSave) > 0;
		}
		#endregion

		#region Adding

		/// <summary>
		/// Добавить текущий обьет в БД (навигационые att не обрабатываются - используйте метод AddComplex())
		/// </summary>
		public virtual void Add()
		{
			// AcceptAllChangesAfterSave marks the entity Unchanged right after saving, unlike the
			// transactional steps, which accept changes later.
			Add(SaveOptions.AcceptAllChangesAfterSave);
		}

		internal void Add(SaveOptions optionSave)
		{
			try
			{
				TContext context = createContext(); 
				AddEntityToContext(context); // внутри там удаляется текущий обьект context из контекста и присоединяет к только что созданному context
				((IObjectContextAdapter)_contextObj).ObjectContext.SaveChanges(optionSave);
			}
			catch (Exception e)
			{
				// On any failure the entity is detached and both fields cleared, so it ends
				// untracked; the original error becomes the inner exception.
				DetachEntityFromContext(_contextObj);
				throw new Exception("Look inner exeption", e);
			}
		}

		internal void AddEntityToContext(TContext context)
		{
			DetachEntityFromContext();
			_contextObj = context;
			// Add marks the entity Added, so the next save inserts it.
			_contextObj.Set<TEntity>().Add(_entity);
		}
		#endregion

		#region Deleting

        internal virtual void CheckForDelete(TContext context = default)
        {
			// With a context, the entity is moved into it before removal. Without one, the
			// resolved context is used, and a new context is created and attached if none tracks
			// the entity. Removal only marks it Deleted, and the caller saves.
			if (!(context is null))
			{
				AttachEntityToNewContext(context);
				context.Set<TEntity>().Remove(_entity);
			}
			else
			{
				if (_currentContext == null)
					AttachEntityToNewContext();
				_currentContext.Set<TEntity>().Remove(_entity);
			}
		}
        #endregion

        /// <summary>
        /// Выставление нужного состояния обьекта для указанного контекста
        /// </summary>
        /// <param name="context">Обьект контекста, для которого устанавливается состояние текущего объекта (по умолчанию _listContextObj или _contextObj)</param>
        /// <param name="state">Состояние устанавливаемое обьекту.</param>
        internal void ChangeEntityState(DbContext context = null, EntityState state = EntityState.Unchanged)
		{
			// When no context is given, the list context is preferred over the main one.
			if (context == null && _listContextObj != null)
				context = _listContextObj;
			else if (context == null && _contextObj != null)
				context = _contextObj;

			if (context == null || isDisposed(context))
				throw new Exception("Developer's exception: empty context!");

			context.Entry(_entity).State = state;
		}	


		internal bool TryFindEntityInContext(DbContext context)
		{
			// A disposed context counts as not tracking the entity. When the context is found, it
			// becomes _contextObj.
			bool isFinded = !isDisposed(context) && context.Entry(_entity).State != EntityState.Detached;
			if (isFinded)
				_contextObj = context as TContext;

			return isFinded;
		}

		/// <summary>
		/// Поиск контекста, содержащего сущность: сначала в дополнительных контекстах, затем в _contextObj и _listContextObj
		/// </summary>
		/// <param name="aditionalContextList">Дополнительный контекст для поиска</param>
		/// <returns>Найденный контекст или null</returns>
		protected TContext FindEntityInUsualAndAditionalContexts(params TContext[] aditionalContextList)
		{
			// Extra contexts are tried in order, then the main context, then the list context; the
			// first one that tracks the entity is returned.
			if (aditionalContextList != null)
				foreach (TContext contex in aditionalContextList)
					if (contex != null && TryFindEntityInContext(contex))
						return contex;
			if (this._contextObj != null && TryFindEntityInContext(_contextObj))
				return _contextObj;
			else if (_listContextObj != null &&TryFindEntityInContext(_listContextObj))
				return _listContextObj;
			else
				return null;
		}

		private static bool isDisposed(DbContext context)
		{
			// Reaches EF's internal context through the non-public _internalContext field and its
			// IsDisposed property by reflection; a null internal context is treated as disposed.
			bool isDisposed = true;

			Type contextType = typeof(DbContext);
			Type internalContextType = contextType.Assembly.GetType("System.Data.Entity.Internal.InternalContext");
            FieldInfo internalContextField = contextType.GetField("_internalContext", BindingFlags.NonPublic | BindingFlags.Instance);
			PropertyInfo isDisposedProperty = internalContextType.GetProperty("IsDisposed");

			object internalContextValue = internalContextField.GetValue(context);
			if (internalContextValue != null)
			{
				isDisposed = (bool)isDisposedProperty.GetValue(internalContextValue);
			}

			return isDisposed;
		}


		#region work in Transact (successively & all)

		internal virtual void AddInTransact(ref List<UsedContext> listUsedContext)
		{
			// DetectChangesBeforeSave without accepting leaves the entity Added until
			// AcceptAllChanges. The context is recorded so the outer method can accept and release
			// it.
			Add(SaveOptions.DetectChangesBeforeSave);
			listUsedContext.Add(new UsedContext(_currentContext));
		}

		internal virtual bool SaveInTransact(ref List<UsedContext> listUsedContext)
		{
			// Same pattern as AddInTransact: saved but not accepted, and its context is recorded.
			bool ret = Save(SaveOptions.DetectChangesBeforeSave);
			listUsedContext.Add(new UsedContext(_currentContext));
			return ret;
		}

		internal virtual void DeleteInTransact(ref List<UsedContext> listUsedContext)
		{
			// The removal is saved at once, but it is accepted only after the transaction
			// completes.
			CheckForDelete();
			Save(SaveOptions.DetectChangesBeforeSave);
			listUsedContext.Add(new UsedContext(_currentContext));
		}

		internal virtual void DeleteWithImitatorInTransact(ref List<UsedContext> listUsedContext)
		{
			// Deletes through a copy carrying only Id, so this object's own tracking is not
			// disturbed.
			Entity<TContext, TEntity> imitatorObj = CreateSelfImitator(false);

			imitatorObj.DeleteInTransact(ref listUsedContext);
		}


		public virtual void AddComplex()
		{
			// If a step throws, Complete is not called and disposing the scope rolls the
			// transaction back. The finally block still releases every recorded context.
			using (TransactionScope scope = dbEntity.CreateTransaction())
			{
				List<UsedContext> listUsedContext = new List<UsedContext>();

				try
				{
					AddInTransact(ref listUsedContext);

					// Changes are accepted after Complete but before the scope is disposed, so
					// entities become Unchanged only when every step succeeded.
					scope.Complete();

					foreach (UsedContext usedContext in listUsedContext)
						((IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
				}
				finally
				{
					foreach (UsedContext usedContext in listUsedContext)
						usedContext.DisposeContextOnRequest();
				}
			}
		}

		public virtual void Delete()
		{
			// Moves the entity into a freshly created context, so CheckForDelete removes it there.
			AttachEntityToNewContext();

			using (TransactionScope scope = dbEntity.CreateTransaction())
			{
				List<UsedContext> listUsedContext = new List<UsedContext>();

				try
				{
					DeleteInTransact(ref listUsedContext);

					scope.Complete();

					foreach (UsedContext usedContext in listUsedContext)
						((IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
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
			Entity<TContext, TEntity> imitatorObj = CreateSelfImitator(false);

			imitatorObj.Delete();
		}



		public virtual bool SaveComplex()
		{
			bool ret = false;
			using (TransactionScope scope = dbEntity.CreateTransaction())
			{
				List<UsedContext> listUsedContext = new List<UsedContext>();

				try
				{
					ret = SaveInTransact(ref listUsedContext);
					scope.Complete();

					foreach (UsedContext usedContext in listUsedContext)
						((IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
				}
				finally
				{
					foreach (UsedContext usedContext in listUsedContext)
						usedContext.DisposeContextOnRequest();
				}
			}
			return ret;
		}
		#endregion
	}
}

using System;
using UIMessager.Services.Message;

namespace ViewModelBaseSolutions.UIEntityHelper
{
    /// <summary>
    /// Base class for a wrapper for a DB entity to allow changing its properties
    /// </summary> 
    public abstract class UI_EntityBase<TEntity> : NotificationObjectWithDataErrorInfo 
        where TEntity : new()
    {
        /// <summary>
        /// Wrapper-property for the corresponding entity's property.
        /// </summary>
        public abstract int Id { get; }
        public abstract bool WasPropertiesValuesChanged { get; }

        protected TEntity _entity { get; private set; }
        
        /// <summary>
        /// A new wrapper starts with a fresh entity, so _entity is never null after construction.
        /// </summary>
        protected UI_EntityBase()
        {
            SetEntity(new TEntity());
        }
        protected UI_EntityBase(TEntity entity)
        {
            SetEntity(entity);
        }

        /// <summary>
        /// Initializing this class with an entity of DB
        /// </summary>
        public virtual void SetEntity(TEntity entity)
        {
            // Rejects null so that _entity never becomes null and property getters can use it
            // without checks.
            if (entity == null)
                throw new Exception($"Attempting to initialize ViewModel by empty entity");
            _entity = entity;
        }

        public override bool Equals(object obj)
        {
            if (obj is UI_EntityBase<TEntity>)
                return Id.Equals((obj as UI_EntityBase<TEntity>).Id);
            else
                return false;
        }
        public override int GetHashCode() => Id.GetHashCode();

        /// <summary>
        /// Returns stored DB entity
        /// </summary>
        public virtual TEntity GetEntity() => _entity;
    }
}

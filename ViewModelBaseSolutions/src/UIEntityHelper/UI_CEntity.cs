using DBServices;

namespace ViewModelBaseSolutions.UIEntityHelper
{
    /// <summary>
    /// Wrapper for a simple DB entity(CEntity) with an opportunity to change entity properties
    /// </summary>
    public abstract class UI_CEntity<TEntity> : UI_EntityBase<TEntity>, IEntity, IEntityBase
        where TEntity: DBServices.IEntity, new()
    {
        /// <summary>
        /// Wrapper-property for the corresponding entity's property.
        /// </summary>
        public override int Id => _entity.Id;
        /// <summary>
        /// Change tracking is left to the wrapped entity, so edits made through this wrapper count
        /// only if they reach the entity.
        /// </summary>
        public override bool WasPropertiesValuesChanged => _entity.WasPropertiesValuesChanged;

        protected UI_CEntity() : base() { }
        protected UI_CEntity(TEntity entity) : base(entity) { }

        /// <summary>
        /// Saving this view-model as new record into the DB
        /// </summary>
        public virtual void Add() => _entity.AddComplex();
        /// <summary>
        /// Saving changes of this view-model into the DB
        /// </summary>
        /// <returns>returns true if there were changes and saving has been done</returns>
        public virtual bool Save() => _entity.Save();
        /// <summary>
        /// Marks teh record corresponding to this view-model as deleted
        /// </summary>
        public virtual void Delete() => _entity.DeleteWithImitator();

        /// <summary>
        /// Two wrappers are equal when their ids match, so two unsaved wrappers that both have id 0
        /// compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is UI_CEntity<TEntity>)
                return Id.Equals((obj as UI_CEntity<TEntity>).Id);
            else
                return false;
        }
        /// <summary>
        /// The hash comes from Id, as equality does.
        /// </summary>
        public override int GetHashCode() => Id.GetHashCode();
    }
}

using DBServices;

namespace ViewModelBaseSolutions.UIEntityHelper
{
    /// <summary>
    /// Wrapper for ordinary changing DB entity with an opportunity to change entity properties
    /// </summary>
    public abstract partial class UI_ChangingEntity<TEntity> : UI_EntityBase<TEntity>, IEntity, IEntityBase
        where TEntity : IChangingEntityExpansion, new()
    {
        protected UI_ChangingEntity() : base() { }
        protected UI_ChangingEntity(TEntity entity) : base(entity) { }
        
        /// <summary>
        /// Equality is by id only, as in the base class, and so is the hash.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is UI_ChangingEntity<TEntity>)
                return Id.Equals((obj as UI_ChangingEntity<TEntity>).Id);
            else
                return false;
        }
        public override int GetHashCode() => Id.GetHashCode();
    }
}

/*
 * Base for old-copy entities, which add themselves within a caller's transaction and register
 * their context for later acceptance and disposal. The explicit PMS_IEntityOldCopy member forwards
 * to the internal override, so calls through the interface take the same path. Subclasses supply
 * Clear.
 */
namespace DBServices.PMS
{
    using System.Data.Entity;
    using System.Linq.Expressions;

    public abstract class PMS_EntityOldCopy<TEntity> : MainEntity<TEntity>, PMS_IEntityOldCopy, PMS_IOldCopy where TEntity : class, new()
    {
        public PMS_EntityOldCopy()
        {
        }

        public PMS_EntityOldCopy(int id) : base(id)
        {
        }

        internal PMS_EntityOldCopy(TEntity entity) : base(entity)
        {
        }

        internal override void AddInTransact(ref System.Collections.Generic.List<UsedContext> listUsedContext)
        {
            // Saving with only DetectChangesBeforeSave leaves the changes to be accepted after the
            // transaction completes.
            this.Add(System.Data.Entity.Core.Objects.SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(_context, true));
        }

        void PMS_IEntityOldCopy.AddInTransact(ref System.Collections.Generic.List<UsedContext> listUsedContext)
        {
            AddInTransact(ref listUsedContext);
        }

        public abstract void Clear();
    }
}

/*
 * Abstract base for entities kept as old copies. Subclasses supply Clear, and AddInTransact lets
 * an add join a caller's group of contexts by recording this entity's context in a shared list.
 */
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using BaseLib;
using DBServices.EDM;
using DBServices.Services;
using System.Collections.Generic;

namespace DBServices.PMS
{
    public abstract class PMS_EntityOldCopy : MainEntity, PMS_IOldCopy
    {

        public abstract void Clear();

        public PMS_EntityOldCopy(string EntitySetName)
            : base(EntitySetName)
        {
        }

        public PMS_EntityOldCopy(string EntitySetName, int id)
            : base(EntitySetName, id)
        {
        }

        internal PMS_EntityOldCopy(string EntitySetName, EntityObject entity)
            : base(EntitySetName, entity)
        {
        }

        internal void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            // Change detection runs before the save, so edits made directly to the entity's
            // properties are picked up.
            Add(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(_context, true));
        }
    }
}

/*
 * Generic batch operations over entity lists that run inside a caller's transaction. Each call
 * creates one context from the abstract CreateContext, saves without accepting changes, and
 * appends the context to the caller's list, so the caller can accept changes and dispose contexts
 * after the transaction completes.
 */
using BaseLib;
using DBServices.EDM;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace DBServices
{
    internal abstract class EntityManager<C, T, E>
        where C : DbContext
        where T : class, new()
        where E : Entity<C, T>
    {
        abstract public C CreateContext();
        
        internal virtual void AddEntityListInTransact(List<E> entityList, ref List<UsedContext> listUsedContext)
        {
            // A null or empty list returns before any context is created, so nothing is added to
            // listUsedContext.
            if (entityList == null || entityList.Count == 0)
                return;
            C context = CreateContext();
            foreach (E entity in entityList)
                entity.AddEntityToContext(context);
            ((IObjectContextAdapter)context).ObjectContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        internal virtual void DeleteEntityListWithCheckingForDeleteInTransact(List<E> entityList, ref List<UsedContext> listUsedContext)
        {
            if (entityList == null || entityList.Count == 0)
                return;
            C context = CreateContext();
            foreach (E entity in entityList)
                entity.CheckForDelete(context);
            try
            {
                ((IObjectContextAdapter)context).ObjectContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(context, true));
            }
            catch
            {
                // On failure each entity is reset to Unchanged in this context and the error is
                // rethrown. The context is not registered in that case.
                foreach (E entity in entityList)
                    entity.ChangeEntityState(context, EntityState.Unchanged);
                throw;
            }
        }

        /// <summary>
        /// Each entity is deleted through its own imitator, one DeleteInTransact per entity, so the
        /// original objects are not the ones passed to the delete.
        /// </summary>
        internal virtual void DeleteEntityListUseImitatorsInTransact(List<E> entityList, ref List<UsedContext> listUsedContext)
        {
            if (entityList == null || entityList.Count == 0)
                return;

            foreach (E entity in entityList)
            {
                E entityImitator = entity.CreateSelfImitator() as E;
                entityImitator.DeleteInTransact(ref listUsedContext);
            }
        }
    }
}

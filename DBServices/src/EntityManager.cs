/*
 * Adds or deletes a batch of entities inside a caller's transaction. Each call opens one context
 * through CreateContext, saves it, and registers it in listUsedContext so the caller can accept
 * changes and dispose it after commit. CEntityManager supplies that context from C_Entity.
 */
using System.Collections.Generic;
using DBServices.UsualEntity;
using System.Data.Objects;
using DBServices.EDM;
using System.Data;

namespace DBServices
{
    internal abstract class EntityManager<C, E> 
        where C : ObjectContext
        where E : Entity<C>       
    {
        public abstract C CreateContext();

        internal virtual void AddEntityListInTransact(List<E> entityList, ref List<UsedContext> listUsedContext)
        {
            // A null or empty list returns at once: no context is created and nothing is
            // registered.
            if (entityList == null || entityList.Count == 0)
                return;
            C context = CreateContext();
            foreach (E entity in entityList)
                entity.AddEntityToContext(context);
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            // The context is registered only after SaveChanges returns; if the save throws, it is
            // not added.
            listUsedContext.Add(new UsedContext(context, true));
        }

        internal virtual void DeleteEntityListInTransact(List<E> entityList, ref List<UsedContext> listUsedContext)
        {
            if (entityList == null || entityList.Count == 0)
                return;
            C context = CreateContext();

            // Every entity is checked against the same context before anything is saved.
            foreach (E entity in entityList) //Проверка перед удалением
                entity.CheckForDelete(context);

            try
            {
                context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(context, true));
            }
            catch  //При неуспешном сохранении актуализируем состояние объектов (например удлаили а это готовк отправке потомку)
            {
                foreach (E entity in entityList)
                    entity.ChangeEntityState(context, System.Data.EntityState.Unchanged);
                throw;
            }
        }
    }

    internal class CEntityManager<E>:EntityManager<C_Context,E> where E:C_Entity
    {
        public override C_Context CreateContext()
        {
            // Each call to CreateContext opens a fresh context.
            return C_Entity.CreateCurrentContext();
        }
    }


}

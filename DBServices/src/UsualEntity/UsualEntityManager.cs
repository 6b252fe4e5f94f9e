using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;

namespace DBServices.UsualEntity
{
    /// <summary>
    /// Ссылки на запись сущности: записи других таблиц, связанные с ней ассоциациями модели
    /// со стороны "многие" (внешний ключ указывает на эту запись).
    /// </summary>
    internal static class UsualEntityManager
    {
        /// <summary>
        /// Есть ли ссылки на запись
        /// </summary>
        internal static bool HasReference<TContext>(Entity<TContext> entity)
            where TContext : ObjectContext
        {
            // The check runs on an Id-only copy in its own context, so the entity's tracked state
            // and loaded relations stay as they are.
            Entity<TContext> imitator = entity.CreateSelfImitator();
            imitator.AttachEntityToNewContext();
            using (ObjectContext context = imitator._currentContext)
                return getReferenceEnds(imitator._entityObj).Any(end => end.CreateSourceQuery().Cast<object>().Any());
        }

        /// <summary>
        /// Удалить ссылки на запись в транзакции. Контекст удаления добавляется в listUsedContext.
        /// </summary>
        internal static void DeleteReferenceInTransact<TContext>(Entity<TContext> entity, ref List<UsedContext> listUsedContext)
            where TContext : ObjectContext
        {
            Entity<TContext> imitator = entity.CreateSelfImitator();
            imitator.AttachEntityToNewContext();
            ObjectContext context = imitator._currentContext;
            deleteReferences(context, imitator._entityObj);
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        /// <summary>
        /// Deletes the rows referencing the record; each row's own referencing rows go before it.
        /// </summary>
        private static void deleteReferences(ObjectContext context, object entityObj)
        {
            foreach (IRelatedEnd end in getReferenceEnds(entityObj).ToList())
                foreach (object item in end.CreateSourceQuery().Cast<object>().ToList())
                {
                    deleteReferences(context, item);
                    context.DeleteObject(item);
                }
        }

        /// <summary>
        /// Ends on the "many" side: the rows there hold a key pointing to the entity.
        /// </summary>
        private static IEnumerable<IRelatedEnd> getReferenceEnds(object entityObj)
        {
            return ((IEntityWithRelationships)entityObj).RelationshipManager.GetAllRelatedEnds()
                .Where(end => end.GetType().IsGenericType && end.GetType().GetGenericTypeDefinition() == typeof(EntityCollection<>));
        }
    }
}

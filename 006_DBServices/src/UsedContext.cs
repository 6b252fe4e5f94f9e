using System;
using System.Data.Objects;
using System.Data.Entity;

namespace DBServices
{
    /// <summary>
    /// Используемый в транзакции контекст
    /// </summary>
    public struct UsedContext
    {
        /// <summary>
        /// Контекст
        /// </summary>
        public ObjectContext Context;
        /// <summary>
        /// Контекст EF6 (DbContext), если он передан вместо ObjectContext
        /// </summary>
        public DbContext DbContext;
        /// <summary>
        /// Требуется ли освобождение контекста
        /// </summary>
        public bool IsRequireDispose;

        public UsedContext(ObjectContext context, bool isRequireDispose)
        {
            // A null context is rejected at once, so later disposal never has to check for null.
            if (context == null)
                throw new Exception("Set Null Context!");
            Context = context;
            DbContext = null;
            IsRequireDispose = isRequireDispose;
        }

        public UsedContext(DbContext context)
        {
            if (context == null)
                throw new Exception("Set Null Context!");
            Context = null;
            DbContext = context;
            IsRequireDispose = true;
        }

        /// <summary>
        /// Освобождает контекст, если это требуется
        /// </summary>
        public void DisposeContextOnRequest()
        {
            // The context is disposed only by the owner that asked for disposal; a shared context
            // stays open.
            if (IsRequireDispose)
                ((IDisposable)Context ?? DbContext).Dispose();
        }
    }
}

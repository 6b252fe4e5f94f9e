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
        public dynamic Context;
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
            IsRequireDispose = isRequireDispose;
        }

        /// <summary>
        /// EF6 context (Dynamica): read back through Context as IObjectContextAdapter, disposed after the transaction
        /// </summary>
        public UsedContext(DbContext context)
        {
            if (context == null)
                throw new Exception("Set Null Context!");
            Context = context;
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
                Context.Dispose();
        }
    }
}

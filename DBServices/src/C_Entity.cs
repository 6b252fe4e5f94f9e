using System.Data.SqlClient;
using System.Linq.Expressions;
using DBServices.EDM;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace DBServices
{
    /// <summary>
    /// Сущность БД и таблица сущностей БД с данными сохраняемыми вСУДОВОМ ПО
    /// </summary>
    public abstract class C_Entity : Entity<C_Context>
    {
        #region СВОЙСТВА И МЕТОДЫ CONTEXT-а
        /// <summary>
        /// Строка подключения (в без фиксированным свойством FailoverPartner, 
        /// которое может быть устаревшим и вызвать исключение подключения)
        /// </summary>
        private static string _connect { get { return Module.Settings.GetConnectionEDM(EDMType.UsualEntity); } }

        /// <summary>
        /// Создать новый контекст
        /// </summary>
        protected override C_Context createContext()
        {
            // Every entity gets a fresh context; none is shared between operations.
            return CreateCurrentContext();
        }

        /// <summary>
        /// Создать новый контекст с учетом общей схемы работы - на время каждой операции создается новый контекст, который получает все (общие) нужные для работы данные и освобождается по завершении операции
        /// </summary>
		protected internal static C_Context CreateCurrentContext()
        {
            // The connection string is read again on each call, so a settings change applies to
            // the next context created.
            return new C_Context(_connect);
        }
        #endregion

        internal abstract C_Entity GetNewC_EntityObject();

        protected C_Entity(string entitySetName)
            : base(entitySetName)
        {
        }
        protected C_Entity(string entitySetName, int id)
            : base(entitySetName, id)
        {
        }
        protected C_Entity(string entitySetName, EntityObject entity)
            : base(entitySetName, entity)
        {
        }
        internal C_Entity(string entitySetName, EntityObject entity, C_Context context, bool isListContext)
            : base(entitySetName, entity, context, isListContext)
        {
        }

        /// <summary>
        /// The base factory is routed through GetNewC_EntityObject, so each subclass supplies only
        /// the typed copy.
        /// </summary>
        internal override Entity<C_Context> GetNewEntityObject()
        {
            return GetNewC_EntityObject();
        }
    }
}

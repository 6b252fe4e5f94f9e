using BaseLib;
using BaseLib.Services;
using DBServices.EDM;

using System.Data.Entity;
using System.Data.Entity.Infrastructure;


namespace DBServices
{
    /// <summary>
    /// Base for entities stored through MainContext; every new context comes from
    /// MainContext.CreateCurrentContext.
    /// </summary>
    public abstract class MainEntity<TEntity> : Entity<MainContext, TEntity>
        where TEntity : class, new()
    {
        protected MainEntity() :
            base()
        { }
        protected MainEntity(int id) :
            base(id)
        { }
        protected MainEntity(TEntity entity) :
            base(entity)
        { }

        /// <summary>
        /// Конструктор для создания класса-наследника как фильтра-объекта для строгого соответствия типа, но с другим DbContext
        /// </summary>
        /// <param name="entity">Объект сущности из  EDM-модели, заменяющий внутренний объект данного класса-наследника</param>
        /// <param name="context">Внешний объект DbContext для обращения к БД, если он задан, страые обращения к БД через внутренний объект сбрасываются</param>
        /// <param name="isListContext">Обьект context будет использован как обьект для инициализации списка _listContextObj</param>
        internal MainEntity(TEntity entity, MainContext context, bool isListContext) : base (entity, context, isListContext)
		{ }

		/// <summary>
		/// Used by Entity whenever it needs a new context: loading by id, Add, or attaching without
		/// a given context.
		/// </summary>
		protected override MainContext createContext()
        {
            return MainContext.CreateCurrentContext();
        }
        /// <summary>
        /// Narrows the factory to MainEntity so imitator copies keep the main context type.
        /// </summary>
        internal override Entity<MainContext, TEntity> GetNewEntityObject()
        {
            return GetNewMainEntityObject();
        }

        internal abstract MainEntity<TEntity> GetNewMainEntityObject();
    }
}

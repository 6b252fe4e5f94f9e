using BaseLib;
using BaseLib.Services;
using DBServices.EDM;

using System.Data.Entity;


namespace DBServices
{
    /// <summary>
    /// Base for entities stored through C_Context, which includes the BlockData lock row.
    /// </summary>
    public abstract class C_Entity<TEntity> : Entity<C_Context, TEntity>
        where TEntity : class, new()
	{
	    protected C_Entity() :
			base()
		{ }
        protected C_Entity(int id) :
            base(id)
        { }
        protected C_Entity(TEntity entity) :
            base(entity)
        { }

		/// <summary>
		/// Конструктор для создания класса-наследника как фильтра-объекта для строгого соответствия типа, но с другим DbContext
		/// </summary>
		/// <param name="entity">Объект сущности из  EDM-модели, заменяющий внутренний объект данного класса-наследника</param>
		/// <param name="context">Внешний объект DbContext для обращения к БД, если он задан, страые обращения к БД через внутренний объект сбрасываются</param>
		/// <param name="isListContext">Обьект context будет использован как обьект для инициализации списка _listContextObj</param>
		internal C_Entity(TEntity entity, C_Context context, bool isListContext) : base(entity, context, isListContext)
		{ }

		/// <summary>
		/// Each call gives a new context, so separate operations never share tracking.
		/// </summary>
		protected override C_Context createContext()
        {
            return C_Context.CreateCurrentContext();
        }
        /// <summary>
        /// Narrows the factory to C_Entity so copies stay in the C_Context model.
        /// </summary>
        internal override Entity<C_Context, TEntity> GetNewEntityObject()
        {
            return GetNewC_EntityObject();
        }

        internal abstract C_Entity<TEntity> GetNewC_EntityObject();
    }
}

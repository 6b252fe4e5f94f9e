/*
 * Base for entities stored in the DYNAMICA model. It creates contexts through
 * DynamicaContext.CreateCurrentContext and routes the base entity factory to the abstract
 * GetNewDynamicaEntityObject, so copies are created as the concrete derived type.
 */
using DBServices.EDM.DYNAMICA;

namespace DBServices
{
    public abstract class DynamicaEntity<TEntity> : Entity<DynamicaContext, TEntity>
        where TEntity : class, new()
    {
        protected DynamicaEntity() : base() { }
        protected DynamicaEntity(int id) : base(id) { }
        protected DynamicaEntity(TEntity entity) : base(entity) { }
        internal DynamicaEntity(TEntity entity, DynamicaContext context) : base(entity, context, false) { }
        abstract internal DynamicaEntity<TEntity> GetNewDynamicaEntityObject();
        protected override DynamicaContext createContext()
        {
            return DynamicaContext.CreateCurrentContext();
        }
        internal override Entity<DynamicaContext, TEntity> GetNewEntityObject()
        {
            return GetNewDynamicaEntityObject();
        }
    }
}

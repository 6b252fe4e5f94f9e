/*
 * Entity manager for C_Entity wrappers whose transactional list operations each run in a fresh
 * context obtained through C_Context.CreateCurrentContext.
 */
using System.Data.Entity;
using DBServices.EDM;
using DBServices.EDM.DYNAMICA;

namespace DBServices
{
    class CEntityManager<T, E> : EntityManager<C_Context, T, E>
        where T : class, new()
        where E: C_Entity<T>
    {
        public override C_Context CreateContext()
        {
            return C_Context.CreateCurrentContext();
        }
    }
}

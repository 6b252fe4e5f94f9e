/*
 * Binds the generic entity manager to MainContext, creating contexts with
 * MainContext.CreateCurrentContext for entities of type E.
 */
using DBServices.EDM;

using System.Data.Entity;
using System.Linq.Expressions;

namespace DBServices
{
    internal class MainEntityManager<T, E> : EntityManager<MainContext, T, E>
    where T : class, new()
    where E : MainEntity<T>
    {
        public override MainContext CreateContext()
        {
            return MainContext.CreateCurrentContext();
        }
    }
}

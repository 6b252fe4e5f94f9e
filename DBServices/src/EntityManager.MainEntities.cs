/*
 * Binds the generic entity manager to the main context for main entities, and adds a helper that
 * builds a blank entity instance through reflection.
 */
#region

using System;
using System.Transactions;
using System.Data.Objects;
using DBServices.UsualEntity;
using DBServices.EDM;

#endregion

namespace DBServices
{
    internal class MainEntityManager<E> : EntityManager<MainContext, E>
        where E : MainEntity
    {
        #region overrides

        public override MainContext CreateContext()
        {
            return MainEntity.CreateCurrentContext();
        }
        #endregion
    }

    internal static class EntityManager
    {
        public static E GetNewEntityObjectEType<E>(E obj)
            where E : MainEntity, new()
        {
            // The new() constraint guarantees a public parameterless constructor, so
            // GetConstructor finds one and the result is a fresh, empty E.
            return typeof(E).GetConstructor(new Type[] { }).Invoke(new object[] { }) as E;
        }
    }
}

/*
 * Binds entities to the main EDM context type. Every context these entities create is a new
 * MainContext, built from the connection string that the module settings return for the main EDM,
 * which is read on each creation. New-instance creation is passed down to GetNewMainEntityObject,
 * so subclasses hand back a MainEntity.
 */
using System;
using System.Reflection;
using System.Transactions;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

using DBServices.EDM;

namespace DBServices
{
    public abstract class MainEntity :
        Entity<MainContext>
    {
        /// <summary>
        /// A property rather than a field, so the setting is read again each time a context is
        /// created.
        /// </summary>
        private static string _connect => Module.Settings.GetConnectionEDM(EDMType.MainEDM);

        protected MainEntity(string entitySetName) : base(entitySetName) { }
        protected MainEntity(string entitySetName, Int32 id) : base(entitySetName, id) { }
        protected MainEntity(string entitySetName, EntityObject entity) : base(entitySetName, entity) { }
        internal MainEntity(string entitySetName, EntityObject entity, MainContext context, bool isListContext)
            : base(entitySetName, entity, context, isListContext) { }

        protected override MainContext createContext() => CreateCurrentContext();

        protected internal static MainContext CreateCurrentContext() => new MainContext(_connect);
      
        /// <summary>
        /// Narrows the factory so that subclasses return a MainEntity.
        /// </summary>
        internal override Entity<MainContext> GetNewEntityObject() => GetNewMainEntityObject();
        internal abstract MainEntity GetNewMainEntityObject();
    }    
}

/*
 * Defines the shared base for template links, which give a template owner a catalogue spare part
 * and a required quantity that linked ship-side records inherit. Adding writes the catalogue entry
 * (or accepts an existing one) and then this link. It then creates, through PMS_Entity_Spare's
 * static helper, a ship-side link pointing here for every owner that uses the template owner.
 * Deletion either deletes those dependent links first or frees them by copying the quantity into
 * them. Each public method uses the same transaction, accept and dispose pattern as the ship-side
 * links.
 */
using BaseLib;
using DBServices.EDM;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Transactions;
using System.Data.Entity;

namespace DBServices.PMS
{
    /// <summary>
    /// IC_TEntity is the stored template entity; IC_Entity is the entity type of the ship-side
    /// links that point at this template link.
    /// </summary>
    public abstract class PMS_TEntity_Spare<IC_TEntity, IC_Entity>
        : PMS_TEntity<IC_TEntity>,
        PMS_IRefTemplEntitySpare,
        PMS_IRefSpare
        where IC_TEntity : class, IC_LogRecordWithChangeInfo, new()
        where IC_Entity : class, IC_EntityWithChangeInfo, new()
    {
        #region Свойства

        #region IdSpareLib
        public abstract int IdSpareLib { get; set; }
        #endregion IdSpareLib
        #region IdSpareOwner
        public abstract int IdSpareOwner { get; set; }
        #endregion IdSpareOwner

        #region SpareLib
        public abstract PMS_SpareLib SpareLib { get; set; }
        #endregion SpareLib

        #region RequiredNumber
        /// <summary>
        /// A plain stored value with no fallback; ship-side links read it through
        /// RequiredNumberByTempl.
        /// </summary>
        public abstract decimal RequiredNumber { get; set; }
        #endregion RequiredNumber
        #endregion Свойства

        #region Конструкторы
        protected PMS_TEntity_Spare() : base() { }
        protected PMS_TEntity_Spare(int id) : base(id) { }
        protected PMS_TEntity_Spare(IC_TEntity entity) : base(entity) { }
        protected PMS_TEntity_Spare(IC_TEntity entity, MainContext listContext)
            : base(entity, listContext) { }
        #endregion Конструкторы
        #region Свойства

        #region Owner
        /// <summary>
        /// Read as the template owner (ITEntity) when dependent links are created for the owners
        /// that use it.
        /// </summary>
        public PMS_IChangingEntityExpansion Owner { get; set; }
        #endregion Owner

        #endregion Свойства

        #region Методы

        #region SetChangeInfo  
        public void SetChangeInfo(SetChangeInfoForEntity setChangeInfoMethod)
        {
            setChangeInfoMethod(this);
        }
        #endregion  SetChangeInfo

        #region ComplateSpareLibBeforAdding
        public void ComplateSpareLibBeforAdding(SetChangeInfoForEntity setChangeInfoMethod)
        {
            // Only copies the catalogue id; template links need no ship copy, so nothing is looked
            // up or created.
            IdSpareLib = SpareLib.Id;
        }
        public void ComplateSpareLibBeforAdding(SetChangeInfoForEntity setChangeInfoMethod,
            ref List<PMS_Spare_Ship> loadingOrgoingToAddSpares,
            ref List<PMS_FileInfo_Ship> loadingOrgoingToAddFiles)
        {
            // Delegates to the one-argument overload, so both cache lists are left as passed.
            ComplateSpareLibBeforAdding(setChangeInfoMethod);
        }
        #endregion ComplateSpareLibBeforAdding

        #region AddInTransact
        private void AddSpareInTransact(ref List<UsedContext> listUsedContext)
        {
            // The catalogue entry is added first so that its generated Id can be stored in
            // IdSpareLib.
            SpareLib.AddInTransact(ref listUsedContext);
            IdSpareLib = SpareLib.Id;
        }
        internal void AddWithSpareInTransact(ref List<UsedContext> listUsedContext)
        {
            // The catalogue entry must be written before the link, since the link stores its Id.
            AddSpareInTransact(ref listUsedContext);
            AddInTransact(ref listUsedContext);
        }
        private void AddWithExistedCatalogSpareFromLibInTransact(ref List<UsedContext> listUsedContext)
        {
            // The catalogue entry already exists, so only the link is written.
            AddInTransact(ref listUsedContext);
        }
        #endregion AddInTransact

        #region PMS_IRefSpare

        #region ReloadSpare
        /// <summary>
        /// Builds a fresh instance by Id for the two known template subclasses, keeping Owner and
        /// sharing the new context with SpareLib; any other subclass gives null.
        /// </summary>
        public PMS_IRefSpare ReloadSpare()
        {
            PMS_TEntity_Spare<IC_TEntity, IC_Entity> spare = null;
            if (this is PMS_TObject_Spare)
                spare = new PMS_TObject_Spare(this.Id) as PMS_TEntity_Spare<IC_TEntity, IC_Entity>;
            if (this is PMS_TJob_Spare)
                spare = new PMS_TJob_Spare(this.Id) as PMS_TEntity_Spare<IC_TEntity, IC_Entity>;

            if (spare != null)
            {
                spare.SpareLib._context = spare._context;
                spare.Owner = this.Owner;
            }

            return spare;
        }
        #endregion ReloadSpare

        #region CreateAndAddRefSparesUsedTRefSpareInTransact
        /// <summary>
        /// Must run after this link is added, because each new ship-side link copies this link's Id
        /// into IdTEntity_Spare.
        /// </summary>
        internal void CreateAndAddRefSparesUsedTRefSpareInTransact(ITEntity tOwner, 
            SetChangeInfoForEntity setChangeInfoMethod, ref List<UsedContext> listUsedContext)
        {

            foreach (PMS_IChangingEntityExpansion owner in
                PMS_RefSpareManager.GetOwnersUsedTOwner(tOwner))
            {
                PMS_Entity_Spare<IC_Entity>.CreateAndAddRefSpareForOwnerByTRefSpareInTransact<IC_TEntity>
                    (this, owner, setChangeInfoMethod, ref listUsedContext);

            }
        }
        #endregion CreateAndAddRefSparesUsedTRefSpareInTransact

        /// <summary>
        /// Adds a new catalogue entry and this link, then a dependent link for each owner using
        /// Owner, all in one transaction; Owner is passed as null if it is not an ITEntity.
        /// </summary>
        public void AddWithSpareWithCatalogRefs(SetChangeInfoForEntity setChangeInfoMethod)
        {
            using (var transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    AddWithSpareInTransact(ref listUsedContext);
                    CreateAndAddRefSparesUsedTRefSpareInTransact(Owner as ITEntity, setChangeInfoMethod, ref listUsedContext);
                    
                    transaction.Complete();

                    foreach (var usedContext in listUsedContext)
                        ((IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();

                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }
        /// <summary>
        /// Accepts the existing catalogue entry if needed, adds this link, then creates the
        /// dependent links, all in one transaction.
        /// </summary>
        public void AddWithExistedSpareFromLibWithCatalogRefs(UpdateChangeInfoForEntity updateChangeInfoForFile, 
            SetChangeInfoForEntity setChangeInfoMethod)
        {
            using (var transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    SpareLib.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext,
                        updateChangeInfoForFile, null);
                    AddWithExistedCatalogSpareFromLibInTransact(ref listUsedContext);
                    CreateAndAddRefSparesUsedTRefSpareInTransact(Owner as ITEntity, setChangeInfoMethod, ref listUsedContext);

                    transaction.Complete();

                    foreach (var usedContext in listUsedContext)
                        ((IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }


        #region DeleteInTransact
        /// <summary>
        /// Deletes the dependent links as a batch, with their ship copies where their state
        /// qualifies, and only then this link, while the dependents still point here. Cast throws
        /// if any item is not a PMS_Entity_Spare&lt;IC_Entity&gt;.
        /// </summary>
        public void DeleteWithRefSpare(List<PMS_IRefEntitySpare> refSpares)
        {
            AttachEntityToNewContext(null, true);
            using (var transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    //delete refSpares
                    PMS_Entity_Spare<IC_Entity>.DeleteSpareListInTransact(
                        refSpares.Cast<PMS_Entity_Spare<IC_Entity>>().ToList(), ref listUsedContext);


                    //deletecurrent
                    DeleteInTransact(ref listUsedContext);

                    transaction.Complete();

                    foreach (var usedContext in listUsedContext)
                        ((IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();

                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }
        /// <summary>
        /// Same batch pattern as the ship-side version: one shared context, one save, then the
        /// context is registered; no ship copies are involved.
        /// </summary>
        internal static void DeleteSpareListInTransact(List<PMS_TEntity_Spare<IC_TEntity, IC_Entity>> refSparesForDeleting,
            ref List<UsedContext> listUsedContext)
        {
            if (refSparesForDeleting.Count == 0)
                return;
            MainContext currentContext = refSparesForDeleting[0]._currentContext;
            if (currentContext == null)
                currentContext = MainContext.CreateCurrentContext();

            foreach (var refSpare in refSparesForDeleting)
            {
                refSpare.CheckForDelete_AddRemoveCommand(ref listUsedContext, currentContext);
            }
            ((IObjectContextAdapter)currentContext).ObjectContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(currentContext, true));
        }
        /// <summary>
        /// Gathers the ship-side links that point at this template link and releases them with
        /// their quantities kept.
        /// </summary>
        internal void FreeRefSparesFromTemplInTransact(
            UpdateChangeInfoForEntity updateChangeInfoForEntity,
            ref List<UsedContext> listUsedContext)
        {
            List<PMS_Entity_Spare<IC_Entity>> refSparesUsedTempl = 
                GetRefSparesUsedThisTRefSpare(true)
                .Cast<PMS_Entity_Spare<IC_Entity>>().ToList();
            PMS_Entity_Spare<IC_Entity>.FreeRefSparesFromTemplInTransact(refSparesUsedTempl,
                updateChangeInfoForEntity, ref listUsedContext);
        }
        /// <summary>
        /// Frees the dependent links first, so each keeps its effective quantity, and then deletes
        /// this template link in the same transaction.
        /// </summary>
        public void DeleteAndFreeRefSparesFromTempl(UpdateChangeInfoForEntity updateChangeInfoForEntity)
        {
            AttachEntityToNewContext(null, true);
            using (var transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    FreeRefSparesFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);

                    //deletecurrent
                    DeleteInTransact(ref listUsedContext);

                    transaction.Complete();

                    foreach (var usedContext in listUsedContext)
                        ((IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();

                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }
        #endregion DeleteInTransact

        public abstract bool IsExistRefSparesUsedThisTRefSpare();
        public abstract List<PMS_IRefEntitySpare> GetRefSparesUsedThisTRefSpare(bool inCommonContext);
        public bool WasPropertiesValuesChanged
        {
            get
            {
                // SpareLib must be loaded, because its change flag is read whenever the base
                // reports no change.
                return base.WasPropertiesValuesChanged
                    || SpareLib.WasPropertiesValuesChanged;
            }
        }

        #endregion PMS_IRefSpare
        #endregion Методы
    }
}

/*
 * Defines the shared base for links that tie an owner to a ship's copy of a catalogue spare part
 * (Spare, made from SpareLib). A link may also point at a template link (TEntitySpare), from which
 * it takes its required quantity. ComplateSpareLibBeforAdding finds or creates the ship copy
 * before saving. The *InTransact methods then write the catalogue entry, the ship copy and the
 * link in that order, and register every context they touch in a shared UsedContext list. Each
 * public entry point opens a transaction, runs that chain and completes the transaction, then
 * accepts changes on every listed context and disposes them in finally.
 */
using BaseLib;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Transactions;
using DBServices.EDM;
using System.Data.Entity;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    /// <summary>
    /// Base for ship-side spare links; IC_Entity is the stored entity type and must carry change
    /// info.
    /// </summary>
    public abstract class PMS_Entity_Spare<IC_Entity> : PMS_EntityObeyTemplate<IC_Entity>,
        PMS_IRequiredAcceptByCompanyInFact, PMS_IIsOwnedByShip,
        PMS_IRefEntitySpare,
        PMS_IRefSpare,
        PMS_IChangingEntityExpansion
        where IC_Entity : class, IC_EntityWithChangeInfo, new()
    {
        #region Свойства

        #region IdSpareLib
        /// <summary>
        /// Falls back through what is loaded: the catalogue entry's Id, else the ship copy's
        /// IdSpareLib, else 0.
        /// </summary>
        public int IdSpareLib
        {
            get
            {
                return SpareLib != null 
                    ? SpareLib.Id : Spare != null 
                    ? Spare.IdSpareLib : 0;
            }
        }
        #endregion IdSpareLib

        #endregion Свойства

        #region PMS_IChangingEntityExpansion
        #region Свойства
        #region IdSpareOwner
        public abstract int IdSpareOwner { get; set; }
        #endregion IdSpareOwner

        #region SpareLib
        public abstract PMS_SpareLib SpareLib { get; set; }
        #endregion SpareLib

        #region IdSpare
        public abstract int IdSpare { get; set; }
        #endregion IdSpare

        #region IdTEntity_Spare
        public abstract int? IdTEntity_Spare { get; set; }
        #endregion IdTEntity_Spare

        #region Spare
        public abstract PMS_Spare_Ship Spare { get; set; }
        #endregion Spare

        #region TEntitySpare
        public abstract PMS_IRefTemplEntitySpare TEntitySpare { get; set; }
        #endregion TEntitySpare

        #region RequiredNumberBySelf
        public abstract decimal? RequiredNumberBySelf { get; set; }
        #endregion RequiredNumberBySelf

        #region RequiredNumber_OldCopy
        public abstract decimal? RequiredNumber_OldCopy { get; set; }
        #endregion RequiredNumber_OldCopy

        #region Owner
        /// <summary>
        /// Set by callers and by ReloadSpare; ComplateSpareLibBeforAdding reads the ship id from it
        /// when it implements PMS_IIsOwnedByShip.
        /// </summary>
        public PMS_IChangingEntityExpansion Owner { get; set; }
        #endregion Owner

        #region IsUseTemplate
        public override bool IsUseTemplate
        {
            get
            {
                // Depends only on the id, so a link counts as templated even when TEntitySpare is
                // not loaded.
                return IdTEntity_Spare != null;
            }
        }
        #endregion IsUseTemplate

        #endregion Свойства

        #region Свойства.Реализация PMS_IChangingEntityExpansion
        #region TEntity
        public override ITEntity TEntity
        {
            get
            {
                return TEntitySpare;
            }
        }
        #endregion TEntity

        #region RequiredNumberByTempl
        public decimal? RequiredNumberByTempl
        {
            get
            {
                // Null when no template link is loaded, whatever IdTEntity_Spare holds.
                return TEntitySpare?.RequiredNumber;
            }
        }
        #endregion RequiredNumberByTempl

        #region RequiredNumber
        public decimal RequiredNumber
        {
            get
            {
                // The link's own value wins; the template value is used only when the own value is
                // null and a template id is set. Own 2 gives 2; own null with a template requiring
                // 3 gives 3; own null with no template, or with TEntitySpare not loaded, gives 0.
                return !RequiredNumberBySelf.HasValue && IsUseTemplate
                    ? RequiredNumberByTempl.GetValueOrDefault()
                    : RequiredNumberBySelf.GetValueOrDefault();
            }
            set
            {
                // Always stores an own value, so after any assignment the template quantity stops
                // applying even though IdTEntity_Spare is kept.
                this.RequiredNumberBySelf = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RequiredNumber)));
            }
        }
        #endregion RequiredNumber

        #region HasOldCopyForReqNumber
        public bool HasOldCopyForReqNumber
        {
            get
            {
                // When the link has no old quantity of its own, SpareLib.OldCopy is read, so
                // SpareLib must be loaded in that case.
                return RequiredNumber_OldCopy.HasValue
                    || SpareLib.OldCopy != null;
            }
        }
        #endregion HasOldCopyForReqNumber
        #endregion Свойства.Реализация PMS_IChangingEntityExpansion

        #endregion PMS_IChangingEntityExpansion

        #region Методы

        #region Конструкторы
        protected PMS_Entity_Spare() : base() { }
        protected PMS_Entity_Spare(int id) : base(id) { }
        protected PMS_Entity_Spare(IC_Entity entity) : base(entity) { }
        protected PMS_Entity_Spare(IC_Entity entity, MainContext listContext)
            : base(entity, listContext) { }
        #endregion Конструкторы

        #region PMS_IChangingEntityExpansion

        #region SetChangeInfo  
        public void SetChangeInfo(SetChangeInfoForEntity setChangeInfoMethod)
        {
            // Hands this link to the callback so the caller decides how the change info is filled.
            setChangeInfoMethod(this);
        }
        #endregion  SetChangeInfo
        #region ComplateSpareLibBeforAdding
        public void ComplateSpareLibBeforAdding(SetChangeInfoForEntity setChangeInfoMethod)
        {
            // Null lists make the full overload skip both the cache lookup and the cache appends.
            List<PMS_Spare_Ship> dummy = null;
            List<PMS_FileInfo_Ship> dummy1 = null;
            ComplateSpareLibBeforAdding(setChangeInfoMethod, ref dummy, ref dummy1);
        }
        /// <summary>
        /// Resolves Spare in three steps: a ship copy already gathered in the cache list, then one
        /// stored for this ship and catalogue entry, then a newly created one. idShip stays null
        /// when Owner is not ship-owned, so the lookups then match on a null ship id.
        /// </summary>
        public void ComplateSpareLibBeforAdding(SetChangeInfoForEntity setChangeInfoMethod,
            ref List<PMS_Spare_Ship> loadingOrgoingToAddSpares,
            ref List<PMS_FileInfo_Ship> loadingOrgoingToAddFiles)
        {
            int? idShip = null;
            if (Owner is PMS_IIsOwnedByShip)
                idShip = (Owner as PMS_IIsOwnedByShip).IdShip;

            if (loadingOrgoingToAddSpares != null)
            { 
                // A cache hit sets Spare but not IdSpare; AttachSpareLibToRef copies the id later,
                // or adds the copy first if it is still unsaved.
                Spare = loadingOrgoingToAddSpares.Where(i => i.IdShip == idShip 
                    && i.IdSpareLib == SpareLib.Id).FirstOrDefault();
                if (Spare != null)
                    return;
            }

            // проверка существования Спар-части для корабля
            if (SpareLib.Id > 0)
            { 
                // Only runs when the catalogue entry is already stored (Id > 0), because an
                // unsaved catalogue entry cannot have a stored ship copy.
                Spare = PMS_Spare_Ship.GetForShipByCatalogueSpare(idShip, SpareLib);
                if (Spare != null)
                {
                    IdSpare = Spare.Id;
                    // Caching the found copy lets later links in the same batch for this ship and
                    // catalogue entry reuse it without another query.
                    if (loadingOrgoingToAddSpares != null)
                        loadingOrgoingToAddSpares.Add(Spare);
                    return;
                }
            }

            // создание патаема спар-части
            Spare = PMS_Spare_Ship.CreateSpareForShipFromSpareLib(SpareLib, idShip,
                SpareLib.Id > 0, setChangeInfoMethod, ref loadingOrgoingToAddFiles);
            // A newly created copy is cached too, so other links in the batch share one unsaved
            // copy instead of each creating a duplicate.
            if (loadingOrgoingToAddSpares != null)
                loadingOrgoingToAddSpares.Add(Spare);
        }
        #endregion ComplateSpareLibBeforAdding

        #region AddInTransact
        /// <summary>
        /// An unsaved copy (Id 0) is added first so that its generated Id can be copied into
        /// IdSpare; a stored copy only needs its Id copied.
        /// </summary>
        private void AttachSpareLibToRef(ref List<UsedContext> listUsedContext)
        {
            if (Spare.Id == 0)
            {
                AddSpare_ShipInTransact(ref listUsedContext);
            }
            else
                IdSpare = Spare.Id;
        }
        /// <summary>
        /// The catalogue entry is added before the ship copy because AddSpare_ShipInTransact copies
        /// its Id into the copy.
        /// </summary>
        private void AddSpareInTransact(ref List<UsedContext> listUsedContext)
        {
            SpareLib.AddInTransact(ref listUsedContext);
            AddSpare_ShipInTransact(ref listUsedContext);
        }
        private void AddWithSpareInTransact(ref List<UsedContext> listUsedContext)
        {
            // Runs catalogue entry, then ship copy, then link, since each step needs the Id
            // produced by the one before.
            AddSpareInTransact(ref listUsedContext);
            AddInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Used when the catalogue entry already exists, so only the ship copy (if unsaved) and the
        /// link are written.
        /// </summary>
        internal void AddWithExistedSpareFromLibInTransact(ref List<UsedContext> listUsedContext)
        {
            AttachSpareLibToRef(ref listUsedContext);
            AddInTransact(ref listUsedContext);
        }
        private void AddSpare_ShipInTransact(ref List<UsedContext> listUsedContext)
        {
            // Links the copy to the catalogue entry before saving, and reads IdSpare only after
            // the add has produced the copy's Id.
            Spare.IdSpareLib = SpareLib.Id;
            Spare.AddWithContentInTransact(ref listUsedContext);
            IdSpare = Spare.Id;
        }
        #endregion AddInTransact
        #region DeleteInTransact
        /// <summary>
        /// Deletes a batch of links through one save. An empty list does nothing. Ship copies are
        /// deleted together with their catalogue entries, but only for the links picked out below.
        /// </summary>
        internal static void DeleteSpareListInTransact(List<PMS_Entity_Spare<IC_Entity>> refSparesForDeleting,
            ref List<UsedContext> listUsedContext)
        {
            if (refSparesForDeleting.Count == 0)
                return;
            // Every link in the list is processed in the first link's context; a fresh context is
            // created when that link has none.
            MainContext currentContext = refSparesForDeleting[0]._currentContext;
            if (currentContext == null)
                currentContext = MainContext.CreateCurrentContext();

            // Links that were still only edit-pending or waiting, or had no state, had ship copies
            // made just for them, so those copies and their catalogue parts go too. Distinct stops
            // a copy shared by several links from being deleted twice. The states are read before
            // the delete below, which may change them.
            List<int> spareIds = refSparesForDeleting
                .Where(i => !i.State.HasValue
                    || i.State == UsualEntity.EntityState.NormalOnlyEdit
                    || i.State == UsualEntity.EntityState.Waiting)
                .Select(i => i.IdSpare)
                .Distinct()
                .ToList();

            foreach(var refSpare in refSparesForDeleting)
            { 
                // Each link queues its own removal in the shared context, and the single
                // SaveChanges below writes all of them together.
                refSpare.CheckForDelete_AddRemoveCommand(ref listUsedContext, currentContext);

                System.Data.Entity.EntityState currentState1 = currentContext.Entry(refSpare.ChangeInfo._entity).State;
                System.Data.Entity.EntityState currentState2 = currentContext.Entry(refSpare._entity).State;
            }
            ((IObjectContextAdapter)currentContext).ObjectContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            System.Data.Entity.EntityState currentState3 = currentContext.Entry(refSparesForDeleting[0].ChangeInfo._entity).State;
            System.Data.Entity.EntityState currentState4 = currentContext.Entry(refSparesForDeleting[0]._entity).State;
            // Registering the context lets the caller's loop accept its changes and dispose it
            // once the transaction completes.
            listUsedContext.Add(new UsedContext(currentContext, true));

            if (spareIds.Count > 0)
            { 
                // Loads all collected copies in one call. Each is then moved to a new context and
                // deleted together with its catalogue entry.
                List<PMS_Spare_Ship> spares = PMS_Spare_Ship.LoadById(spareIds, true, true);
                foreach(var spare in spares)
                {
                    spare.AttachEntityToNewContext(null, true);
                    spare.DeleteInTransactWithSpareLib(ref listUsedContext);
                }
            }
        }
        /// <summary>
        /// State is read before the base delete because that delete may change it. Only
        /// NormalOnlyEdit and Waiting links take their ship copy along here; a link with a null
        /// State keeps it.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            bool deleteWithSpare = State == UsualEntity.EntityState.NormalOnlyEdit
                || State == UsualEntity.EntityState.Waiting;

            base.DeleteInTransact(ref listUsedContext);

            if (deleteWithSpare)
            { 
                // If no copy is found under IdSpare, only the link itself is deleted.
                PMS_Spare_Ship spare = PMS_Spare_Ship.LoadById(IdSpare, true, true);
                if (spare != null)
                {
                    spare.AttachEntityToNewContext(null, true);
                    spare.DeleteInTransactWithSpareLib(ref listUsedContext);
                }
            }
        }
        #endregion DeleteInTransact

        /// <summary>
        /// Promotes this link into a template link for tOwner. It creates that link with the same
        /// catalogue entry and the current effective quantity, adds it, then points this link at it
        /// and clears the own quantity. Example: own 4 gives a template with 4 and own null, so
        /// RequiredNumber reads 4 from the template once TEntitySpare is loaded. This link's
        /// changes are not saved here; IncludeToTemplate saves them.
        /// </summary>
        internal PMS_TEntity_Spare<IC_TEntity, IC_Entity> CreateTRefSpareForTOwnerBaseOnCurrentRefInTransact<IC_TEntity>(
            ITEntity tOwner, UpdateChangeInfoForEntity updateChangeInfoForEntity, SetChangeInfoForEntity setChangeInfoForEntity,
            ref List<UsedContext> listUsedContext)
            where IC_TEntity : class, IC_LogRecordWithChangeInfo, new()
        {
            // The manager builds the link type that fits tOwner, and the result is cast to the
            // template link type.
            var tRef = PMS_RefSpareManager.CreateSpareForOwner((PMS_IChangingEntityExpansion)tOwner, setChangeInfoForEntity, IdSpareLib)
                as PMS_TEntity_Spare<IC_TEntity, IC_Entity>;
            // Copying RequiredNumber rather than RequiredNumberBySelf passes on a quantity this
            // link had itself inherited.
            tRef.RequiredNumber = this.RequiredNumber;
            setChangeInfoForEntity(tRef);
            tRef.AddInTransact(ref listUsedContext);

            // tRef.Id is only known after the add above, so the pointer is set after it.
            IdTEntity_Spare = tRef.Id;

            RequiredNumberBySelf = null;
            updateChangeInfoForEntity(this, true);

            return tRef;
        }

        /// <summary>
        /// Builds a link for another owner that points at the template link and reuses the existing
        /// catalogue entry, so no new catalogue entry is written.
        /// </summary>
        internal static void CreateAndAddRefSpareForOwnerByTRefSpareInTransact<IC_TEntity>
            (PMS_TEntity_Spare<IC_TEntity, IC_Entity> tRefSpare,
            PMS_IChangingEntityExpansion owner, SetChangeInfoForEntity setChangeInfoForEntity,
            ref List<UsedContext> listUsedContext)
            where IC_TEntity : class, IC_LogRecordWithChangeInfo, new()
        {
            var refSpare = PMS_RefSpareManager.CreateSpareForOwner(owner, setChangeInfoForEntity, tRefSpare.IdSpareLib)
                as PMS_Entity_Spare<IC_Entity>;
            refSpare.IdTEntity_Spare = tRefSpare.Id;
            refSpare.AddWithExistedSpareFromLibInTransact(ref listUsedContext);

        }
        /// <summary>
        /// Detaches links from their template while keeping their quantity: a link without its own
        /// value gets the template's. With a template of 5, an own null becomes 5 and an own 2
        /// stays 2. Links whose TEntitySpare is not loaded are skipped, and all of them are saved
        /// once in the first link's context.
        /// </summary>
        internal static void FreeRefSparesFromTemplInTransact(List<PMS_Entity_Spare<IC_Entity>> refSparesUsedTempl,
            UpdateChangeInfoForEntity updateChangeInfoForEntity,
            ref List<UsedContext> listUsedContext)
        {
            if (refSparesUsedTempl.Count == 0)
                return;
            MainContext currentContext = refSparesUsedTempl[0]._currentContext;

            foreach (var refSpare in refSparesUsedTempl)
            {
                if (refSpare.TEntitySpare == null)
                    continue;
                refSpare.IdTEntity_Spare = null;
                // The template value must be copied before the link is saved, because once
                // IdTEntity_Spare is null RequiredNumber would fall back to 0.
                if (!refSpare.RequiredNumberBySelf.HasValue)
                    refSpare.RequiredNumberBySelf = refSpare.TEntitySpare.RequiredNumber;

                updateChangeInfoForEntity(refSpare, true);
            }
            ((IObjectContextAdapter)currentContext).ObjectContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(currentContext, true));

        }
        #endregion PMS_IChangingEntityExpansion

        #region PMS_IRefSpare

        #region ReloadSpare
        /// <summary>
        /// Builds a fresh instance by Id for the two known link subclasses, keeping Owner and
        /// sharing the new context with SpareLib; any other subclass gives null.
        /// </summary>
        public PMS_IRefSpare ReloadSpare()
        {
            PMS_Entity_Spare<IC_Entity> spare = null;
            if (this is PMS_Object_Spare)
                spare = new PMS_Object_Spare(this.Id) as PMS_Entity_Spare<IC_Entity>;
            if (this is PMS_Job_Spare)
                spare = new PMS_Job_Spare(this.Id) as PMS_Entity_Spare<IC_Entity>;

            if (spare != null)
            {
                spare.SpareLib._context = spare._context;
                spare.Owner = this.Owner;
            }

            return spare;
        }
        #endregion ReloadSpare

        #region AcceptInTransact
        internal override void AcceptInTransact(ref List<UsedContext> listUsedContext,
            UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            // Accepts the link first, then accepts the catalogue entry if it requires it, passing
            // the same context to both calls.
            base.AcceptInTransact(ref listUsedContext, updateChangeInfo, context);
            SpareLib.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, updateChangeInfo, context);
        }
        #endregion AcceptInTransact
        /// <summary>
        /// Adds a new catalogue entry, a ship copy and the link in one transaction. Changes are
        /// accepted only after Complete; if an exception escapes before Complete, the transaction
        /// is not completed, and the contexts are still disposed in finally.
        /// </summary>
        public void AddWithSpare()
        {
            using (var transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    AddWithSpareInTransact(ref listUsedContext);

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
        /// Accepts the existing catalogue entry if needed, then adds the ship copy (if unsaved) and
        /// the link, all in one transaction.
        /// </summary>
        public void AddWithExistedSpareFromLib(UpdateChangeInfoForEntity updateChangeInfoForFile)
        {
            using (var transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    SpareLib.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, 
                        updateChangeInfoForFile, null);
                    AddWithExistedSpareFromLibInTransact(ref listUsedContext);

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
        /// Subclasses supply the template entity type and call the generic overload below.
        /// </summary>
        public abstract void IncludeToTemplate(ITEntity tOwner,
            UpdateChangeInfoForEntity updateChangeInfoForEntity, SetChangeInfoForEntity setChangeInfoForEntity);

        /// <summary>
        /// Promotes this link to a template link and saves this link's changes. It then gives every
        /// other owner that uses tOwner its own link to the new template, skipping this link's
        /// owner by comparing Id with IdSpareOwner.
        /// </summary>
        protected void IncludeToTemplate<IC_TEntity>(ITEntity tOwner, 
            UpdateChangeInfoForEntity updateChangeInfoForEntity, SetChangeInfoForEntity setChangeInfoForEntity)
            where IC_TEntity : class, IC_LogRecordWithChangeInfo, new()
        {
            using (var transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    var tRef = CreateTRefSpareForTOwnerBaseOnCurrentRefInTransact<IC_TEntity>(tOwner, 
                        updateChangeInfoForEntity, setChangeInfoForEntity, ref listUsedContext);
                    // Needed because the promotion above changes this link in _currentContext
                    // without saving it.
                    Save(SaveOptions.DetectChangesBeforeSave);

                    listUsedContext.Add(new UsedContext(_currentContext, true));

                    List<PMS_IChangingEntityExpansion> owners
                        = PMS_RefSpareManager.GetOwnersUsedTOwner(tOwner);
                    foreach (PMS_IChangingEntityExpansion owner in
                        owners.Where(i => i.Id != IdSpareOwner))
                    {
                        CreateAndAddRefSpareForOwnerByTRefSpareInTransact<IC_TEntity>
                            (tRef, owner, setChangeInfoForEntity, ref listUsedContext);

                    }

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
        public bool WasPropertiesValuesChanged
        {
            get
            {
                // Counts as changed if the link, the loaded catalogue entry or the loaded ship
                // copy reports a change; parts that are not loaded are ignored.
                return base.WasPropertiesValuesChanged
                    || SpareLib != null && SpareLib.WasPropertiesValuesChanged
                    || Spare != null && Spare.WasPropertiesValuesChanged;
            }
        }
        #endregion PMS_IRefSpare

        #region PMS_IOldCopy

        #region GetCurrnetOldCopy
        public PMS_IOldCopy GetCurrnetOldCopy()
        {
            // Builds the old-copy view from this link's current data.
            return PMS_RefSpare_OldCopy.GetOldCopy(this);
        }
        #endregion GetCurrnetOldCopy

        #endregion PMS_IOldCopy

        #region ToString
        public override string ToString()
        {
            // Null when no catalogue entry is loaded.
            return SpareLib?.Name;
        }

        #endregion ToString
        #endregion Методы

    }
}

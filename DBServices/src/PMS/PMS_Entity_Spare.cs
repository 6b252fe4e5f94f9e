/*
 * Abstract base for a link between an owning entity and a spare, holding the catalogue spare
 * (SpareLib), its ship copy (Spare) and an optional template link (TEntitySpare) that can supply
 * the required number. Before adding, ComplateSpareLibBeforAdding finds or creates the ship copy.
 * The private and internal *InTransact methods then add or delete the catalogue spare, the ship
 * copy and the link in dependency order, and record every context they use in a shared list. The
 * public transaction methods wrap those chains in a TransactionScope, complete it, accept changes
 * on each recorded context and dispose contexts on request. IncludeToTemplate and
 * FreeRefSparesFromTemplInTransact move the required number into or out of a template link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.UsualEntity;
using System.ComponentModel;
using DBServices.EDM;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.Common;
using System.Transactions;
using System.Data.EntityClient;
using System.Xml.Serialization;


namespace DBServices.PMS
{
    public abstract class PMS_Entity_Spare : PMS_EntityObeyTemplate, PMS_IRequiredAcceptByCompanyInFact, PMS_IIsOwnedByShip, PMS_IRefSpare, PMS_ICouldHaveOldCopy
                                    , PMS_ICanExportToCompany, PMS_ICanExportToShip
    {
        #region abstract
        abstract public int IdSpareOwner { get; set; }
        abstract public PMS_SpareLib SpareLib { get; set; }
        abstract public int IdSpare { get; set; }
        abstract public Nullable<int> IdTEntity_Spare { get; set; }
        abstract public PMS_Spare_Ship Spare { get; set; }
        abstract public PMS_TEntity_Spare TEntitySpare { get; set; }
        abstract public Nullable<decimal> RequiredNumberBySelf { get; set; }
        abstract public Nullable<decimal> RequiredNumber_OldCopy { get; set; }

        #endregion

        #region - extend properties -

        /// <summary>
        /// Prefers the loaded catalogue spare's Id, falls back to the ship copy's catalogue Id, and
        /// yields 0 when neither is loaded.
        /// </summary>
        public int IdSpareLib
        {
            get
            {
                if (SpareLib != null)
                    return SpareLib.Id;
                if (Spare != null)
                    return Spare.IdSpareLib;
                else return 0;
            }
        }

        /// <summary>
        /// ComplateSpareLibBeforAdding reads this owner to find the ship id, and ReloadSpare copies
        /// it onto the reloaded instance.
        /// </summary>
        PMS_ChangingEntity owner;
        /// <summary>
        /// This field is necessary for creating and deleting
        /// </summary>
        public PMS_ChangingEntity Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        /// <summary>
        /// True as soon as a template Id is set, even if TEntitySpare itself is not loaded.
        /// </summary>
        public override bool IsUseTemplate { get { return IdTEntity_Spare != null; } }
        public override PMS_TEntity TEntity { get { return TEntitySpare; } }
        public Nullable<decimal> RequiredNumberByTempl { get { return TEntitySpare == null ? (Nullable<decimal>)null : TEntitySpare.RequiredNumber; } }
        public decimal RequiredNumber
        {
            get
            {
                // The link's own number wins whenever it is set; the template is consulted only
                // when the own number is null and a template is used. Own 3 gives 3; own null with
                // template 5 gives 5; own null and no template gives 0; a template Id whose
                // template is not loaded also gives 0.
                return (RequiredNumberBySelf != null || !IsUseTemplate) ? RequiredNumberBySelf.GetValueOrDefault() : RequiredNumberByTempl.GetValueOrDefault();
            }
            set
            {
                // Always writes the own number, so any assignment overrides the template from then
                // on, even with the template's value.
                RequiredNumberBySelf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RequiredNumber"));
            }
        }

        public bool HasOldCopyForReqNumber
        {
            get
            {
                // True when either the link's own number or the catalogue spare has an old copy;
                // SpareLib must be loaded.
                return RequiredNumber_OldCopy != null || SpareLib.OldCopy != null;
            }
        }
        #endregion extend properties

        #region constructor
        protected PMS_Entity_Spare(string EntitySetName) : base(EntitySetName) { }
        protected PMS_Entity_Spare(string EntitySetName, int id) : base(EntitySetName, id) { }
        protected PMS_Entity_Spare(string EntitySetName, EntityObject entity) : base(EntitySetName, entity) { }
        protected PMS_Entity_Spare(string EntitySetName, EntityObject entity, MainContext listContext) : base(EntitySetName, entity, listContext) { }
        #endregion constructor

        public void SetChangeInfo(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            setChangeInfoMethod(this);
        }

        /// <summary>
        /// Passing null lists turns off both the lookup among spares already prepared in this batch
        /// and the recording of the result.
        /// </summary>
        public void ComplateSpareLibBeforAdding(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            List<PMS_Spare_Ship> loadingOrgoingToAddSpares = null;
            List<PMS_FileInfo_Ship> loadingOrgoingToAddFiles = null;
            ComplateSpareLibBeforAdding(setChangeInfoMethod, ref loadingOrgoingToAddSpares, ref loadingOrgoingToAddFiles);
        }

        /// <summary>
        /// Resolves the ship copy in three steps, stopping at the first hit: a copy already
        /// prepared in this batch for the same ship and catalogue Id, then a stored copy if the
        /// catalogue spare is already saved (Id &gt; 0), else a newly created copy. Found or
        /// created copies go into the list so later links in the same batch reuse them. The ship id
        /// stays null when Owner is not owned by a ship.
        /// </summary>
        public void ComplateSpareLibBeforAdding(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod, ref List<PMS_Spare_Ship> loadingOrgoingToAddSpares, ref List<PMS_FileInfo_Ship> loadingOrgoingToAddFiles)
        {
            Nullable<int> idShip = null;
            if (Owner is PMS_IIsOwnedByShip)
                idShip = (Owner as PMS_IIsOwnedByShip).IdShip;


            if (loadingOrgoingToAddSpares != null)
            {
                Spare = loadingOrgoingToAddSpares.Where(i => i.IdShip == idShip && i.IdSpareLib == SpareLib.Id).FirstOrDefault();
                if (Spare != null)
                    return;
            }

            if (SpareLib.Id > 0)
            {
                Spare = PMS_Spare_Ship.GetForShipByCatalogueSpare(idShip, SpareLib);
                if (Spare != null)
                {
                    // A stored copy already has its Id; a newly created one gets it only in
                    // AddSpare_ShipInTransact.
                    IdSpare = Spare.Id;
                    if (loadingOrgoingToAddSpares != null)
                        loadingOrgoingToAddSpares.Add(Spare);
                    return;
                }
            }

            // The file list is passed by ref so the creation can use and extend the batch's list
            // of files being added.
            Spare = PMS_Spare_Ship.CreateSpareForShipFromSpareLib(SpareLib, idShip, SpareLib.Id > 0, setChangeInfoMethod,
                                                                             ref loadingOrgoingToAddFiles);
            if (loadingOrgoingToAddSpares != null)
                loadingOrgoingToAddSpares.Add(Spare);
        }

        /// <summary>
        /// Id 0 means the ship copy is not stored yet, so it is added first; otherwise only its Id
        /// is copied into the link.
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
        /// The catalogue spare is added first so that its Id exists when AddSpare_ShipInTransact
        /// copies it into the ship copy.
        /// </summary>
        private void AddSpareInTransact(ref List<UsedContext> listUsedContext)
        {
            SpareLib.AddInTransact(ref listUsedContext);
            AddSpare_ShipInTransact(ref listUsedContext);
        }


        /// <summary>
        /// Order matters: catalogue spare, ship copy, then the link, so IdSpare is set before the
        /// link itself is added.
        /// </summary>
        private void AddWithSpareInTransact(ref List<UsedContext> listUsedContext)
        {
            AddSpareInTransact(ref listUsedContext);
            AddInTransact(ref listUsedContext);
        }

        internal void AddWithExistedSpareFromLibInTransact(ref List<UsedContext> listUsedContext)
        {
            AttachSpareLibToRef(ref listUsedContext);
            AddInTransact(ref listUsedContext);
        }

        /// <summary>
        /// The ship copy is pointed at the catalogue spare before being added, and its new Id is
        /// copied back into the link afterwards.
        /// </summary>
        private void AddSpare_ShipInTransact(ref List<UsedContext> listUsedContext)
        {
            Spare.IdSpareLib = SpareLib.Id;
            Spare.AddWithContentInTransact(ref listUsedContext);
            IdSpare = Spare.Id;
        }

        /// <summary>
        /// Deletes a batch of links using one context and a single save, then deletes each selected
        /// ship copy together with its catalogue spare. An empty list does nothing.
        /// </summary>
        internal static void DeleteSpareListInTransact(
            List<PMS_Entity_Spare> refSparesForDeleting
            , ref List<UsedContext> listUsedContext)
        {
            if (refSparesForDeleting.Count == 0)
                return;
            // The first link's context serves the whole batch; a new one is created when that link
            // has none.
            MainContext currentContext = refSparesForDeleting[0]._currentContext;
            if (currentContext == null)
                currentContext = MainEntity.CreateCurrentContext();

            // Only links in these states take their ship copy with them; Distinct keeps a ship
            // copy shared by several links from being deleted twice. The states are read before
            // the delete below, which may change them.
            List<int> idSpareList = refSparesForDeleting
                                .Where(i => i.State == null || i.State == EntityState.NormalOnlyEdit || i.State == EntityState.Waiting)
                                .Select(i => i.IdSpare).Distinct().ToList();

            foreach (var refSpare in refSparesForDeleting)
            {
                // Each link queues its removal on the shared context; nothing is written until the
                // single SaveChanges below.
                refSpare.CheckForDelete_AddRemoveCommand(ref listUsedContext, currentContext);
            }

            currentContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            // The context is recorded so the caller's transaction code accepts its changes after
            // completion.
            listUsedContext.Add(new UsedContext(currentContext, true));

            if (idSpareList.Count > 0)
            {
                var spares = PMS_Spare_Ship.LoadById(idSpareList, true, true);
                foreach (var spare in spares)
                {
                    // Each loaded ship copy is attached to a new context before its own delete
                    // chain runs.
                    spare.AttachEntityToNewContext(null);
                    spare.DeleteInTransactWithSpareLib(ref listUsedContext);
                }
            }
        }
        
        /// <summary>
        /// Deletes one link and, for the edit-only and waiting states, its ship copy with the
        /// catalogue spare. Unlike the batch method, a null state does not delete the ship copy
        /// here.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Read before the base delete, which may change State.
            bool isDeleteSpare = State == EntityState.NormalOnlyEdit || State == EntityState.Waiting;

            base.DeleteInTransact(ref listUsedContext);

            if (isDeleteSpare)
            {
                PMS_Spare_Ship spareForDeleting = PMS_Spare_Ship.LoadById(IdSpare, true, true);
                // A ship copy that no longer loads is skipped.
                if (spareForDeleting != null)
                {
                    spareForDeleting.AttachEntityToNewContext(null);
                    spareForDeleting.DeleteInTransactWithSpareLib(ref listUsedContext);
                }
            }
        }

        /// <summary>
        /// Creates a template link for tOwner with the same catalogue spare and this link's current
        /// required number, stores it, then repoints this link to it and clears the own number.
        /// Example: own number 4 becomes template number 4, own number null, and RequiredNumber
        /// still reads 4 through the template.
        /// </summary>
        internal PMS_TEntity_Spare CreateTRefSpareForTOwnerBaseOnCurrentRefInTransact(PMS_TEntity tOwner
            , PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity
            , PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            PMS_TEntity_Spare tRefSpare = PMS_RefSpareManager.CreateSpareForOwner(tOwner, setChangeInfoForEntity, IdSpareLib) as PMS_TEntity_Spare;
            tRefSpare.RequiredNumber = RequiredNumber;
            setChangeInfoForEntity(tRefSpare);

            // The template link is added before its Id is read, so IdTEntity_Spare gets the stored
            // Id.
            tRefSpare.AddInTransact(ref listUsedContext);

            IdTEntity_Spare = tRefSpare.Id;
            RequiredNumberBySelf = null;
            updateChangeInfoForEntity(this, true);

            return tRefSpare;
        }

        /// <summary>
        /// Gives another owner a link to the same catalogue spare that follows the template, with
        /// no own number, and adds it through the existing-ship-copy path.
        /// </summary>
        internal static void CreateAndAddRefSpareForOwnerByTRefSpareInTransact(PMS_TEntity_Spare tRefSpare, PMS_ChangingEntity owner
            , PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            PMS_Entity_Spare refSpare = PMS_RefSpareManager.CreateSpareForOwner(owner, setChangeInfoForEntity, tRefSpare.IdSpareLib) as PMS_Entity_Spare;

            refSpare.IdTEntity_Spare = tRefSpare.Id;

            refSpare.AddWithExistedSpareFromLibInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Detaches links from their template without changing their effective number: an unset own
        /// number takes the template's value, an own number already set is kept. Example: template
        /// 6 and own null leaves own 6. Links whose template is not loaded are skipped, and all
        /// changes are saved once on the first link's context.
        /// </summary>
        internal static void FreeRefSparesFromTemplInTransact(
            List<PMS_Entity_Spare> refSparesUsedTempl
            , PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity
            , ref List<UsedContext> listUsedContext)
        {
            if (refSparesUsedTempl.Count == 0)
                return;
            MainContext context = refSparesUsedTempl[0]._currentContext;

            foreach (var refSpare in refSparesUsedTempl)
            {
                if (refSpare.TEntitySpare == null)
                    continue;
                refSpare.IdTEntity_Spare = null;
                if (refSpare.RequiredNumberBySelf == null)
                    refSpare.RequiredNumberBySelf = refSpare.TEntitySpare.RequiredNumber;

                updateChangeInfoForEntity(refSpare, true);
            }
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        /// <summary>
        /// Builds a fresh instance by Id for the two handled link types and returns null for any
        /// other type. The catalogue spare is pointed at the reloaded link's context and the owner
        /// is carried over, since the Id constructor does not copy it.
        /// </summary>
        internal static PMS_Entity_Spare ReloadSpare(PMS_Entity_Spare spareSource)
        {
            PMS_Entity_Spare reloadedSpare = null;

            if (spareSource is PMS_Object_Spare)
                reloadedSpare = new PMS_Object_Spare(spareSource.Id);

            if (spareSource is PMS_Job_Spare)
                reloadedSpare = new PMS_Job_Spare(spareSource.Id);

            if (reloadedSpare != null)
            {
                reloadedSpare.SpareLib._context = reloadedSpare._context;
                reloadedSpare.Owner = spareSource.Owner;

            }

            return reloadedSpare;
        }

        /// <summary>
        /// After the base accept, the catalogue spare is accepted if required, in the same context
        /// and recorded list.
        /// </summary>
        internal override void AcceptInTransact(ref List<UsedContext> listUsedContext
            , PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            base.AcceptInTransact(ref listUsedContext, updateChangeInfo, context);
            SpareLib.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, updateChangeInfo, context);
        }


        #region -- transaction --

        /// <summary>
        /// Adds catalogue spare, ship copy and link in one transaction. Complete is called before
        /// AcceptAllChanges, so tracked changes are reset only when the scope is set to commit. If
        /// a step throws, Complete is skipped, the scope rolls back, and finally still disposes the
        /// recorded contexts on request.
        /// </summary>
        public void AddWithSpare()
        {
            using (TransactionScope tScope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();

                try
                {
                    AddWithSpareInTransact(ref listUsedContext);

                    tScope.Complete();

                    foreach (var usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (var usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Accepts the catalogue spare if required, then adds the link, storing the ship copy first
        /// when it has no Id; all in one transaction.
        /// </summary>
        public void AddWithExistedSpareFromLib(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForFile)
        {
            using (TransactionScope tScope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();

                try
                {
                    SpareLib.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, updateChangeInfoForFile, null);
                    AddWithExistedSpareFromLibInTransact(ref listUsedContext);

                    tScope.Complete();

                    foreach (var usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (var usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Moves this link's required number into a new template link for tOwner and saves this
        /// link with its new template Id. Then gives every other owner that uses tOwner a link
        /// following the template, all in one transaction.
        /// </summary>
        public void IncludeToTemplate(PMS_TEntity tOwner
            , PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity
            , PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity)
        {
            using (TransactionScope tScope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();

                try
                {
                    PMS_TEntity_Spare tRefSpare = CreateTRefSpareForTOwnerBaseOnCurrentRefInTransact(
                                                                tOwner, updateChangeInfoForEntity, setChangeInfoForEntity, ref listUsedContext);
                    // Saves this link's new template Id and cleared own number, and records its
                    // context for acceptance.
                    Save(SaveOptions.DetectChangesBeforeSave);
                    listUsedContext.Add(new UsedContext(_currentContext, true));


                    var ownersTOwner = PMS_RefSpareManager.GetOwnersUsedTOwner(tOwner);

                    // This link's owner is skipped because it already has the link; owners are
                    // matched by comparing their Id with IdSpareOwner.
                    foreach (var ownerTOwner in ownersTOwner.Where(i => i.Id != IdSpareOwner))
                    {
                        CreateAndAddRefSpareForOwnerByTRefSpareInTransact(tRefSpare, ownerTOwner, setChangeInfoForEntity, 
                                                                          ref listUsedContext);
                    }

                    tScope.Complete();

                    foreach (var usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (var usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }
        #endregion transaction


        /// <summary>
        /// True when the link, its catalogue spare or its ship copy has changed; both SpareLib and
        /// Spare must be loaded.
        /// </summary>
        public bool WasPropertiesValuesChanged
        {
            get { return base.WasPropertiesValuesChanged || SpareLib.WasPropertiesValuesChanged || Spare.WasPropertiesValuesChanged; }
        }

        #region - PMS_ICouldHaveOldCopy -

        public PMS_IOldCopy GetCurrnetOldCopy()
        {
            return PMS_RefSpare_OldCopy.GetOldCopy(this);
        }
        #endregion


        public override string ToString()
        {
            // Shows the catalogue spare's name, or null when no catalogue spare is loaded.
            if (SpareLib != null) return SpareLib.Name;
            return null;
        }
    }
}

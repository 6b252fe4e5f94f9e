/*
 * Abstract entity base that adds a change-info record (state, export and import dates, not-used
 * flag) to a MainEntity wrapper. The record is wrapped lazily from the underlying entity's
 * C_ChangeInfo, or loaded through ChangeInfoLoader, and the state and export properties are
 * derived from it. Save, SaveComplex and AddInTransact prepare the record before the base save or
 * add, so the entity can refer to the record's Id. Accept and the delete methods share one
 * pattern: open a transaction, collect the used contexts, complete, call AcceptAllChanges on each
 * context, and in finally dispose contexts on request.
 */
using DBServices.UsualEntity;
using DBServices.Base_Entity.ChEntities;
using DBServices.EDM;
using System.Collections.Generic;
using BaseLib;
using System;
using System.Transactions;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using static BaseLib.AppManager;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices
{
    public abstract class ChangingEntityBase<IC_Entity> : MainEntity<IC_Entity>, IChangingEntityExpansion
       where IC_Entity : class, IC_LogRecordWithChangeInfo, new()
    {
        /// <summary>
        /// Abstract; CreateSelfImitator copies it explicitly when copyAllSimpleProperties is false.
        /// </summary>
        public abstract int? IDOuter
        {
            get;
            set;
        }

        /// <summary>
        /// Reads and writes straight through to the wrapped _entity, then raises change
        /// notification.
        /// </summary>
        public override int Id
        {
            get { return _entity.Id; }
            set
            {
                _entity.Id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public abstract EntityTypeVariant EntityType { get; }

        protected ChangingEntityBase() : base() { }
        protected ChangingEntityBase(int id) : base(id) { }
        protected ChangingEntityBase(IC_Entity entity) : base(entity) { }
        protected ChangingEntityBase(IC_Entity entity, MainContext context) : base(entity, context, false) { }

        #region ChangeInfo
        /// <summary>
        /// Cached wrapper for the change-info record; it stays null until the ChangeInfo getter
        /// builds it or the setter assigns it.
        /// </summary>
        ChangeInfoRecord _ChangeInfo = null;
        public int IdChangeInfo
        {
            get { return _entity.IdChangeInfo; }
            set
            {
                _entity.IdChangeInfo = value;
                RaisePropertyChanged(() => IdChangeInfo);
            }
        }

        public ChangeInfoRecord ChangeInfo
        {
            get
            {
                // The wrapper is built only when IdChangeInfo is nonzero and the navigation record
                // is present, otherwise null is returned. When _context exists the wrapper is
                // built with it, so the record is tied to the entity's context; once cached, it is
                // not rebuilt.
                if (_ChangeInfo == null && IdChangeInfo != 0 && _entity.C_ChangeInfo != null)
                {
                    if (_context != null)
                        _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo, _context);
                    else
                        _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                }
                return _ChangeInfo;
            }
            set
            {
                _ChangeInfo = value;
                RaisePropertyChanged(() => ChangeInfo);
            }
        }

        public TransformerChangeInfo ChangeInfoTransformer { get; set; }

        /// <summary>
        /// Prefers the merged transformer when one has been built; otherwise falls back to the
        /// single record, which may be null.
        /// </summary>
        public IChangeInfo ChangeInfoForViewing
        {
            get { return (IChangeInfo)ChangeInfoTransformer ?? (IChangeInfo)ChangeInfo; }
        }

        public EntityState? State
        {
            get
            {
                // Loads the record on demand; if loading still leaves it null, the state is
                // returned as null.
                if (ChangeInfo == null)
                    LoadChangeInfo(false, false);
                return ChangeInfo != null ? (EntityState?)ChangeInfo.State : null;
            }
        }
        #endregion ChangeInfo

        public bool CanBeUse
        {
            get
            {
                // True only for Normal or NormalOnlyUse; a null State, meaning no record even
                // after loading, gives false.
                return ((State.HasValue) && ((State.Value == EntityState.Normal) ||
                                             (State.Value == EntityState.NormalOnlyUse)));
            }
        }

        public bool HasBeenExported
        {
            get
            {
                // Unlike State, this does not trigger a load: with no record it reports false.
                return (ChangeInfo == null) ? false : ChangeInfo.LastExportDate.HasValue;
            }
        }

        public bool HasBeenImported
        {
            get
            {
                return (ChangeInfo == null) ? false : ChangeInfo.LastImportDate.HasValue;
            }
        }

        public bool HasBeenExportedOrImported { get { return (HasBeenExported || HasBeenImported); } }


        public abstract ChangingEntitySpecificity Specificity { get; }

        public bool IsNotUsed
        {
            get
            {
                // Without a record the getter gives false and the setter does nothing.
                return (ChangeInfo == null) ? false : ChangeInfo.IsNotUsed;
            }
            set
            {
                if (ChangeInfo != null)
                    ChangeInfo.IsNotUsed = value;
            }
        }

        public RemoveCommand RemoveCommand { get; set; }

        public List<RemoveCommand> RemoveCommandsForEachShip { get; set; }

        abstract internal ChangingEntityBase<IC_Entity> GetNewChangingEntityObject();
        /// <summary>
        /// Routes base cloning to the abstract factory, so copies are created as the concrete
        /// derived type.
        /// </summary>
        internal override MainEntity<IC_Entity> GetNewMainEntityObject()
        {
            return GetNewChangingEntityObject();
        }

        /// <summary>
        /// When copyAllSimpleProperties is false, IdChangeInfo and IDOuter are copied here
        /// explicitly. The remove-command references are assigned in both cases, so the copy holds
        /// the same RemoveCommand object and the same list instance as this entity.
        /// </summary>
        internal override Entity<MainContext, IC_Entity> CreateSelfImitator(bool copyAllSimpleProperties = false)
        {
            ChangingEntityBase<IC_Entity> isChangingEntity = base.CreateSelfImitator(copyAllSimpleProperties) as ChangingEntityBase<IC_Entity>;
            if (!copyAllSimpleProperties)
            {
                isChangingEntity.IdChangeInfo = IdChangeInfo;
                isChangingEntity.IDOuter = IDOuter;
            }
            isChangingEntity.RemoveCommand = RemoveCommand;
            isChangingEntity.RemoveCommandsForEachShip = RemoveCommandsForEachShip;

            return isChangingEntity;
        }

        public virtual IChangingEntityExpansion CreateAndPrepareSelfImitatorForEdit()
        {
            // Makes a full copy and attaches it with AttachEntityToNewContext(null, true), so the
            // caller edits the returned copy rather than this instance.
            ChangingEntityBase<IC_Entity> isOrganizationEdit = CreateSelfImitator(true) as ChangingEntityBase<IC_Entity>;
            isOrganizationEdit.AttachEntityToNewContext(null, true);
            return isOrganizationEdit;
        }

        public MainContext CurrentContext { get { return _currentContext; } }
        public void LoadChangeInfo(bool loadUsersInfo, bool loadLastExImPackageInfo)
        {
            ChangeInfoLoader.LoadChangeInfo(this, loadUsersInfo, loadLastExImPackageInfo);
        }

        /// <summary>
        /// For entities using common change info, the transformer is built only once. The own
        /// record comes first, followed by each secondary entity's record, all loaded without users
        /// or packages. Those extras are then loaded on the transformer only if requested and not
        /// yet loaded, so repeated calls do not reload them. Other entities take the plain
        /// LoadChangeInfo path.
        /// </summary>
        public virtual void LoadFullChangeInfo(bool loadUsersInfo, bool loadLastExImPackageInfo)
        {
            if (this is IHasTransformerChangeInfo && (this as IHasTransformerChangeInfo).IsUsingChangeInfoCommon)
            {
                if (ChangeInfoTransformer == null)
                {
                    LoadChangeInfo(false, false);
                    (this as IHasTransformerChangeInfo).SecondaryChangingEntitiesForMerging.ForEach
                        (e => e.LoadChangeInfo(false, false));
                    var changeInfoList = (this as IHasTransformerChangeInfo)
                        .SecondaryChangingEntitiesForMerging.Select(e => e.ChangeInfo).ToList();
                    changeInfoList.Insert(0, ChangeInfo);
                    ChangeInfoTransformer = new TransformerChangeInfo(changeInfoList);
                    RaisePropertyChanged(() => ChangeInfoForViewing);
                }
                if (ChangeInfoTransformer != null)
                {
                    if (loadUsersInfo && !ChangeInfoTransformer.IsFullUserInfoLoaded) ChangeInfoTransformer.LoadUsers();
                    if (loadLastExImPackageInfo && !ChangeInfoTransformer.IsFullExImInfoLoaded) ChangeInfoTransformer.LoadExImPackages();
                }
            }
            else
                LoadChangeInfo(loadUsersInfo, loadLastExImPackageInfo);
        }

        /// <summary>
        /// The default gives no queries; derived types override this to supply sources for a view
        /// transformer.
        /// </summary>
        public virtual List<IQueryable<IC_LogRecordWithChangeInfo>> GetQueriesForEntitiesForCreatingViewTransformerChangeInfo(MainContext context)
        {
            return null;
        }

        public virtual void LoadChangeInfoForView(bool loadUsersInfo, bool loadLastExImPackageInfo)
        {
            // Falls back to plain loading when the loader reports false. The viewing notification
            // is raised either way, because either the transformer or the record may have changed.
            if (ChangeInfoLoader.LoadTransformerChangeInfoForView(this, loadUsersInfo, loadLastExImPackageInfo) == false)
                LoadChangeInfo(loadUsersInfo, loadLastExImPackageInfo);
            RaisePropertyChanged(() => ChangeInfoForViewing);
        }

        /// <summary>
        /// Refreshes the state of an existing record; with no record, a load is attempted instead.
        /// </summary>
        public void LoadActualState()
        {
            if (ChangeInfo != null)
                ChangeInfo.LoadActualState();
            else
                LoadChangeInfo(false, false);
        }

        /// <summary>
        /// The base call runs first. The record is then attached to _context as it stands
        /// afterwards, so the entity and its record share one context.
        /// </summary>
        internal override void AttachEntityToNewContext(MainContext context = null, bool needDoAdditionalChecking = true)
        {
            base.AttachEntityToNewContext(context, needDoAdditionalChecking);
            if (ChangeInfo != null)
                ChangeInfo.AttachEntityToNewContext(_context, needDoAdditionalChecking);
        }

        /// <summary>
        /// The record is detached from the same context the base returned, and that context is
        /// passed back to the caller.
        /// </summary>
        internal override MainContext DetachEntityFromContext(MainContext context = null)
        {
            MainContext mContext = base.DetachEntityFromContext(context);
            if (ChangeInfo != null)
                ChangeInfo.DetachEntityFromThisContext(mContext);
            return mContext;
        }

        /// <summary>
        /// Gives false outside the PC and ship modules. A missing record, or one that is only an
        /// imitator, is reloaded first. For ship-owned entities the answer is the record's own
        /// export date; otherwise the record's creation date is compared against the export history
        /// through ExportHelper.
        /// </summary>
        public bool WasEverExported()
        {
            if (AppManager.CommonInfo.Module != CommonProgrammInfo.TypeModule.WorkOnPC &&
                AppManager.CommonInfo.Module != CommonProgrammInfo.TypeModule.WorkOnShip)
                return false;
            if (ChangeInfo == null || ChangeInfo.IsImitatorOnly)
                LoadChangeInfo(false, false);
            if (Specificity.IsOwnedByParticularShip)
                return HasBeenExported;
            else
                return ExportHelper.WasExportLaterThanTheDate((DateTime)(ChangeInfo.CreateDate));
        }

        /// <summary>
        /// Same approach as WasEverExported, but valid only in the PC module, and the
        /// non-ship-owned case checks exports to the given ship.
        /// </summary>
        public bool WasEverExportedToShip(Ship ship)
        {
            if (AppManager.CommonInfo.Module != CommonProgrammInfo.TypeModule.WorkOnPC)
                return false;
            if (ChangeInfo == null || ChangeInfo.IsImitatorOnly)
                LoadChangeInfo(false, false);
            if (Specificity.IsOwnedByParticularShip)
                return HasBeenExported;
            else
                return ExportHelper.WasExportToShipLaterThanTheDate((DateTime)(ChangeInfo.CreateDate), ship);
        }

        /// <summary>
        /// Gives false outside the PC and ship modules; otherwise reloads an absent or
        /// imitator-only record and reports its import date.
        /// </summary>
        public bool WasEverImported()
        {
            if (AppManager.CommonInfo.Module != CommonProgrammInfo.TypeModule.WorkOnPC &&
                AppManager.CommonInfo.Module != CommonProgrammInfo.TypeModule.WorkOnShip)
                return false;
            if (ChangeInfo == null || ChangeInfo.IsImitatorOnly)
                LoadChangeInfo(false, false);
            return HasBeenImported;
        }

        /// <summary>
        /// Defaults to the entity's own context and attaches the record there if it is not already
        /// tracked. The state is set to Normal before UpdateChangeInfo, so the update sees the
        /// accepted state.
        /// </summary>
        internal virtual void CheckForAcceptInTransact(MainContext context = null)
        {
            if (context == null)
                context = _context;
            if (ChangeInfo != null && !ChangeInfo.TryFindEntityInContext(context))
                ChangeInfo.AttachEntityToNewContext(context, true);
            if (ChangeInfo != null)
            {
                ChangeInfo.State = EntityState.Normal;
                ChangingEntityManager.UpdateChangeInfo(this, true);
            }
        }

        /// <summary>
        /// Saving with DetectChangesBeforeSave writes to the database but leaves changes
        /// unaccepted. Accept calls AcceptAllChanges on each registered context only after the
        /// transaction completes, so a failure leaves the tracked changes in place.
        /// </summary>
        internal virtual void AcceptInTransact(ref List<UsedContext> listUsedContext, MainContext context = null)
        {
            if (context == null)
                context = _context;
            CheckForAcceptInTransact(context);
            ((IObjectContextAdapter)context).ObjectContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        /// <summary>
        /// The record is created if needed and added first, so its database Id exists and is copied
        /// into IdChangeInfo before the base adds the entity that refers to it.
        /// </summary>
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            if (ChangeInfo == null)
                ChangingEntityManager.SetChangeInfoForNewEntity(this);
            if (ChangeInfo != null)
            {
                ChangeInfo.AddInTransact(ref listUsedContext);
                IdChangeInfo = ChangeInfo.Id;
            }
            base.AddInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Base checks run first. The context then falls back to _currentContext rather than
        /// _context, and a missing record is replaced by an imitator so it can be marked for
        /// deletion too.
        /// </summary>
        internal override void CheckForDelete(MainContext context = null)
        {
            base.CheckForDelete(context);
            if (context == null)
                context = _currentContext;
            if (ChangeInfo == null)
                ChangingEntityManager.SetChangeInfoImitatorToEntity(this, context);
            if (ChangeInfo != null)
            {
                ChangeInfo.CheckForDelete(context);
            }
        }

        /// <summary>
        /// Prepares deletion in the current context, then queues a removing command for each ship
        /// that requires one in the same used-context list.
        /// </summary>
        internal virtual void CheckForDelete_AddRemoveCommandForAllShips(ref List<UsedContext> listUsedContext)
        {
            CheckForDelete();
            RemoveCommandManager.AddRemovingCommandForEachShipThatRequiredInTransact(this, ref listUsedContext);
        }

        /// <summary>
        /// Contexts are accepted only after Complete succeeds. Each context is disposed on request
        /// in finally, whether or not the save succeeded.
        /// </summary>
        public void Accept()
        {
            using (TransactionScope transact = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    AcceptInTransact(ref listUsedContext, _context);
                    transact.Complete();
                    foreach (UsedContext uContext in listUsedContext)
                        ((IObjectContextAdapter)uContext.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (var item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Ensures a record exists, as an imitator if needed, before updating it.
        /// </summary>
        protected internal virtual void UpdateChangeInfo()
        {
            if (ChangeInfo == null)
                ChangingEntityManager.SetChangeInfoImitatorToEntity(this);
            if (ChangeInfo != null)
                ChangingEntityManager.UpdateChangeInfo(this, true);
        }

        /// <summary>
        /// The change info is updated before the base save, so both are written in the same save.
        /// </summary>
        public override bool Save()
        {
            UpdateChangeInfo();
            return base.Save();
        }

        public override bool SaveComplex()
        {
            UpdateChangeInfo();
            return base.SaveComplex();
        }

        /// <summary>
        /// The entity is first attached to a new context. The removing command is then queued
        /// before the delete inside the same transaction, so both commit or neither does. A null
        /// idShip is how the company variant calls this.
        /// </summary>
        public virtual void DeleteAndCreateRemoveCommandForShip(int? idShip)
        {
            AttachEntityToNewContext(null, true);
            using (TransactionScope transact = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    RemoveCommandManager.AddRemovingCommandIfRequiredInTransact(this, false, idShip, ref listUsedContext);
                    DeleteInTransact(ref listUsedContext);
                    transact.Complete();
                    foreach (UsedContext uContext in listUsedContext)
                        ((IObjectContextAdapter)uContext.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (var item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Same transaction pattern as DeleteAndCreateRemoveCommandForShip, but queues a removing
        /// command for every ship that requires one.
        /// </summary>
        public virtual void DeleteAndCreateRemoveCommandsForAllShips()
        {
            AttachEntityToNewContext(null, true);
            using (TransactionScope transact = dbEntity.CreateTransaction())
            {
                var listUsedContext = new List<UsedContext>();
                try
                {
                    RemoveCommandManager.AddRemovingCommandForEachShipThatRequiredInTransact(this, ref listUsedContext);
                    DeleteInTransact(ref listUsedContext);
                    transact.Complete();
                    foreach (UsedContext uContext in listUsedContext)
                        ((IObjectContextAdapter)uContext.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (var item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Company scope is expressed as a null ship id.
        /// </summary>
        public virtual void DeleteAndCreateRemoveCommandForCompany()
        {
            DeleteAndCreateRemoveCommandForShip(null);
        }

        /// <summary>
        /// The import entry points reuse the ordinary transactional add, save and delete paths.
        /// </summary>
        public void AddByImportInTransact(ref List<UsedContext> listUsedContext)
        {
            AddInTransact(ref listUsedContext);
        }

        public bool SaveByImportInTransact(ref List<UsedContext> listUsedContext)
        {
            return SaveInTransact(ref listUsedContext);
        }
        public virtual void RemoveCommandExecuteInTransact(ref List<UsedContext> listUsedContext)
        {
            DeleteInTransact(ref listUsedContext);
        }
    }
}

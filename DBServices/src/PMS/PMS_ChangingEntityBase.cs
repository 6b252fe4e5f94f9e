/*
 * Attaches a lazily loaded change record to PMS entities and runs the transactional flows that
 * accept, delete and import them. Derived properties such as State, CanBeUse, HasBeenExported and
 * IsNotUsed all read ChangeInfo. ChangeInfo is built from the wrapped record's C_ChangeInfo
 * navigation or loaded by IdChangeInfo. Marker interfaces switch behaviour: a transformer merging
 * several change records replaces ChangeInfo for viewing, ship ownership forbids per-ship remove
 * commands, and modify proposals are deleted along with the entity. Transactional methods append
 * every context they save to a shared UsedContext list. Accept and DeleteWithRelatedEntities call
 * AcceptAllChanges on those contexts only after the TransactionScope completes, and they release
 * the contexts in finally.
 */
using BaseLib;
using DBServices.Base_Entity.ChEntities;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using DBServices.Base_Entity;
using System.Data.Entity.Core.Objects;
using System.Collections.ObjectModel;
using System.Transactions;

namespace DBServices.PMS
{
    /// <summary>
    /// The wrapped record must expose Id, IdChangeInfo and the C_ChangeInfo navigation. Subclasses
    /// supply EntityType, IDOuter and the factory methods used when the entity is cloned.
    /// </summary>
    public abstract class PMS_ChangingEntityBase<IC_Entity> : MainEntity<IC_Entity>, PMS_IChangingEntityExpansion
        where IC_Entity : class, IC_LogRecordWithChangeInfo, new()
    {
        #region Конструкторы

        protected PMS_ChangingEntityBase() { }
        protected PMS_ChangingEntityBase(int id) : base(id) { }
        protected PMS_ChangingEntityBase(IC_Entity entity) : base(entity) { }
        protected PMS_ChangingEntityBase(IC_Entity entity, MainContext context) : base(entity, context, false) { }

        #endregion

        #region Свойства-

        #region Интерфейсные

        public override int Id { get { return _entity.Id; } set { _entity.Id = value; RaisePropertyChanged(() => Id); } }

        /// <summary>
        /// Cached wrapper for the change record. It stays null until the getter wraps the
        /// navigation or a setter assigns it, and only the setter ever replaces it.
        /// </summary>
        private ChangeInfoRecord _ChangeInfo;
        public virtual int IdChangeInfo { get { return _entity.IdChangeInfo; } set { _entity.IdChangeInfo = value; RaisePropertyChanged(() => IdChangeInfo); } }
        public virtual ChangeInfoRecord ChangeInfo
        {
            get
            {
                // Wraps the navigation only when the foreign key is nonzero and the navigation is
                // already materialised. Otherwise the getter returns null, so LoadChangeInfo can
                // fetch the record by id. Once the wrapper is cached, a later change of
                // IdChangeInfo does not replace it.
                if (_ChangeInfo == null && IdChangeInfo != 0 && _entity.C_ChangeInfo != null)
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }
            set
            {
                // Only the cached wrapper changes here. IdChangeInfo on the record keeps its value
                // until AddInTransact copies the saved record's Id back.
                _ChangeInfo = value;
                RaisePropertyChanged(() => ChangeInfo);

            }
        }

        public TransformerChangeInfo ChangeInfoTransformer { get; set; }

        public IChangeInfo ChangeInfoForViewing
        {
            // Entities implementing PMS_IHasTransformerChangeInfo with IsUsingChangeInfoCommon get
            // the merged transformer, which is null until LoadFullChangeInfo builds it. All other
            // entities get their own ChangeInfo.
            get { return this is PMS_IHasTransformerChangeInfo && (this as PMS_IHasTransformerChangeInfo).IsUsingChangeInfoCommon ? (IChangeInfo)ChangeInfoTransformer : (IChangeInfo)ChangeInfo; }
        }
        public bool IsOwnedByParticularShip
        {
            get { return this is PMS_IIsOwnedByShip; }
        }

        public EntityState? State
        {
            get
            {
                // Reading State can query the database. The result is null when IdChangeInfo is 0
                // or nothing could be loaded.
                if (ChangeInfo == null)
                    LoadChangeInfo();
                return ChangeInfo != null ? ChangeInfo.State : (EntityState?)null;
            }
        }
        public bool CanBeUse
        {
            get
            {
                // A null State, meaning no change record, counts as unusable; only Normal and
                // NormalOnlyUse pass.
                return State != null && (State == EntityState.Normal || State == EntityState.NormalOnlyUse);
            }
        }

        public bool HasBeenExported
        {
            get { return ChangeInfo != null ? ChangeInfo.LastExportDate.HasValue : false; }
        }
        public bool HasBeenImported
        {
            get { return ChangeInfo != null ? ChangeInfo.LastImportDate.HasValue : false; }
        }
        public bool HasBeenExportedOrImported
        {
            get { return HasBeenExported || HasBeenImported; }
        }

        public bool IsOldCopyNonEmpty
        {
            get { return ChangeInfo != null ? ChangeInfo.IsOldCopyNonEmpty : false; }
        }
        public bool HasChanges
        {
            get { return IsOldCopyNonEmpty; }
        }
        public bool IsNotUsed
        {
            get { return ChangeInfo != null ? ChangeInfo.IsNotUsed : false; }
            // Without a ChangeInfo the assignment is dropped, so the getter keeps returning false.
            set { if (ChangeInfo != null) ChangeInfo.IsNotUsed = value; }
        }
        public RemoveCommand RemoveCommand { get; set; }
        public List<RemoveCommand> RemoveCommandsForEachShip { get; set; }
        public bool IsTemplateEntity { get { return this.EntityType == EntityTypeVariant.TemplateEntity; } }

        public abstract EntityTypeVariant EntityType { get; }
        public bool CouldHaveOldCopy { get { return this is PMS_ICouldHaveOldCopy; } }
        public PMS_IOldCopy OldCopy { get; set; }
        public bool HasProposeItemOnModify
        {
            get { return ChangeInfo != null ? ChangeInfo.HasProposeItemOnModify : false; }
        }
        public bool HasProposeItemOnCreate
        {
            // A creation proposal is inferred from the marker interface plus the Waiting state,
            // not from stored proposals. Reading State here may load ChangeInfo.
            get { return this is PMS_IRequiredAcceptByCompanyInFact && State == EntityState.Waiting; }
        }
        public abstract int? IDOuter { get; set; }

        public ObservableCollection<PMS_ProposeItem> ProposeItemOnModify { get; set; }

        public MainContext CurrentContext
        {
            get { return _currentContext; }
        }
        #endregion


        #endregion

        #region Методы-

        #region PMS_IChangingEntityExpansion

        /// <summary>
        /// Shared loader that other methods call. It does nothing when IdChangeInfo is 0. Otherwise
        /// it reads the getter first, which may wrap the navigation; failing that, it creates the
        /// record by id in the current context. It then fills in user and export/import package
        /// details that are not yet loaded.
        /// </summary>
        public void LoadChangeInfo()
        {
            if (IdChangeInfo == 0)
                return;
            MainContext saveContext = _currentContext;
            if (ChangeInfo == null)
                ChangeInfo = new ChangeInfoRecord(IdChangeInfo, saveContext);
            if (!ChangeInfo.IsFullUserInfoLoaded)
                ChangeInfo.LoadUsers();
            if (!ChangeInfo.IsFullExImInfoLoaded)
                ChangeInfo.LoadExImPackages();
        }
        public virtual void LoadSelfChangeInfo(bool loadLastExImPackageInfo)
        {
            // Raises the change notification only on a first load, so bound views switch from an
            // empty record. Later calls only complete the missing user and package details.
            if (ChangeInfo == null)
            {
                LoadChangeInfo();
                OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfoForViewing"));
            }
            else
            {//загружаем дополнительную информацию при необходимости
                if (!ChangeInfo.IsFullUserInfoLoaded)
                    ChangeInfo.LoadUsers();
                if (!ChangeInfo.IsFullExImInfoLoaded)
                    ChangeInfo.LoadExImPackages();
            }
        }
        public virtual void LoadFullChangeInfo(bool loadLastExImPackageInfo)
        {
            // On the first call, loads this entity's record and each secondary entity's record and
            // merges them into one transformer, then notifies the view. Later calls only complete
            // the transformer's details.
            if (this is PMS_IHasTransformerChangeInfo && (this as PMS_IHasTransformerChangeInfo).IsUsingChangeInfoCommon)
            {
                if (ChangeInfoTransformer == null)
                {
                    LoadChangeInfo();
                    foreach (PMS_IChangingEntityExpansion entity in (this as PMS_IHasTransformerChangeInfo).SecondaryChangingEntitiesForMerging)
                        entity.LoadChangeInfo();
                    List<ChangeInfoRecord> infoList = (this as PMS_IHasTransformerChangeInfo).SecondaryChangingEntitiesForMerging.Select<PMS_IChangingEntityExpansion, ChangeInfoRecord>(e => e.ChangeInfo).ToList();
                    // This entity's own record goes first, at index 0, ahead of the secondary
                    // records; it is null here if IdChangeInfo is 0.
                    infoList.Insert(0, ChangeInfo);
                    ChangeInfoTransformer = new TransformerChangeInfo(infoList);
                    OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfoForViewing"));
                }
                if (ChangeInfoTransformer != null)
                {
                    if (!ChangeInfoTransformer.IsFullUserInfoLoaded)
                        ChangeInfoTransformer.LoadUsers();
                    if (!ChangeInfoTransformer.IsFullExImInfoLoaded)
                        ChangeInfoTransformer.LoadExImPackages();
                }

            }
            else
                LoadSelfChangeInfo(loadLastExImPackageInfo);
        }
        public void LoadCopy(int actualPeriod_D)
        {
            // The old copy is loaded at most once, and only for PMS_ICouldHaveOldCopy entities.
            // ChangeInfo must report that the notification is still current within actualPeriod_D.
            if (!CouldHaveOldCopy)
                return;
            PMS_ICouldHaveOldCopy _this = (this as PMS_ICouldHaveOldCopy);
            if (_this.OldCopy == null && ChangeInfo != null && ChangeInfo.CheckActualyNotificationOldCopy(actualPeriod_D))
            {
                _this.OldCopy = _this.GetCurrnetOldCopy();
                OnPropertyChanged(new PropertyChangedEventArgs("OldCopy"));
            }
        }
        public void LoadActualState()
        {
            // Refreshes the state of an existing record; with no record, it tries a full load
            // instead.
            if (ChangeInfo != null)
                ChangeInfo.LoadActualState();
            else
                LoadChangeInfo();
        }
        internal override void AttachEntityToNewContext(MainContext context = null, bool needDoAdditionalChecking = true)
        {
            // The base runs first so that _context already holds the new context when ChangeInfo
            // is attached to the same one.
            base.AttachEntityToNewContext(context, needDoAdditionalChecking);
            if (ChangeInfo != null)
                ChangeInfo.AttachEntityToNewContext(_context, needDoAdditionalChecking);
        }
        internal override MainContext DetachEntityFromContext(MainContext context = null)
        {
            // The change record is detached from exactly the context the base returned, so the
            // entity and its record leave together.
            MainContext oldContext = base.DetachEntityFromContext(context);
            if (ChangeInfo != null)
                ChangeInfo.DetachEntityFromContext(oldContext);
            return oldContext;
        }

        internal override MainEntity<IC_Entity> GetNewMainEntityObject()
        {
            return GetNewPMS_ChangingEntityObject();
        }
        internal abstract PMS_ChangingEntityBase<IC_Entity> GetNewPMS_ChangingEntityObject();
        public abstract T SelfConstructor<T>() where T : PMS_ChangingEntityBase<IC_Entity>;

        /// <summary>
        /// When copyAllSimpleProperties is false, IdChangeInfo and IDOuter are copied explicitly.
        /// The remove command and the per-ship list are always shared by reference with the
        /// original, not cloned.
        /// </summary>
        protected virtual T CreateSelfImitator<T>(bool copyAllSimpleProperties = false)
            where T : PMS_ChangingEntityBase<IC_Entity>
        {
            T imitator = (base.CreateSelfImitator(copyAllSimpleProperties)) as T;
            if (!copyAllSimpleProperties)
            {
                imitator.IdChangeInfo = IdChangeInfo;
                imitator.IDOuter = IDOuter;
            }
            imitator.RemoveCommand = RemoveCommand;
            imitator.RemoveCommandsForEachShip = RemoveCommandsForEachShip;
            return imitator;
        }
        internal override Entity<MainContext, IC_Entity> CreateSelfImitator(bool copyAllSimpleProperties = false)
        {
            PMS_ChangingEntityBase<IC_Entity> imitator = (base.CreateSelfImitator(copyAllSimpleProperties)) as PMS_ChangingEntityBase<IC_Entity>;
            if (!copyAllSimpleProperties)
            {
                imitator.IdChangeInfo = IdChangeInfo;
                imitator.IDOuter = IDOuter;
            }
            imitator.RemoveCommand = RemoveCommand;
            imitator.RemoveCommandsForEachShip = RemoveCommandsForEachShip;
            return imitator;
        }

        #endregion

        #region PMS_IChangingEntity

        /// <summary>
        /// необходимо ли уведомлять о поврежденных зависимостях
        /// </summary>
        public virtual bool IsRequiredNotifyAboutChangesMadeByImport(int actualPeriod_D)
        {
            // Returns false when no change record exists; otherwise ChangeInfo decides, taking
            // into account whether the entity can hold an old copy.
            return ChangeInfo != null && ChangeInfo.CheckActualyNotificationAboutChanges(actualPeriod_D, CouldHaveOldCopy);
        }
        public void CreateRemovingCommand(int? idShip, DateTime cmdDate, bool isReject)
        {
            RemoveCommand = createRemovingCommand(idShip, cmdDate, isReject);
        }
        public void CreateRemovingCommandForEachShip(List<Ship> shipList, DateTime cmdDate)
        {
            // Ship-owned entities get one command through CreateRemovingCommand instead. Each call
            // replaces any earlier list, building one non-reject command per ship; an empty
            // shipList yields an empty list, not null.
            if (IsOwnedByParticularShip)
                throw new Exception("Remove comand creating failed: Entity is owned by particular ship.");
            RemoveCommandsForEachShip = new List<RemoveCommand>();
            foreach (Ship ship in shipList)
            {
                RemoveCommandsForEachShip.Add(createRemovingCommand(ship.Id, cmdDate, false));
            }
        }
        private RemoveCommand createRemovingCommand(int? idShip, DateTime cmdDate, bool isReject)
        {
            return RemoveCommandManager.CreateRemovingCommandForEntity<PMS_ChangingEntityBase<IC_Entity>>(this, idShip, isReject, cmdDate);
        }

        #endregion

        #region ((!) класс множества сущностей - ChangingEntityManager)

        ////*[=] PMS_ProposeItem
        public PMS_ProposeItem CreateProposeOnModify()
        {
            return new PMS_ProposeItem() { Type = PMS_ProposeItem.ProposeType.OnModify, EntityType = this.EntityType, IdEntity = Id };
        }
        public void LoadProposeItemsOnModify(MainContext context = null)
        {
            if (!HasProposeItemOnModify)
                return;
            ProposeItemOnModify = PMS_ProposeItem.GetOnModifyForEntity(Id, EntityType, context);
        }
        internal void CheckForDeleteProposeItems(MainContext context = null)
        {
            // Marks every modify proposal for deletion in the given context, which falls back to
            // _context. The proposals are loaded first if they have not been loaded yet.
            if (context == null)
                context = _context;
            //все предложения должны быть загружены при любых обстоятельствах
            if ((ChangeInfo == null || ChangeInfo.HasProposeItemOnModify) && ProposeItemOnModify == null)
                LoadProposeItemsOnModify(context);

            if (ProposeItemOnModify != null && ProposeItemOnModify.Count > 0)
            {
                foreach (PMS_ProposeItem pi in ProposeItemOnModify)
                    pi.CheckForDelete(context);
            }
        }

        ////*[=] Общие действия для принятия/проведения
        internal virtual void CheckForAcceptInTransact(UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            if (context == null)
                context = _context;
            // The record must be tracked by the context that will be saved, so it is attached when
            // that context cannot find it.
            if (ChangeInfo != null && !ChangeInfo.TryFindEntityInContext(context)) ChangeInfo.AttachEntityToNewContext(context);

            // With no change record, nothing is changed and the updateChangeInfo delegate is not
            // called.
            if (ChangeInfo != null)
            {
                ChangeInfo.State = EntityState.Normal;
                updateChangeInfo(this, false);
            }
        }

        internal virtual void AcceptInTransact(ref List<UsedContext> listUsedContext, UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            if (context == null) context = _context;
            CheckForAcceptInTransact(updateChangeInfo, context);
            ((IObjectContextAdapter)context).ObjectContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            if (ChangeInfo != null)
            {
                // The change record is added first so its generated Id can be copied into
                // IdChangeInfo before the base inserts the entity row that refers to it.
                ChangeInfo.AddInTransact(ref listUsedContext);
                IdChangeInfo = ChangeInfo.Id;
            }
            base.AddInTransact(ref listUsedContext);
        }
        internal void SaveChangeInfoInTransact(ref List<UsedContext> listUsedContext)
        {
            // Requires a non-null ChangeInfo. A record without a context borrows this entity's
            // context before saving.
            if (ChangeInfo._currentContext == null)
                ChangeInfo.SetContextToEntity(_currentContext);
            ChangeInfo.Save(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(ChangeInfo._currentContext, true));
        }


        ////*[=] Общие действия для возвращения/удаления
        internal virtual void CheckForDeleteWithSpecialInfo(MainContext context = null)
        {
            // Only marks rows for deletion and saves nothing. When no record is loaded,
            // ChangingEntityManager is asked to set one first. Then the entity, its record if any,
            // and for PMS_IManagedByModifyProposeItems entities its modify proposals are marked.
            if (context == null)
                context = _context;
            if (ChangeInfo == null)
                ChangingEntityManager.SetChangeInfoImitatorToEntity(this, null);
            CheckForDelete(context);

            // также надо удалить информацию об изменениях (информация об отменяемых изменениях просто скопируется в историю)
            if (ChangeInfo != null)
            {
                ChangeInfo.CheckForDelete(_context);
            }

            // если надо, удаляем информацию о предложениях
            if (this is PMS_IManagedByModifyProposeItems)
                CheckForDeleteProposeItems(context);
        }

        internal virtual void CheckForDelete_AddRemoveCommand(ref List<UsedContext> listUsedContext, MainContext context = null)
        {
            // After the deletions are marked, the single remove command and the per-ship commands
            // are handed to ChangingEntityManager to be added inside the same transaction.
            CheckForDeleteWithSpecialInfo(context);

            // Удаляем команду
            ChangingEntityManager.AddRemoveCommandInTransact(RemoveCommand, ref listUsedContext);
            ChangingEntityManager.AddRemoveCommandListInTransact(RemoveCommandsForEachShip, ref listUsedContext);
        }

        #region удаление сущности

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Marks everything first, then saves this entity's context and registers it for the
            // deferred AcceptAllChanges.
            CheckForDelete_AddRemoveCommand(ref listUsedContext);
            Save(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(_currentContext, true));
        }

        internal virtual void DeleteWithRelatedEntitiesInTransact(ref List<UsedContext> listUsedContext)
        {
            DeleteInTransact(ref listUsedContext);
        }

        public void DeleteWithRelatedEntities()
        {
            // The record is detached from the old context and the entity is reattached with a null
            // context. Through the override above, the record then follows the entity into the
            // same context before the transaction opens.
            if (_context != null && ChangeInfo != null)
                ChangeInfo.DetachEntityFromContext(_context);
            AttachEntityToNewContext(null, true);

            using (TransactionScope sc = dbEntity.CreateTransaction())
            {
                List<UsedContext> uc = new List<UsedContext>();
                try
                {
                    DeleteWithRelatedEntitiesInTransact(ref uc);
                    // Complete is reached only if every step succeeded; an exception skips it, the
                    // scope rolls back, and finally still releases each registered context.
                    sc.Complete();
                    foreach (UsedContext cont in uc)
                        ((IObjectContextAdapter)cont.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext cont in uc)
                        cont.DisposeContextOnRequest();
                }
            }
        }

        #endregion

        #region Приянтие сущности

        public void Accept(UpdateChangeInfoForEntity updateChangeInfo)
        {
            using (TransactionScope sc = dbEntity.CreateTransaction())
            {
                List<UsedContext> uc = new List<UsedContext>();
                try
                {
                    // Same pattern as DeleteWithRelatedEntities, with acceptance running in the
                    // entity's own context.
                    AcceptInTransact(ref uc, updateChangeInfo, _context);
                    sc.Complete();
                    foreach (UsedContext cont in uc)
                        ((IObjectContextAdapter)cont.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext cont in uc)
                        cont.DisposeContextOnRequest();
                }
            }
        }
        #endregion


        ////* явные переопределения

        public void LoadChangeInfo(bool loadUsersInfo, bool loadLastExImPackageInfo)
        {
            // Unlike the parameterless overload, ChangeInfoLoader decides what gets loaded, guided
            // by the two flags.
            ChangeInfoLoader.LoadChangeInfo(this, loadUsersInfo, loadLastExImPackageInfo);
        }
        public virtual void LoadFullChangeInfo(bool loadUsersInfo, bool loadLastExImPackageInfo)
        {
            // Builds the transformer the same way as the single-flag overload. The two flags
            // choose which details are completed, and non-transformer entities go through
            // ChangeInfoLoader.
            if (this is PMS_IHasTransformerChangeInfo && (this as PMS_IHasTransformerChangeInfo).IsUsingChangeInfoCommon)
            {
                if (ChangeInfoTransformer == null)
                {
                    LoadChangeInfo();
                    foreach (PMS_IChangingEntityExpansion entity in (this as PMS_IHasTransformerChangeInfo).SecondaryChangingEntitiesForMerging)
                        entity.LoadChangeInfo();
                    List<ChangeInfoRecord> infoList = (this as PMS_IHasTransformerChangeInfo).SecondaryChangingEntitiesForMerging.Select<PMS_IChangingEntityExpansion, ChangeInfoRecord>(e => e.ChangeInfo).ToList();
                    infoList.Insert(0, ChangeInfo);
                    ChangeInfoTransformer = new TransformerChangeInfo(infoList);
                    OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfoForViewing"));
                }
                if (ChangeInfoTransformer != null)
                {
                    if (loadUsersInfo && !ChangeInfoTransformer.IsFullUserInfoLoaded)
                        ChangeInfoTransformer.LoadUsers();
                    if (loadLastExImPackageInfo && !ChangeInfoTransformer.IsFullExImInfoLoaded)
                        ChangeInfoTransformer.LoadExImPackages();
                }

            }
            else
                LoadChangeInfo(loadUsersInfo, loadLastExImPackageInfo);
        }
        #endregion

        #region FNS_IChangingEntity

        public void AddByImportInTransact(ref List<UsedContext> listUsedContext)
        {
            // Import uses the ordinary add and save paths, so it also inserts the change record
            // first.
            AddInTransact(ref listUsedContext);
        }

        public bool SaveByImportInTransact(ref List<UsedContext> listUsedContext)
        {
            return SaveInTransact(ref listUsedContext);
        }

        public virtual void RemoveCommandExecuteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Executing a received remove command performs the full related-entity deletion within
            // the caller's transaction.
            DeleteWithRelatedEntitiesInTransact(ref listUsedContext);
        }

        #endregion

        #endregion
    }
}

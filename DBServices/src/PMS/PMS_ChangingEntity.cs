/*
 * Adds change tracking to main-EDM entities through a ChangeInfoRecord linked by IdChangeInfo. The
 * record supplies the state, the export and import marks, the old-copy and proposal flags, and the
 * not-used flag. Some entity types show a transformer that merges their record with those of
 * secondary entities. The context overrides keep ChangeInfo in the same context as the entity, so
 * both are saved together. The transactional methods handle ChangeInfo first, then the entity,
 * then proposals and remove commands, and collect every saved context for the transaction wrappers
 * in the base class.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Transactions;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using DBServices.UsualEntity;
using DBServices.EDM;

namespace DBServices.PMS
{     
    public abstract class PMS_ChangingEntity:
        MainEntity,
        IChangingEntity
    {        
        #region Свойства

        public abstract int IdChangeInfo { get; set; }
        public abstract Nullable<int> IDOuter { get; set; }
        public abstract EntityTypeVariant EntityType { get; }
       
        public abstract ChangeInfoRecord ChangeInfo { get; set; }

        /// <summary>
        /// Set only by LoadFullChangeInfo, for entities that use the common change info.
        /// </summary>
        TransformerChangeInfo _transformerChangeInfo;
        public TransformerChangeInfo ChangeInfoTransformer 
        { 
            get => _transformerChangeInfo;
            set => _transformerChangeInfo = value;
        }
        /// <summary>
        /// The transformer is used only when the entity implements PMS_IHasTransformerChangeInfo
        /// and IsUsingChangeInfoCommon is true. It stays null until LoadFullChangeInfo has run, so
        /// this can return null even when ChangeInfo is loaded.
        /// </summary>
        public IChangeInfo ChangeInfoForViewing =>
            this is PMS_IHasTransformerChangeInfo && (this as PMS_IHasTransformerChangeInfo).IsUsingChangeInfoCommon ?
                (IChangeInfo) ChangeInfoTransformer : ChangeInfo;

        public bool IsOwnedByParticularShip => this is PMS_IIsOwnedByShip;
        
        // Waiting, Empty, Normal, MadeByImport, RemovedByImport, NormalOnlyUse
        public Nullable<EntityState> State
        {
            // This reads ChangeInfo after LoadChangeInfo, which returns early when IdChangeInfo is
            // 0. ChangeInfo can then still be null, and the state is then unknown (null).
            get
            {
                if (ChangeInfo == null)
                    LoadChangeInfo(); // здесь подгружается значение IDState из датабазы, если исходному значению не присвоить значения из БД
                return ChangeInfo?.State;
            }
        }
        /// <summary>
        /// An unknown (null) state counts as not usable.
        /// </summary>
        public bool CanBeUse =>
            State.HasValue && (State.Value == EntityState.Normal || State.Value == EntityState.NormalOnlyUse);

        /// <summary>
        /// The three export and import flags all read false while ChangeInfo is not loaded.
        /// </summary>
        public bool HasBeenExported => ChangeInfo != null ? ChangeInfo.LastExportDate.HasValue : false;
        public bool HasBeenImported => ChangeInfo != null ? ChangeInfo.LastImportDate.HasValue : false;
        public bool HasBeenExportedOrImported => HasBeenExported || HasBeenImported;

        public bool IsOldCopyNonEmpty => ChangeInfo != null ? ChangeInfo.IsOldCopyNonEmpty : false;
        /// <summary>
        /// Alias: changes are recognised only by the presence of a non-empty old copy.
        /// </summary>
        public bool HasChanges => IsOldCopyNonEmpty;

        public bool IsNotUsed
        {
            get => ChangeInfo != null ? ChangeInfo.IsNotUsed : false;
            // Setting the value is silently ignored while ChangeInfo is null.
            set { if (ChangeInfo != null) ChangeInfo.IsNotUsed = value; }
        }

        public RemoveCommand RemoveCommand { get; set; }
        /// <summary>
        /// Filled by CreateRemovingCommandForEachShip and written during deletion through
        /// AddRemoveCommandListInTransact.
        /// </summary>
        public List<RemoveCommand> RemoveCommandsForEachShip { get; set; }
        
        public bool IsTemplateEntity => EntityType == EntityTypeVariant.TemplateEntity;

        public bool CouldHaveOldCopy => this is PMS_ICouldHaveOldCopy;
        public PMS_IOldCopy OldCopy { get; set; }

        public bool HasProposeItemOnModify => ChangeInfo != null ? ChangeInfo.HasProposeItemOnModify : false;
        /// <summary>
        /// Reading State here may load ChangeInfo from the database as a side effect.
        /// </summary>
        public bool HasProposeItemOnCreate =>
            this is PMS_IRequiredAcceptByCompanyInFact && State == EntityState.Waiting;
        public ObservableCollection<PMS_ProposeItem> ProposeItemOnModify { get; set; }
        #endregion

        protected PMS_ChangingEntity(string EntitySetName) : base(EntitySetName) { }
        protected PMS_ChangingEntity(string EntitySetName, Int32 id) : base(EntitySetName, id) { }
        protected PMS_ChangingEntity(string EntitySetName, EntityObject entity) : base(EntitySetName, entity) { }
        /// <summary>
        /// Always passes isListContext false, so the base class either adopts the context or
        /// attaches the entity to it.
        /// </summary>
        protected PMS_ChangingEntity(string EntitySetName, EntityObject entity, MainContext context) 
            : base(EntitySetName, entity, context, false) { }
               
        /// <summary>
        /// IdChangeInfo 0 means there is no record, so ChangeInfo stays as it is. The record is
        /// built in the entity's current context, which is null when the entity is detached.
        /// </summary>
        public void LoadChangeInfo()
        {             
            if (IdChangeInfo == 0)
                return;
            var context = _currentContext;
            if (ChangeInfo == null)
                ChangeInfo = new ChangeInfoRecord(IdChangeInfo, context);

            // подгружаем связанные объекты, если они еще не подгружены
            if (!ChangeInfo.IsFullUserInfoLoaded)
                ChangeInfo.LoadUsers();
                // Because there are no braces, this check runs independently of the user-info
                // check above.
                if (!ChangeInfo.IsFullExImInfoLoaded)
                    ChangeInfo.LoadExImPackages();
        }
        /// <summary>
        /// The ChangeInfoForViewing notification is raised only on the path where the record was
        /// missing, even if IdChangeInfo was 0 and nothing was loaded.
        /// </summary>
        public virtual void LoadSelfChangeInfo(bool loadLastExImPackageInfo)
        {                        
            if (ChangeInfo == null)
            {
                LoadChangeInfo();
                OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfoForViewing"));
            }
            else
            {
                if (!ChangeInfo.IsFullUserInfoLoaded)
                    ChangeInfo.LoadUsers();
                if (!ChangeInfo.IsFullExImInfoLoaded)
                    ChangeInfo.LoadExImPackages();
            }
        }
        /// <summary>
        /// The merged list puts this entity's record first. For example, with secondaries s1 and s2
        /// the list is [own, s1, s2]. The transformer is built once; later calls only complete the
        /// user and export/import loading.
        /// </summary>
        public virtual void LoadFullChangeInfo(bool loadLastExImPackageInfo)
        {
            if (this is PMS_IHasTransformerChangeInfo &&
                (this as PMS_IHasTransformerChangeInfo).IsUsingChangeInfoCommon)
            {
                if (ChangeInfoTransformer == null)
                {
                    LoadChangeInfo();
                    foreach (PMS_ChangingEntity entity in (this as PMS_IHasTransformerChangeInfo).SecondaryChangingEntitiesForMerging)
                        entity.LoadChangeInfo();
                    List<ChangeInfoRecord> changeInfoRecords = 
                        (this as PMS_IHasTransformerChangeInfo).SecondaryChangingEntitiesForMerging.Select(e => e.ChangeInfo).ToList();
                    changeInfoRecords.Insert(0, ChangeInfo);
                    ChangeInfoTransformer = new TransformerChangeInfo(changeInfoRecords);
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
        
        /// <summary>
        /// The old copy is fetched at most once, and only when ChangeInfo reports the old-copy
        /// notification as still actual for actualPeriod_D. The value is stored through the
        /// PMS_ICouldHaveOldCopy interface.
        /// </summary>
        public void LoadCopy(int actualPeriod_D)
        {
            if (!CouldHaveOldCopy)
                return;
            PMS_ICouldHaveOldCopy entity = this as PMS_ICouldHaveOldCopy;
            if (entity.OldCopy == null &&
                ChangeInfo != null && ChangeInfo.CheckActualyNotificationOldCopy(actualPeriod_D))
            {
                entity.OldCopy = entity.GetCurrnetOldCopy();
                OnPropertyChanged(new PropertyChangedEventArgs("OldCopy"));
            }
        }

        /// <summary>
        /// Refreshes the state of a loaded record; without a record it loads one instead, which
        /// also brings its state.
        /// </summary>
        public void LoadActualState()
        {
            if (ChangeInfo != null)
                ChangeInfo.LoadActualState();
            else
                LoadChangeInfo();
        }
        #region Методы контекста объекта
        /// <summary>
        /// After the base class has chosen or created the context, ChangeInfo is moved into that
        /// same context so that later saves include both.
        /// </summary>
        internal override void AttachEntityToNewContext(ObjectContext context = null)
        {
            base.AttachEntityToNewContext(context);
            if (ChangeInfo != null)
                ChangeInfo.AttachEntityToNewContext(_context);
        }

        /// <summary>
        /// ChangeInfo is detached from the context the entity was found in; that context may be
        /// null when the entity was not tracked.
        /// </summary>
        internal override ObjectContext DetachEntityFromContext(ObjectContext context = null)
        {
            ObjectContext actualContext = base.DetachEntityFromContext(context);
            if (ChangeInfo != null)
                ChangeInfo.DetachEntityFromContext(actualContext);
            return actualContext;
        }
        #endregion

        #region Методы создания образа объекта

        /// <summary>
        /// The remove command and the ship list are shared by reference with the imitator, not
        /// copied.
        /// </summary>
        virtual protected T CreateSelfImitator<T>() where T : PMS_ChangingEntity
        {
            T selfImitator = SelfConstructor<T>();
            selfImitator.Id = Id;
            selfImitator.IdChangeInfo = this.IdChangeInfo;
            selfImitator.IDOuter = this.IDOuter;

            selfImitator.RemoveCommand = this.RemoveCommand;
            selfImitator.RemoveCommandsForEachShip = this.RemoveCommandsForEachShip;

            return selfImitator;
        }
        abstract public T SelfConstructor<T>() where T : PMS_ChangingEntity;

        /// <summary>
        /// Builds the empty entity through the subclass's SelfConstructor, so base.CreateSelfImitator
        /// below gets an instance of the same PMS_ChangingEntity type.
        /// </summary>
        internal override MainEntity GetNewMainEntityObject() { return SelfConstructor<PMS_ChangingEntity>(); }
        /// <summary>
        /// The base class builds the stub through GetNewMainEntityObject and copies Id; the keys
        /// and remove commands are added here. ChangeInfo is not copied, so deleting the stub
        /// relies on CheckForDeleteWithSpecialInfo to supply an imitated record.
        /// </summary>
        internal override Entity<MainContext> CreateSelfImitator()
        {
            // The cast uses 'as', so e is null if the produced imitator is not a PMS_ChangingEntity.
            PMS_ChangingEntity e = base.CreateSelfImitator() as PMS_ChangingEntity;
            e.IdChangeInfo = IdChangeInfo;
            e.IDOuter = IDOuter;
            e.RemoveCommand = RemoveCommand;
            e.RemoveCommandsForEachShip = RemoveCommandsForEachShip;
            return e;
        }
        #endregion

        #region Методы сравнения себя с образом исходного объекта
        /// <summary>
        /// False when ChangeInfo is not loaded; otherwise the record decides, taking into account
        /// whether this type can have an old copy.
        /// </summary>
        public virtual bool IsRequiredNotifyAboutChangesMadeByImport(int actualPeriod_D) =>
            ChangeInfo != null && ChangeInfo.CheckActualyNotificationAboutChanges(actualPeriod_D, CouldHaveOldCopy);
        #endregion

        #region Работа с записями RemoveCommand

        /// <summary>
        /// Replaces any previous command on each call.
        /// </summary>
        public void CreateRemovingCommand(Nullable<int> idShip, DateTime cmdDate, bool isReject) =>
            RemoveCommand = createRemovingCommand(idShip, cmdDate, isReject);
        /// <summary>
        /// Replaces the whole list with one non-reject command per ship; an empty ship list gives
        /// an empty list.
        /// </summary>
        public void CreateRemovingCommandForEachShip(List<Ship> shipList, DateTime cmdDate)
        {
            if (IsOwnedByParticularShip)
                throw new Exception("Remove comand creating failed: Entity is owned by particular ship.");
            RemoveCommandsForEachShip = new List<RemoveCommand>();
            foreach (Ship ship in shipList)
                RemoveCommandsForEachShip.Add(createRemovingCommand(ship.Id, cmdDate, false));
        }
        RemoveCommand createRemovingCommand(Nullable<int> idShip, DateTime cmdDate, bool isReject) =>
            RemoveCommandManager.CreateRemovingCommandForEntity(this, idShip, isReject, cmdDate);

        #endregion

        #region Пропозиции по модификации объекта

        /// <summary>
        /// Creates an OnModify proposal that points to this entity by type and Id; the object is
        /// not saved here.
        /// </summary>
        public PMS_ProposeItem CreateProposeOnModify() =>
            new PMS_ProposeItem() { Type = PMS_ProposeItem.ProposeType.OnModify, EntityType = EntityType, IdEntity = Id };

        /// <summary>
        /// Skips loading unless ChangeInfo reports proposals. A null context is passed through to
        /// the loader.
        /// </summary>
        public void LoadProposeItemsOnModify(MainContext context = null)
        {
            if (!HasProposeItemOnModify)
                return;
            ProposeItemOnModify = PMS_ProposeItem.GetOnModifyForEntity(Id, EntityType, context);
        }

        /// <summary>
        /// When ChangeInfo is null, the load call returns at once because HasProposeItemOnModify is
        /// then false. Each loaded proposal is marked for deletion in the same context as the
        /// entity.
        /// </summary>
        internal void CheckForDeleteProposeItems(MainContext context = null)
        {
            if (context == null)
                context = _context;
            if ((ChangeInfo == null || ChangeInfo.HasProposeItemOnModify) && ProposeItemOnModify == null)
                LoadProposeItemsOnModify(context);
            if (ProposeItemOnModify != null && ProposeItemOnModify.Count > 0)
                foreach (PMS_ProposeItem proposeItem in ProposeItemOnModify)
                    proposeItem.CheckForDelete(context);
        }
        #endregion

        #region Manipulation 
        /// <summary>
        /// Makes sure the record is tracked by the context, sets its state to Normal and lets the
        /// delegate update it further; nothing is saved here.
        /// </summary>
        internal virtual void CheckForAcceptInTransact(UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            if (context == null)
                context = _context;

            if (ChangeInfo != null && !ChangeInfo.TryFindEntityInContext(context))
                ChangeInfo.AttachEntityToNewContext(context);
            if (ChangeInfo != null)
            {
                ChangeInfo.State = EntityState.Normal;
                updateChangeInfo(this, true);
            }
        }

        /// <summary>
        /// A single save of this context writes both the entity and its record, because both are
        /// tracked there.
        /// </summary>
        internal virtual void AcceptInTransact(ref List<UsedContext> listUsedContext, UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            if (context == null)
                context = _context;
            CheckForAcceptInTransact(updateChangeInfo, context);
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        /// <summary>
        /// The record is inserted first, so that its store-generated Id can be copied into
        /// IdChangeInfo before the entity row is inserted.
        /// </summary>
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            if (ChangeInfo != null)
            {
                ChangeInfo.AddInTransact(ref listUsedContext);
                IdChangeInfo = ChangeInfo.Id;
            }
            base.AddInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Requires ChangeInfo to be loaded. An untracked record is only adopted into the entity's
        /// context if that context already tracks it.
        /// </summary>
        internal void SaveChangeInfoInTransact(ref List<UsedContext> listUsedContext)
        {
            if (ChangeInfo._currentContext == null)
                ChangeInfo.SetContextToEntity(_currentContext);
            ChangeInfo.Save(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(ChangeInfo._currentContext, true));
        }

        /// <summary>
        /// The order is: supply an imitated record if none is loaded, mark the record deleted, mark
        /// the entity deleted, and finally mark proposals for types managed by them. All of this
        /// uses one context.
        /// </summary>
        internal virtual void CheckForDeleteWithSpecialInfo(MainContext context = null)
        {
            if (context == null)
                context = _context;
            if (ChangeInfo == null)
                ChangingEntityManager.SetChangeInfoImitatorToEntity(this, context);
            if (ChangeInfo != null)
            {
                ChangeInfo.CheckForDelete(context);
            }
            CheckForDelete(context);
            if (this is PMS_IManagedByModifyProposeItems)
                CheckForDeleteProposeItems(context);
        }

        /// <summary>
        /// Remove commands are added after the deletions are marked, into the same transaction
        /// list.
        /// </summary>
        internal virtual void CheckForDelete_AddRemoveCommand(ref List<UsedContext> listUsedContext, MainContext context = null)
        {
            CheckForDeleteWithSpecialInfo(context); // дополнение
            ChangingEntityManager.AddRemoveCommandInTransact(RemoveCommand, ref listUsedContext);
            ChangingEntityManager.AddRemoveCommandListInTransact(RemoveCommandsForEachShip, ref listUsedContext);
        }

        /// <summary>
        /// Replaces the base delete, so that the record, the proposals and the remove commands go
        /// with the entity. The save also writes the record, because it shares the context.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext) // обычное удаление для справочных сущностей и журналов
        {
            CheckForDelete_AddRemoveCommand(ref listUsedContext); // дополнение
            Save(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(_currentContext, true));
        }

        internal virtual void DeleteWithRelatedEntitiesInTransact(ref List<UsedContext> listUsedContext)
        {
            DeleteInTransact(ref listUsedContext);
        }
      
        /// <summary>
        /// ChangeInfo is detached from the old context first, so that AttachEntityToNewContext can
        /// move it into the fresh context together with the entity.
        /// </summary>
        public void DeleteWithRelatedEntities()
        {
            if (_context != null && ChangeInfo != null)
                ChangeInfo.DetachEntityFromContext(_context);
            AttachEntityToNewContext();
            using (var transactionScop = CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    DeleteWithRelatedEntitiesInTransact(ref listUsedContext);

                    transactionScop.Complete();
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }            
        }

        /// <summary>
        /// Runs the accept with the entity's own context inside a transaction scope; changes are
        /// accepted only after the scope completes.
        /// </summary>
        public void Accept(UpdateChangeInfoForEntity updateChangeInfo)
        {
            using (var transactionScop = CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {                    
                    AcceptInTransact(ref listUsedContext, updateChangeInfo, _context);

                    transactionScop.Complete();
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally 
                {
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Flag-controlled loading, handed over to ChangeInfoLoader.
        /// </summary>
        public void LoadChangeInfo(bool loadUsersInfo, bool loadLastExImPackageInfo) =>
            DBServices.Base_Entity.ChEntities.ChangeInfoLoader.LoadChangeInfo(this, loadUsersInfo, loadLastExImPackageInfo);

        /// <summary>
        /// Works like the single-flag overload, but the user and export/import loads run only when
        /// their flags are set; the non-merged path also uses the flag-controlled loader.
        /// </summary>
        public virtual void LoadFullChangeInfo(bool loadUsersInfo, bool loadLastExImPackageInfo)
        {
            if (this is PMS_IHasTransformerChangeInfo && (this as PMS_IHasTransformerChangeInfo).IsUsingChangeInfoCommon) {
                if (ChangeInfoTransformer == null) {
                    LoadChangeInfo();
                    foreach (PMS_ChangingEntity entity in(this as PMS_IHasTransformerChangeInfo).SecondaryChangingEntitiesForMerging)
                        entity.LoadChangeInfo();
                    List<ChangeInfoRecord> changeInfoRecords = (this as PMS_IHasTransformerChangeInfo)
                        .SecondaryChangingEntitiesForMerging.Select(e => e.ChangeInfo).ToList();
                    changeInfoRecords.Insert(0, ChangeInfo);
                    ChangeInfoTransformer = new TransformerChangeInfo(changeInfoRecords);
                    OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfoForViewing"));
                }
                if (ChangeInfoTransformer != null) {
                    if (loadUsersInfo && !ChangeInfoTransformer.IsFullUserInfoLoaded)
                        ChangeInfoTransformer.LoadUsers();
                    if (loadLastExImPackageInfo && !ChangeInfoTransformer.IsFullExImInfoLoaded)
                        ChangeInfoTransformer.LoadExImPackages();
                }
            } else
                LoadChangeInfo(loadUsersInfo, loadLastExImPackageInfo);
        }

        /// <summary>
        /// The import entry points reuse the ordinary add, save and delete paths unchanged.
        /// </summary>
        public void AddByImportInTransact(ref List<UsedContext> listUsedContext) =>
            AddInTransact(ref listUsedContext);

        public bool SaveByImportInTransact(ref List<UsedContext> listUsedContext) =>
            SaveInTransact(ref listUsedContext);

        /// <summary>
        /// Executing a remove command deletes the entity together with its related records.
        /// </summary>
        public virtual void RemoveCommandExecuteInTransact(ref List<UsedContext> listUsedContext) =>
            DeleteWithRelatedEntitiesInTransact(ref listUsedContext);

        #endregion

        #region Delegates
        public delegate void CreateRemovingCommandIfRequired<CEntity>(CEntity entity) where CEntity : PMS_ChangingEntity, PMS_IIsOwnedByShip;
        public delegate void SetChangeInfoForEntity(PMS_ChangingEntity entity);
        /// <summary>
        /// Called by CheckForAcceptInTransact with updateOnlyIfRequired true, after the record's
        /// state has been set to Normal.
        /// </summary>
        public delegate void UpdateChangeInfoForEntity(PMS_ChangingEntity entity, bool updateOnlyIfRequired = true);
        #endregion
    } 
}

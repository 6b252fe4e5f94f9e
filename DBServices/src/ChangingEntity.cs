using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Data.EntityClient;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.Metadata.Edm;
using System.Reflection;
using DBServices.EDM;
using System.Linq.Expressions;
using DBServices.UsualEntity;
using DBServices.Base_Entity.ChEntities;


namespace DBServices
{
    /// <summary>
    /// Specifies the specific typed mash a change-tracking entity.
    /// </summary>

    public abstract class ChangingEntity : MainEntity, IChangingEntity, IChangingEntityExpansion
    {
        #region Class interface
        public abstract int IdChangeInfo { get; set; }

        public abstract int? IDOuter { get; set; }

        public abstract EntityTypeVariant EntityType { get; }

        public abstract ChangeInfoRecord ChangeInfo { get; set; }

        internal abstract ChangingEntitySpecificity Specificity { get; }

        /// <summary>
        /// Returns a clean change-tracking entity object. Is intended for internal use only.
        /// </summary>
        internal abstract ChangingEntity GetNewChangingEntityObject();

        private TransformerChangeInfo _TransformerChangeInfo;
        /// <summary>
        /// Intended to read the change-tracking history of an entity. 
        /// This property is not useful in the first place in invididual transactions and its use is related to viewing. 
        /// </summary>
        internal TransformerChangeInfo ChangeInfoTransformer 
        {
            get { return _TransformerChangeInfo; }
            set { _TransformerChangeInfo = value; }
        }

        /// <summary>
        /// Intended to read the change-tracking history of an entity. This interface is not intended for use in offers. 
        /// </summary>
        public IChangeInfo ChangeInfoForViewing
        {
            get
            {
                // The merged view takes priority once it exists; before LoadFullChangeInfo or
                // LoadChangeInfoForView builds it, the entity's own record is shown.
                return ChangeInfoTransformer ?? (IChangeInfo)ChangeInfo;
            }
        }

        /// <summary>
        /// Gets the state of the entity.
        /// </summary>
        public EntityState? State
        {
            get
            {
                if (ChangeInfo == null)
                    LoadChangeInfo(false, false);
                // If loading finds no change-tracking record, ChangeInfo is still null here and
                // the state is returned as null.
                return ChangeInfo != null ? (EntityState?)ChangeInfo.State : null;
            }
        }

        /// <summary>
        /// Gets a flag that determines whether an entity is allowed for use.
        /// </summary>
        public bool CanBeUse
        {
            // A null state, meaning no change-tracking information, counts as not usable.
            get { return State.HasValue && (State.Value == EntityState.Normal || State.Value == EntityState.NormalOnlyUse); }
        }

        /// <summary>
        /// Gets a flag that determines whether an entity has been exported during its change-tracking lifetime.
        /// </summary>
        public bool HasBeenExported
        {
            get { return ChangeInfo != null ? ChangeInfo.LastExportDate != null : false; }
        }
        /// <summary>
        /// Gets a flag that determines whether an entity has been imported during its change-tracking lifetime.
        /// </summary>
        public bool HasBeenImported
        {
            get { return ChangeInfo != null ? ChangeInfo.LastImportDate != null : false; }
        }

        /// <summary>
        /// Gets a flag that determines whether an entity has been exported or imported during its change-tracking lifetime.
        /// </summary>
        public bool HasBeenExportedOrImported
        {
            get { return HasBeenExported || HasBeenImported; }
        }

        /// <summary>
        /// Gets a flag that determines whether the entity is not in use by means of change-tracking functionalities.
        /// </summary>
        public bool IsNotUsed
        {
            get { return ChangeInfo != null ? ChangeInfo.IsNotUsed : false; }
            set 
            {
                if (ChangeInfo != null)
                    ChangeInfo.IsNotUsed = value;
            }
        }

        private RemoveCommand _RemoveCommand;
        /// <summary>
        /// Intended to delete an entity from tables in the database. This interface is for internal use only.
        /// </summary>
        public RemoveCommand RemoveCommand 
        {
            get { return _RemoveCommand; }
            set { _RemoveCommand = value; }
        }

        private List<RemoveCommand> _RemoveCommandsForEachShip;
        /// <summary>
        /// Intended to delete an entity from tables in the database if entity has been exported and need to remove it in ship source database.
        /// This interface is for internal use only.
        /// </summary>
        public List<RemoveCommand> RemoveCommandsForEachShip
        {
            get { return _RemoveCommandsForEachShip; }
            set { _RemoveCommandsForEachShip = value; }
        }
        #endregion

        #region Constructors
        /// <param name="EntitySetName">
        /// Name of the entity object, to which the link is created.
        /// </param>
        protected ChangingEntity(string EntitySetName)
            : base(EntitySetName)
        {

        }

        /// <param name="EntitySetName">
        /// Name of the entity object, to which the link is created.
        /// </param>
        /// <param name="id">
        /// Unique identificator of entity object.
        /// </param>
        protected ChangingEntity(string EntitySetName, int id)
            : base(EntitySetName, id)
        {

        }

        /// <param name="EntitySetName">
        /// Name of the entity object, to which the link is created.
        /// </param>
        /// <param name="entity">
        /// An instance of the linked entity object.
        /// </param>
        protected ChangingEntity(string EntitySetName, EntityObject entity)
            : base(EntitySetName, entity)
        {

        }

        /// <param name="EntitySetName">
        /// Name of the entity object, to which the link is created.
        /// </param>
        /// <param name="entity">
        /// An instance of the linked entity object.
        /// </param>
        /// <param name="context">
        /// The context in which to contain the entity.
        /// </param>
        protected ChangingEntity(string EntitySetName, EntityObject entity, MainContext context): 
            base(EntitySetName, entity, context, false)
        {

        }
        #endregion

        internal override MainEntity GetNewMainEntityObject()
        {
            return GetNewChangingEntityObject();
        }

        /// <summary>
        /// The copy carries over the change-record link and the remove commands. The command list
        /// is shared by reference, not copied.
        /// </summary>
        internal override Entity<MainContext> CreateSelfImitator()
        {
            ChangingEntity imitator = base.CreateSelfImitator() as ChangingEntity;
            imitator.IdChangeInfo = this.IdChangeInfo;
            imitator.IDOuter = this.IDOuter;
            imitator.RemoveCommand = this.RemoveCommand;
            imitator.RemoveCommandsForEachShip = this.RemoveCommandsForEachShip;
            return imitator;
        }

        /// <summary>
        /// Returns a copy with all simple properties, attached to a fresh context, so edits do not
        /// touch this instance until saved.
        /// </summary>
        public virtual IChangingEntityExpansion CreateAndPrepareSelfImitatorForEdit()
        {
            ChangingEntity imitator = CreateSelfImitator() as ChangingEntity;
            // The simple properties are the entity's scalar columns, the key among them.
            foreach (PropertyInfo property in _entityObj.GetType().GetProperties().Where(p => p.IsDefined(typeof(EdmScalarPropertyAttribute), false)))
                property.SetValue(imitator._entityObj, property.GetValue(_entityObj, null), null);
            imitator.AttachEntityToNewContext();
            return imitator;
        }

        /// <summary>
        /// Load information of change-tracking for entity.
        /// If it is necessary, loads information about users from «Ralmevia-Crew» and «Ralmevia-Admin».
        /// If it is necessary, loads information about package that was applied for the last export and import.
        /// </summary>
        /// <param name="loadUsersInfo">
        /// Flag that determines whether it is necessary to load information about users from «Ralmevia-Crew» and «Ralmevia-Admin».
        /// </param>
        /// <param name="loadLastExImPackageInfo">
        /// Flag that determines whether it is necessary to load information about package that was applied for the last export and import.
        /// </param>
        /// <example>
        /// This simple example shows how an entity is dealt with. 
        /// «ex.LoadChangeInfo(true, true);»
        /// </example>
        public void LoadChangeInfo(bool loadUsersInfo, bool loadLastExImPackageInfo)
        {
            ChangeInfoLoader.LoadChangeInfo(this, loadUsersInfo, loadLastExImPackageInfo);
        }

        /// <summary>
        /// Load information of change-tracking for entity. 
        /// If entity has no merge with another entities, loads the change-tracking information only for entity.
        /// If entity has a merge with another entities, loads the change-tracking information for entity and merged entities. 
        /// If it is necessary, loads information about users from «Ralmevia-Crew» and «Ralmevia-Admin».
        /// If it is necessary, loads information about package that was applied for the last export and import.
        /// </summary>
        /// <param name="loadUsersInfo">
        /// Flag that determines whether it is necessary to load information about users from «Ralmevia-Crew» and «Ralmevia-Admin».
        /// </param>
        /// <param name="loadLastExImPackageInfo">
        /// Flag that determines whether it is necessary to load information about package that was applied for the last export and import.
        /// </param>
        /// <example>
        /// This simple example shows how an entity is dealt with. 
        /// «ex.LoadFullChangeInfo(true, true);»
        /// </example>
        public virtual void LoadFullChangeInfo(bool loadUsersInfo, bool loadLastExImPackageInfo)
        {
            // Only entities that merge their history with secondary entities build a transformer;
            // all others load just their own record.
            if (this is IHasTransformerChangeInfo && (this as IHasTransformerChangeInfo).IsUsingChangeInfoCommon)
            {
                // The transformer is built only once. Later calls reuse it and only load whatever
                // users or packages are still missing.
                if (ChangeInfoTransformer == null)
                {
                    // Each record is loaded without users or packages; those are loaded once, on
                    // the transformer, below.
                    LoadChangeInfo(false, false);
                    foreach (ChangingEntity item in (this as IHasTransformerChangeInfo).SecondaryChangingEntitiesForMerging)
                        item.LoadChangeInfo(false, false);

                    List<ChangeInfoRecord> infos = (this as IHasTransformerChangeInfo).SecondaryChangingEntitiesForMerging.Select(e => e.ChangeInfo).ToList();
                    // The entity's own record goes first, ahead of the secondary ones. For two
                    // secondaries the list is [own, s1, s2].
                    infos.Insert(0, ChangeInfo);
                    ChangeInfoTransformer = new TransformerChangeInfo(infos);
                    RaisePropertyChanged(() => ChangeInfoForViewing);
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

        /// <summary>
        /// Returns the list of queries for these entities.
        /// The queries are used to create a view of the change-tracking information (see. <see cref="TransformerChangeInfo"/>).
        /// You must implement this method if you intend to use the merger change-tracking entities with partial list of mergeable entities (see. the interface <see cref="IHasTransformerChangeInfo"/>).
        /// </summary>
        /// <param name="context">
        /// The context in which to create the queries.
        /// By default, queries need to be created via current context of the entity.
        /// </param>
        protected internal virtual List<IQueryable<IC_LogRecordWithChangeInfo>> GetQueriesForEntitiesForCreatingViewTransformerChangeInfo(MainContext context)
        {
            return null;
        }

        /// <summary>
        /// Load information of change-tracking for entity that will be use for viewing.
        /// If entity has no merge with another entities, loads the change-tracking information only for entity.
        /// If entity has a merge with another entities, loads the change-tracking information for entity and merged entities. 
        /// If it is necessary, loads information about users from «Ralmevia-Crew» and «Ralmevia-Admin».
        /// If it is necessary, loads information about package that was applied for the last export and import.
        /// If object is not in the view, then is loaded all change-tracking information using method, which is described above.
        /// </summary>
        /// <param name="loadUsersInfo">
        /// Flag that determines whether it is necessary to load information about users from «Ralmevia-Crew» and «Ralmevia-Admin».
        /// </param>
        /// <param name="loadLastExImPackageInfo">
        /// Flag that determines whether it is necessary to load information about package that was applied for the last export and import.
        /// </param>
        /// <example>
        /// This simple example shows how an entity is dealt with. 
        /// «ex.LoadChangeInfoForView(true, true);»
        /// </example>
        public virtual void LoadChangeInfoForView(bool loadUsersInfo, bool loadLastExImPackageInfo)
        {
            // Falls back to loading only this entity's record when the loader does not build the
            // view transformer.
            if (!ChangeInfoLoader.LoadTransformerChangeInfoForView(this, loadUsersInfo, loadLastExImPackageInfo))
                LoadChangeInfo(loadUsersInfo, loadLastExImPackageInfo);

            RaisePropertyChanged(() => ChangeInfoForViewing);
        }

        /// <summary>
        /// Load information of change-tracking state only for entity.
        /// </summary>
        public void LoadActualState()
        {
            if (ChangeInfo != null)
                ChangeInfo.LoadActualState();
            else
                LoadChangeInfo(false, false);
        }

        internal override void AttachEntityToNewContext(ObjectContext context = null)
        {
            base.AttachEntityToNewContext(context);
            if (ChangeInfo != null)
                ChangeInfo.AttachEntityToNewContext(_context);
        }
        internal override ObjectContext DetachEntityFromContext(ObjectContext context = null)
        {
            ObjectContext temp = base.DetachEntityFromContext(context);
            if (ChangeInfo != null)
                ChangeInfo.DetachEntityFromThisContext(temp);
            return temp;
        }

        /// <summary>
        /// Determines whether the entity has ever been exported.
        /// Entity can be imported only in a «Ralmevia-Ship» programm. 
        /// In a «Ralmevia-Ship» programm, entity will be return false.
        /// </summary>
        public bool WasEverExported()
        {
            // Only the Company and Admin modules export, so every other module answers false
            // without touching the database.
            if (BaseLib.AppManager.CommonInfo.Module != BaseLib.CommonProgrammInfo.TypeModule.Company &&
                BaseLib.AppManager.CommonInfo.Module != BaseLib.CommonProgrammInfo.TypeModule.Admin)
                return false;
            if (ChangeInfo == null)
                LoadChangeInfo(false, false);
            // A row owned by a single ship has its own export date. A shared row counts as
            // exported if any export ran after it was created.
            if (Specificity.IsOwnedByParticularShip)
                return HasBeenExported;
            else
                return ExportHelper.WasExportLaterThanTheDate(ChangeInfo.CreateDate.Value);
        }
        /// <summary>
        /// Determines whether the entity has ever been exported to this ship.
        /// Entity can be imported only in a «Ralmevia-Ship» programm. 
        /// In a «Ralmevia-Ship» programm, entity will be return false.
        /// </summary>
        /// <param name="ship">
        /// Ship for which an assessment is carried out.
        /// </param>
        public bool WasEverExportedToShip(Ship ship)
        {
            // Only the Company module is checked here, so Admin also answers false, unlike
            // WasEverExported.
            if (BaseLib.AppManager.CommonInfo.Module != BaseLib.CommonProgrammInfo.TypeModule.Company)
                return false;
            if (ChangeInfo == null)
                LoadChangeInfo(false, false);
            if (Specificity.IsOwnedByParticularShip)
                return HasBeenExported;
            else
                return ExportHelper.WasExportToShipLaterThanTheDate(ChangeInfo.CreateDate.Value, ship);
        }
        /// <summary>
        /// Determines whether the entity has ever been imported.
        /// Entity can only export by «Ralmevia-Company» or «Ralmevia-Admin».
        /// </summary>
        public bool WasEverImported()
        {
            if (BaseLib.AppManager.CommonInfo.Module != BaseLib.CommonProgrammInfo.TypeModule.Company &&
                BaseLib.AppManager.CommonInfo.Module != BaseLib.CommonProgrammInfo.TypeModule.Admin)
                return false;
            if (ChangeInfo == null)
                LoadChangeInfo(false, false);
            return HasBeenImported;
        }

        internal virtual void CheckForAcceptInTransact(MainContext context = null)
        {
            if (context == null)
                context = _context;
            // The change record must be tracked by the same context that saves it, or its state
            // change would not be written in this save.
            if (ChangeInfo != null && !ChangeInfo.TryFindEntityInContext(context))
                ChangeInfo.AttachEntityToNewContext(context);
            if (ChangeInfo != null)
            {
                // Accepting always resets the state to Normal before the change record is updated.
                ChangeInfo.State = EntityState.Normal;
                ChangingEntityManager.UpdateChangeInfo(this, true);
            }
        }
        internal virtual void AcceptInTransact(ref List<UsedContext> listUsedContext, MainContext context = null)
        {
            if (context == null)
                context = _context;
            CheckForAcceptInTransact(context);
            // Changes are detected before the save so that edits made to entities are picked up.
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);

            // The context is recorded so the caller can accept its changes after commit and
            // dispose it afterwards.
            listUsedContext.Add(new UsedContext(context, true));
        }
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            // A new entity gets its change record first; its id is copied into IdChangeInfo before
            // the entity row itself is added.
            if (ChangeInfo == null)
                ChangingEntityManager.SetChangeInfoForNewEntity(this);
            if (ChangeInfo != null)
            {
                ChangeInfo.AddInTransact(ref listUsedContext);
                IdChangeInfo = ChangeInfo.Id;
            }
            base.AddInTransact(ref listUsedContext);
        }
        internal override void CheckForDelete(MainContext context = null)
        {
            base.CheckForDelete(context);
            if (context == null)
                context = _currentContext;
            // A placeholder change record lets deletion go ahead even when none was loaded.
            if(ChangeInfo == null)
                ChangingEntityManager.SetChangeInfoImitatorToEntity(this, context);
            if (ChangeInfo != null)
            {
                ChangeInfo.CheckForDelete(context);
            }
        }

        internal virtual void CheckForDelete_AddRemoveCommandForAllShips(ref List<UsedContext> listUsedContext)
        {
            // This runs with the default context, so the entity's current context is the one
            // checked.
            CheckForDelete();
            RemoveCommandManager.AddRemovingCommandForEachShipThatRequiredInTransact(this, ref listUsedContext);
        }

        /// <summary>
        /// Сохраняет изменения в бд. 
        /// </summary>
        public void Accept()
        {
            // AcceptAllChanges runs only after scope.Complete. If the transaction fails, the
            // contexts keep their pending changes, and they are disposed in every case.
            using (var scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    AcceptInTransact(ref listUsedContext, _context);
                    scope.Complete();

                    foreach (UsedContext item in listUsedContext)
                        item.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Sets a placeholder change record when none is loaded, so that Save and SaveComplex
        /// always update change tracking before writing.
        /// </summary>
        protected internal virtual void UpdateChangeInfo()
        {
            if (ChangeInfo == null)
                ChangingEntityManager.SetChangeInfoImitatorToEntity(this, null);
            if (ChangeInfo != null)
                ChangingEntityManager.UpdateChangeInfo(this, true);
        }

        /// <summary>
        /// Saves the changes, bind with the entity and (if exists) its change-tracking entities, in the database.
        /// </summary>
        public override bool Save()
        {
            UpdateChangeInfo();
            return base.Save();
        }

        /// <summary>
        /// Saves the entity and related entities in the same context the changes to the database.
        /// </summary>
        public override bool SaveComplex()
        {
            UpdateChangeInfo();
            return base.SaveComplex();
        }

        /// <summary>
        /// Deletes an entity and creates a command on local row deleting in tables on ship if this need to export.
        /// </summary>
        /// <param name="idShip">Ship, for which we will export the changes.</param>
        public virtual void DeleteAndCreateRemoveCommandForShip(int? idShip)
        {
            // The entity is attached to a fresh context before the transaction begins, so the
            // remove command and the delete share one unit of work.
            AttachEntityToNewContext();
            using (var scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // The remove command is queued before the delete, while the entity's data is
                    // still available. Both succeed or roll back together.
                    RemoveCommandManager.AddRemovingCommandIfRequiredInTransact(this, false, idShip, ref listUsedContext);
                    DeleteInTransact(ref listUsedContext);
                    scope.Complete();

                    foreach (UsedContext item in listUsedContext)
                        item.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Deletes an entity and creates a command on local row deleting in tables for all ships that need to export.
        /// </summary>
        public virtual void DeleteAndCreateRemoveCommandsForAllShips()
        {
            AttachEntityToNewContext();
            using (var scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Queues one remove command for each ship that needs one, then deletes the row
                    // in the same transaction.
                    RemoveCommandManager.AddRemovingCommandForEachShipThatRequiredInTransact(this, ref listUsedContext);
                    DeleteInTransact(ref listUsedContext);
                    scope.Complete();

                    foreach (UsedContext item in listUsedContext)
                        item.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Deletes an entity and creates a command on local row deleting in tables on company if this need to export.
        /// </summary>
        public virtual void DeleteAndCreateRemoveCommandForCompany()
        {
            // A null ship id stands for the company side instead of a ship.
            DeleteAndCreateRemoveCommandForShip(null);
        }
		  
		public void AddByImportInTransact(ref List<UsedContext> listUsedContext)
		  {
			  AddInTransact(ref listUsedContext);
		  }

		  public bool SaveByImportInTransact(ref List<UsedContext> listUsedContext)
		  {
			  return SaveInTransact(ref listUsedContext);
		  }

        /// <summary>
        /// Carrying out an imported remove command is just a plain delete inside the caller's
        /// transaction.
        /// </summary>
        public virtual void RemoveCommandExecuteInTransact(ref List<UsedContext> listUsedContext)
        {
            DeleteInTransact(ref listUsedContext);
        }
    }
    
    /// <summary>
    /// Specifies the specific typed log record of an entity.
    /// Is intended for internal use only.
    /// </summary>
    /// <typeparam name="IC_Entity">
    /// The type of corresponded log record entity.
    /// </typeparam>
    public abstract class ChangingEntityLogRecord<IC_Entity> : ChangingEntity, IChangingLogRecord<IC_Entity>
        where IC_Entity : EntityObject, IC_LogRecordWithChangeInfo
    {
        private ChangeInfoRecord _ChangeInfo;

        #region Class interface
        /// <summary>
        /// Gets or sets the underlying entity object. This interface is intended for internal use only.
        /// </summary>
        protected internal IC_Entity _entity
        {
            get { return (IC_Entity)_entityObj; }
            set { _entityObj = value; }
        }

        public override int Id
        {
            get { return _entity.Id; }
            set
            {
                _entity.Id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public override int IdChangeInfo
        {
            get { return _entity.IdChangeInfo; }
            set
            {
                _entity.IdChangeInfo = value;
                RaisePropertyChanged(() => IdChangeInfo);
            }
        }

        public override ChangeInfoRecord ChangeInfo
        {
            get
            {
                // The record is built only when the navigation has already been loaded. Otherwise
                // this returns null, and callers use LoadChangeInfo to fill it.
                if (_ChangeInfo == null && IdChangeInfo != 0 && _entity.C_ChangeInfoReference.IsLoaded)
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }
            set
            {
                _ChangeInfo = value;
                RaisePropertyChanged(() => ChangeInfo);
            }
        }

        /// <summary>
        /// Not implemented, 
        /// it has been implemented only to maintain the possibility of internal work of big amount information.
        /// </summary>
        public override int? IDOuter
        {
            // Log records have no outer id; any access throws.
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
        #endregion

        #region Constructors
        /// <param name="EntitySetName">
        /// Name of the entity object, to which the link is created.
        /// </param>
        protected ChangingEntityLogRecord(string EntitySetName)
            : base(EntitySetName)
        {
            // IC_Entity must have a public parameterless constructor, or GetConstructor returns
            // null and this line throws.
            _entity = (typeof(IC_Entity)).GetConstructor(Type.EmptyTypes).Invoke(new object[] { }) as IC_Entity;
        }

        /// <param name="EntitySetName">
        /// Name of the entity object, to which the link is created.
        /// </param>
        /// <param name="id">
        /// Unique identificator of entity object.
        /// </param>
        protected ChangingEntityLogRecord(string EntitySetName, int id)
            : base(EntitySetName, id)
        {

        }

        /// <param name="EntitySetName">
        /// Name of the entity object, to which the link is created.
        /// </param>
        /// <param name="entity">
        /// An instance of the linked entity object.
        /// </param>
        protected ChangingEntityLogRecord(string EntitySetName, IC_Entity entity)
            : base(EntitySetName, entity)
        {

        }

        /// <param name="EntitySetName">
        /// Name of the entity object, to which the link is created.
        /// </param>
        /// <param name="entity">
        /// An instance of the linked entity object.
        /// </param>
        /// <param name="context">
        /// The context in which to contain the entity.
        /// </param>
        protected ChangingEntityLogRecord(string EntitySetName, IC_Entity entity, MainContext context)
            : base(EntitySetName, entity, context)
        {

        }
        #endregion
    }

    /// <summary>
    /// Specifies the specific typed mash a change-tracking entity, corresponding to suitable entity object of a database.
    /// </summary>
    /// <typeparam name="IC_Entity">
    /// The type of corresponded entity.
    /// </typeparam>
    public abstract class ChangingEntity<IC_Entity> : ChangingEntity, IChangingEntity<IC_Entity>
        where IC_Entity : EntityObject, IC_EntityWithChangeInfo
    {
        private ChangeInfoRecord _ChangeInfo;

        #region Class interface
        /// <summary>
        /// Returns a clean change-tracking entity, corresponding to suitable entity object. Is intended for internal use only.
        /// </summary>
        internal abstract ChangingEntity<IC_Entity> GetNewChangingIC_EntityObject();

        /// <summary>
        /// Gets or sets the underlying entity object. This interface is intended for internal use only.
        /// </summary>
        protected internal IC_Entity _entity
        {
            get { return (IC_Entity)_entityObj; }
            set { _entityObj = value; }
        }

        public override int Id
        {
            get { return _entity.Id; }
            set 
            {
                _entity.Id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public override int IdChangeInfo
        {
            get { return _entity.IdChangeInfo;  }
            set
            {
                _entity.IdChangeInfo = value;
                RaisePropertyChanged(() => IdChangeInfo);
            }
        }

        public override ChangeInfoRecord ChangeInfo
        {
            get
            {
                // A zero IdChangeInfo means no change record is linked, so no lookup is attempted.
                if (_ChangeInfo == null && IdChangeInfo != 0 && _entity.C_ChangeInfoReference.IsLoaded)
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }
            set
            {
                _ChangeInfo = value;
                RaisePropertyChanged(() => ChangeInfo);
            }
        }

        public override int? IDOuter
        {
            get { return _entity.IDOuter; }
            set
            {
                _entity.IDOuter = value;
                RaisePropertyChanged(() => IDOuter);
            }
        }
        #endregion

        #region Constructors
        /// <param name="EntitySetName">
        /// Name of the entity object, to which the link is created.
        /// </param>
        protected ChangingEntity(string EntitySetName)
            : base(EntitySetName)
        {
            // Needs a public parameterless constructor on IC_Entity, or this throws a
            // NullReferenceException.
            _entity = (typeof(IC_Entity)).GetConstructor(Type.EmptyTypes).Invoke(new object[] { }) as IC_Entity;
        }

        /// <param name="EntitySetName">
        /// Name of the entity object, to which the link is created.
        /// </param>
        /// <param name="id">
        /// Unique identificator of entity object.
        /// </param>
        protected ChangingEntity(string EntitySetName, int id)
            : base(EntitySetName, id)
        {

        }

        /// <param name="EntitySetName">
        /// Name of the entity object, to which the link is created.
        /// </param>
        /// <param name="entity">
        /// An instance of the linked entity object.
        /// </param>
        protected ChangingEntity(string EntitySetName, IC_Entity entity)
            : base(EntitySetName, entity)
        {

        }

        /// <param name="EntitySetName">
        /// Name of the entity object, to which the link is created.
        /// </param>
        /// <param name="entity">
        /// An instance of the linked entity object.
        /// </param>
        /// <param name="context">
        /// The context in which to contain the entity.
        /// </param>
        protected ChangingEntity(string EntitySetName, IC_Entity entity, MainContext context)
            : base(EntitySetName, entity, context)
        {

        }
        #endregion

        #region Internal interface
        internal override ChangingEntity GetNewChangingEntityObject()
        {
            return GetNewChangingIC_EntityObject();
        }
        #endregion
    }
}

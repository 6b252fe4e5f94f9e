/*
 * Wraps three related EF entity types in DynamicaEntity subclasses: a ship cargo variant, its
 * per-tank rows and its per-group mode rows. Each wrapper maps its properties straight onto the
 * wrapped entity, and the child rows point at their variant through IdCargoVariantForShip. The
 * variant's child lists are built on first read from the entity's navigation collections.
 * DynamicaContext turns lazy loading off, so those collections hold rows only when the query
 * Included them. Adding a variant copies its Id into every child before adding it, while deleting
 * removes stored children before the variant itself.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace DBServices.Dynamica
{
    /// <summary>
    /// Row wrapper with no child collections, so it keeps the base class's add and delete behaviour
    /// unchanged.
    /// </summary>
    public class D_CargoVariantInputModeForGroup : DynamicaEntity<EDM.DYNAMICA.CargoVariantInputModeForGroup>
    {
        #region Поля и свойства
        /// <summary>
        /// GetById and GetByDefault pass this as an Include path, so it must match the
        /// CargoVariantInputModeForGroups navigation property on CargoVariantForShip. A mismatch
        /// fails only at run time.
        /// </summary>
        internal static string EntitySetName { get { return "CargoVariantInputModeForGroups"; } }
        internal static string EntityName { get { return "CargoVariantInputModeForGroup"; } }

        /// <summary>
        /// There is no separate field behind this property; the value read and written here is the
        /// wrapped entity's own Id.
        /// </summary>
        public override int Id
        {
            get
            {
                return _entity.Id;
            }
            set
            {
                _entity.Id = value;
            }
        }
        public int Mode
        {
            get { return _entity.Mode; }
            set { _entity.Mode = value; }
        }
        public int IdCargoVariantForShip
        {
            get { return _entity.IdCargoVariantForShip; }
            set { _entity.IdCargoVariantForShip = value; }
        }
        public int IdGroup
        {
            get { return _entity.IdGroup; }
            set { _entity.IdGroup = value; }
        }
        #endregion

        #region Constructors
        public D_CargoVariantInputModeForGroup()
            : base()
        { }

        public D_CargoVariantInputModeForGroup(int id)
            : base(id)
        { }

        internal D_CargoVariantInputModeForGroup(EDM.DYNAMICA.CargoVariantInputModeForGroup entity)
            : base(entity)
        { }
        #endregion

        #region Реализация абстрактных методов
        protected override void loadEntityById(int id)
        {
            // Single throws InvalidOperationException when no row has this id, so a bad id fails
            // here rather than yielding an empty wrapper.
            _entity = _context.CargoVariantInputModeForGroups.Single(item => item.Id == id);
        }

        internal override DynamicaEntity<EDM.DYNAMICA.CargoVariantInputModeForGroup> GetNewDynamicaEntityObject()
        {
            return new D_CargoVariantInputModeForGroup();
        }
        #endregion


        #region public static methods
        /// <summary>
        /// Returns an empty list, never null, when the variant has no mode rows.
        /// D_CargoVariantForShip.DeleteInTransact relies on this method to read what is actually
        /// stored.
        /// </summary>
        public static List<D_CargoVariantInputModeForGroup> GetAllByCargoVariantForShip(int idCargoVariantForShip)
        {
            List<D_CargoVariantInputModeForGroup> result = new List<D_CargoVariantInputModeForGroup>();

            using (EDM.DYNAMICA.DynamicaContext context = EDM.DYNAMICA.DynamicaContext.CreateCurrentContext())
            {
                var entities = context.CargoVariantInputModeForGroups.Where(item => item.IdCargoVariantForShip == idCargoVariantForShip);
                // Enumerating here is what runs the query. The loop has to stay inside the using
                // block, because the context is disposed when the block ends.
                foreach (var entity in entities)
                    result.Add(new D_CargoVariantInputModeForGroup(entity));
            }

            return result;
        }
        #endregion
    }

    /// <summary>
    /// Variant wrapper that cascades add and delete to the tank rows and group-mode rows that carry
    /// its Id.
    /// </summary>
    public class D_CargoVariantForShip : DynamicaEntity<EDM.DYNAMICA.CargoVariantForShip>
    {
        #region Поля и свойства
        internal static string EntitySetName { get { return "CargoVariantForShips"; } }
        internal static string EntityName { get { return "CargoVariantForShip"; } }

        public override int Id
        {
            get
            {
                return _entity.Id;
            }
            set
            {
                _entity.Id = value;
            }
        }
        public string Name
        {
            get { return _entity.Name; }
            set { _entity.Name = value; }
        }
        public bool IsIcing
        {
            get { return _entity.IsIcing; }
            set { _entity.IsIcing = value; }
        }
        public bool IsUseEquipage
        {
            get { return _entity.IsUseEquipage; }
            set { _entity.IsUseEquipage = value; }
        }
        public decimal SeawaterDensity
        {
            get { return _entity.SeawaterDensity; }
            set { _entity.SeawaterDensity = value; }
        }
        public bool IsDefaultData
        {
            get { return _entity.IsDefaultData; }
            set { _entity.IsDefaultData = value; }
        }

        /// <summary>
        /// Null means the list has not been built yet. Once built, the list is cached, so later
        /// changes to the entity's collection are not seen, and the setter replaces the list
        /// outright.
        /// </summary>
        private List<D_CargoVariantForTank> _CargoVariantForTanks;
        /// <summary>
        /// Wraps each entity in _entity.CargoVariantForTanks. Example: a variant with three stored
        /// tank rows gives three wrappers when loaded by GetById and none when loaded by
        /// GetLightById or GetAllExceptDefault, which do not Include the children.
        /// </summary>
        public List<D_CargoVariantForTank> CargoVariantForTanks
        {
            get
            {
                if (_CargoVariantForTanks == null)
                {
                    _CargoVariantForTanks = new List<D_CargoVariantForTank>();
                    foreach (var item in _entity.CargoVariantForTanks)
                        _CargoVariantForTanks.Add(new D_CargoVariantForTank(item));
                }
                return _CargoVariantForTanks;
            }
            set { _CargoVariantForTanks = value; }
        }

        private List<D_CargoVariantInputModeForGroup> _CargoVariantInputModes;
        /// <summary>
        /// Follows the same build-once rule as CargoVariantForTanks, over
        /// _entity.CargoVariantInputModeForGroups.
        /// </summary>
        public List<D_CargoVariantInputModeForGroup> CargoVariantInputModes
        {
            get
            {
                if (_CargoVariantInputModes == null)
                {
                    _CargoVariantInputModes = new List<D_CargoVariantInputModeForGroup>();
                    foreach (var item in _entity.CargoVariantInputModeForGroups)
                        _CargoVariantInputModes.Add(new D_CargoVariantInputModeForGroup(item));
                }
                return _CargoVariantInputModes;
            }
            set { _CargoVariantInputModes = value; }
        }
        #endregion

        #region Constructors
        public D_CargoVariantForShip()
            : base()
        { }

        public D_CargoVariantForShip(int id)
            : base(id)
        { }

        internal D_CargoVariantForShip(EDM.DYNAMICA.CargoVariantForShip entity)
            : base(entity)
        { }

        /// <summary>
        /// GetLightById and GetById in edit mode use this constructor to hand over the still-open
        /// query context along with the entity.
        /// </summary>
        internal D_CargoVariantForShip(EDM.DYNAMICA.CargoVariantForShip entity, EDM.DYNAMICA.DynamicaContext context)
            : base(entity, context)
        { }
        #endregion

        #region Реализация абстрактных методов
        protected override void loadEntityById(int id)
        {
            _entity = _context.CargoVariantForShips.Single(item => item.Id == id);
        }

        internal override DynamicaEntity<EDM.DYNAMICA.CargoVariantForShip> GetNewDynamicaEntityObject()
        {
            return new D_CargoVariantForShip();
        }
        #endregion

        // Методы для транзакций
        #region Методы для транзакций
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            // The parent goes first, and only then is this.Id copied into each child. Every child
            // is added into the same listUsedContext as the parent.
            base.AddInTransact(ref listUsedContext);

            // The getters build a list on first access, so a list is null here only if a caller
            // set it to null through the setter.
            if (CargoVariantForTanks != null)
            {
                foreach (var item in CargoVariantForTanks)
                {
                    item.IdCargoVariantForShip = this.Id;
                    item.AddInTransact(ref listUsedContext);
                }
            }

            if (CargoVariantInputModes != null)
            {
                foreach (var item in CargoVariantInputModes)
                {
                    item.IdCargoVariantForShip = this.Id;
                    item.AddInTransact(ref listUsedContext);
                }
            }
        }

        /// <summary>
        /// Children are read fresh from the database rather than taken from the cached lists. This
        /// means rows added only in memory are ignored, and stored rows missing from the lists are
        /// still removed. Mode rows go first, then tank rows, then the variant itself, so no child
        /// row is left referring to a deleted parent.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            var listCargoVariantInputModeForGroup = D_CargoVariantInputModeForGroup.GetAllByCargoVariantForShip(this.Id);
            foreach (var itemCargoVariantInputModeForGroup in listCargoVariantInputModeForGroup)
            {
                itemCargoVariantInputModeForGroup.DeleteWithImitatorInTransact(ref listUsedContext);
            }

            var listCargoVariantForTank = D_CargoVariantForTank.GetAllByCargoVariantForShip(this.Id);
            foreach (var itemCargoVariantForTank in listCargoVariantForTank)
            {
                itemCargoVariantForTank.DeleteWithImitatorInTransact(ref listUsedContext);
            }

            base.DeleteInTransact(ref listUsedContext);
        }
        #endregion

        #region public static methods
        /// <summary>
        /// Loads the variant row without its children and hands the open context to the wrapper
        /// instead of disposing it. Returns null when no row has this id.
        /// </summary>
        public static D_CargoVariantForShip GetLightById(int id)
        {
            EDM.DYNAMICA.DynamicaContext context = EDM.DYNAMICA.DynamicaContext.CreateCurrentContext();

            var entity = context.CargoVariantForShips.Where(item => item.Id == id).SingleOrDefault();
            D_CargoVariantForShip result = null;

            if (entity != null)
                result = new D_CargoVariantForShip(entity, context);

            return result;
        }

        /// <summary>
        /// Eager-loads both child collections, which the list getters need because lazy loading is
        /// off. With isForEdit, the context stays open and goes to the wrapper. Otherwise the
        /// wrapper gets only the entity, which still works after disposal because the children are
        /// already loaded. Returns null for a missing id in either mode.
        /// </summary>
        public static D_CargoVariantForShip GetById(int id, bool isForEdit)
        {
            EDM.DYNAMICA.DynamicaContext context = EDM.DYNAMICA.DynamicaContext.CreateCurrentContext();

            var entity = context.CargoVariantForShips.
                Include(D_CargoVariantForTank.EntitySetName).
                Include(D_CargoVariantInputModeForGroup.EntitySetName).Where(item => item.Id == id).SingleOrDefault();
            D_CargoVariantForShip result = null;

            if (entity != null)
            {
                if (isForEdit)
                    result = new D_CargoVariantForShip(entity, context);
                else
                    result = new D_CargoVariantForShip(entity);
            }

            // Only the read-only path closes the context here; in edit mode the context belongs to
            // the wrapper.
            if (!isForEdit)
                context.Dispose();

            return result;
        }

        /// <summary>
        /// Returns the row flagged IsDefaultData, with its children. If several rows carry the
        /// flag, FirstOrDefault returns one of them with no ordering applied. Returns null when no
        /// row is flagged. Returning from inside the using still disposes the context.
        /// </summary>
        public static D_CargoVariantForShip GetByDefault()
        {
            EDM.DYNAMICA.CargoVariantForShip entity;

            using (EDM.DYNAMICA.DynamicaContext context = EDM.DYNAMICA.DynamicaContext.CreateCurrentContext())
            {
                entity = context.CargoVariantForShips.
                    Include(D_CargoVariantForTank.EntitySetName).
                    Include(D_CargoVariantInputModeForGroup.EntitySetName).Where(item => item.IsDefaultData == true).FirstOrDefault();

                if (entity != null)
                {
                    return new D_CargoVariantForShip(entity);
                }
            }

            return null;
        }

        /// <summary>
        /// Wraps every variant not flagged as default, without its child rows. An empty table gives
        /// an empty list.
        /// </summary>
        public static List<D_CargoVariantForShip> GetAllExceptDefault()
        {
            List<D_CargoVariantForShip> result = new List<D_CargoVariantForShip>();

            using (EDM.DYNAMICA.DynamicaContext context = EDM.DYNAMICA.DynamicaContext.CreateCurrentContext())
            {
                var entities = context.CargoVariantForShips.Where(item => item.IsDefaultData == false);
                if (entities != null)
                {
                    foreach (var entity in entities)
                    {
                        result.Add(new D_CargoVariantForShip(entity));
                    }
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Deletes all non-default variants and their children in one TransactionScope. Each
        /// deletion records the contexts it used in listUsedContext, and Complete runs only after
        /// every deletion succeeds. If any deletion throws, Complete is skipped and disposing the
        /// scope rolls the whole batch back. Example: with three non-default variants and one
        /// default, the three and their tank and mode rows are deleted while the default survives.
        /// </summary>
        public static void DeleteAllCargoVariantsExceptDefault()
        {
            List<D_CargoVariantForShip> cargoVariantsToDelete = GetAllExceptDefault();
            // When there is nothing to delete, no transaction is opened.
            if (cargoVariantsToDelete == null || cargoVariantsToDelete.Count == 0)
                return;

            using (System.Transactions.TransactionScope ts = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();

                try
                {
                    foreach (var itemCargoVariantsToDelete in cargoVariantsToDelete)
                        itemCargoVariantsToDelete.DeleteWithImitatorInTransact(ref listUsedContext);

                    ts.Complete();

                    // Each context accepts its changes only after Complete, so tracked state is
                    // marked saved only once the scope is set to commit.
                    foreach (UsedContext itemUsedContext in listUsedContext)
                        ((IObjectContextAdapter)itemUsedContext.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    // Runs whether or not a deletion threw, so every context gathered so far is
                    // released.
                    foreach (UsedContext itemUsedContext in listUsedContext)
                        itemUsedContext.DisposeContextOnRequest();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Row wrapper with no child collections, so it keeps the base class's add and delete behaviour
    /// unchanged.
    /// </summary>
    public class D_CargoVariantForTank : DynamicaEntity<EDM.DYNAMICA.CargoVariantForTank>
    {
        #region Поля и свойства
        /// <summary>
        /// This is passed as an Include path, so it must equal the CargoVariantForTanks navigation
        /// property name on CargoVariantForShip.
        /// </summary>
        internal static string EntitySetName { get { return "CargoVariantForTanks"; } }
        internal static string EntityName { get { return "CargoVariantForTank"; } }

        public override int Id
        {
            get
            {
                return _entity.Id;
            }
            set
            {
                _entity.Id = value;
            }
        }
        public decimal? Level
        {
            get { return _entity.Level; }
            set { _entity.Level = value; }
        }
        public decimal? Density
        {
            get { return _entity.Density; }
            set { _entity.Density = value; }
        }
        public decimal? Weight
        {
            get { return _entity.Weight; }
            set { _entity.Weight = value; }
        }
        public decimal? Volume
        {
            get { return _entity.Volume; }
            set { _entity.Volume = value; }
        }
        public decimal? X
        {
            get { return _entity.X; }
            set { _entity.X = value; }
        }
        public decimal? Y
        {
            get { return _entity.Y; }
            set { _entity.Y = value; }
        }
        public decimal? Z
        {
            get { return _entity.Z; }
            set { _entity.Z = value; }
        }
        public decimal? IX
        {
            get { return _entity.IX; }
            set { _entity.IX = value; }
        }
        /// <summary>
        /// D_CargoVariantForShip.AddInTransact overwrites this with the parent's Id, so any value
        /// set here before adding through the parent is replaced.
        /// </summary>
        public int IdCargoVariantForShip
        {
            get { return _entity.IdCargoVariantForShip; }
            set { _entity.IdCargoVariantForShip = value; }
        }
        public int IdTank
        {
            get { return _entity.IdTank; }
            set { _entity.IdTank = value; }
        }
        #endregion

        #region Constructors
        public D_CargoVariantForTank()
            : base()
        { }

        public D_CargoVariantForTank(int id)
            : base(id)
        { }

        internal D_CargoVariantForTank(EDM.DYNAMICA.CargoVariantForTank entity)
            : base(entity)
        { }
        #endregion

        #region Реализация абстрактных методов
        protected override void loadEntityById(int id)
        {
            // Single throws when no row has this id.
            _entity = _context.CargoVariantForTanks.Single(item => item.Id == id);
        }

        internal override DynamicaEntity<EDM.DYNAMICA.CargoVariantForTank> GetNewDynamicaEntityObject()
        {
            return new D_CargoVariantForTank();
        }
        #endregion


        #region public static methods
        /// <summary>
        /// Returns an empty list, never null, when the variant has no tank rows. The query runs
        /// before the context is disposed.
        /// </summary>
        public static List<D_CargoVariantForTank> GetAllByCargoVariantForShip(int idCargoVariantForShip)
        {
            List<D_CargoVariantForTank> result = new List<D_CargoVariantForTank>();

            using (EDM.DYNAMICA.DynamicaContext context = EDM.DYNAMICA.DynamicaContext.CreateCurrentContext())
            {
                var entities = context.CargoVariantForTanks.Where(item => item.IdCargoVariantForShip == idCargoVariantForShip);
                foreach (var entity in entities)
                    result.Add(new D_CargoVariantForTank(entity));
            }

            return result;
        }
        #endregion
    }
}

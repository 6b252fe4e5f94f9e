/*
 * Entity Framework DbContext for the DYNAMICA model, mapped from metadata rather than built by
 * Code First. Both constructors turn lazy loading off, so related rows load only through Include.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DBServices.EDM.DYNAMICA
{
    public partial class DynamicaContext : DbContext
    {
        /// <summary>
        /// Read anew on every access from Module.Settings for EDMType.DynamicaEDM, so each new
        /// context uses whatever connection the settings hold at that moment.
        /// </summary>
        private static string _connect
        {
            get
            {
                return Module.Settings.GetConnectionEDM(EDMType.DynamicaEDM);
            }
        }

        public DynamicaContext(string connectionStr)
            : base(connectionStr)
        {
            this.Configuration.LazyLoadingEnabled = false;
        }

        /// <summary>
        /// Creates a new context on every call, and the caller decides when to dispose it.
        /// </summary>
        internal static DynamicaContext CreateCurrentContext()
        {
            return new DynamicaContext(_connect);
        }

        /// <summary>
        /// Uses the connection string named DynamicaContext from the application configuration.
        /// </summary>
        public DynamicaContext()
            : base("name=DynamicaContext")
        {
            this.Configuration.LazyLoadingEnabled = false;
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing UnintentionalCodeFirstException stops Entity Framework from building the
            // model by Code First conventions, so the context works only with a connection string
            // that carries mapping metadata.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<DataCalibratedTable> DataCalibratedTables { get; set; }
        public virtual DbSet<Group> Groups { get; set; }
        public virtual DbSet<NameCalibratedTable> NameCalibratedTables { get; set; }
        public virtual DbSet<ShipData> ShipDatas { get; set; }
        public virtual DbSet<HydrostaticCurvesTable> HydrostaticCurvesTables { get; set; }
        public virtual DbSet<ConstantCargo> ConstantCargoes { get; set; }
        public virtual DbSet<PantocransTable> PantocransTables { get; set; }
        public virtual DbSet<CargoVariantForShip> CargoVariantForShips { get; set; }
        public virtual DbSet<CargoVariantForTank> CargoVariantForTanks { get; set; }
        public virtual DbSet<CargoVariantInputModeForGroup> CargoVariantInputModeForGroups { get; set; }
        public virtual DbSet<CriterionsTable> CriterionsTables { get; set; }
        public virtual DbSet<CriterionsName> CriterionsNames { get; set; }
        public virtual DbSet<ShipScheme> ShipSchemes { get; set; }
    }
}

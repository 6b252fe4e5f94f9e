/*
 * Wraps one EDM.mrv_VoyagePeriod row so its columns can be read and edited as properties that
 * raise change notifications. It also builds port wrappers from the row's navigation properties
 * only when they are first read, and can hold the period's fuel-type rows in FuelTypes. Each
 * static query opens its own MainContext inside a using block, materializes the rows with ToList,
 * and wraps each one before the context is disposed; some queries also fill FuelTypes from the
 * same query. Deletion runs inside a transaction that shares a list of contexts, and removes the
 * period's fuel-type rows before the period itself. LoadFuelTypes either reuses the period's
 * current context for editing or opens a temporary one and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using System.Data.Entity;
using DBServices.Services;

namespace DBServices.MRV
{
    /// <summary>
    /// _entity, _context, _currentContext, Id and RaisePropertyChanged are not declared in this
    /// class, so they are inherited from ChangingEntity.
    /// </summary>
    public class MRV_VoyagePeriod : ChangingEntity<EDM.mrv_VoyagePeriod>
    {
        #region Static

        /// <summary>
        /// Holds the same name as the mrv_VoyagePeriods set that the queries below read from
        /// MainContext; it is internal, so other classes in the assembly can use it.
        /// </summary>
        internal static string EntitySetName
        {
            get
            {
                return "mrv_VoyagePeriods";
            }
        }

        internal static string EntityName
        {
            get
            {
                return "mrv_VoyagePeriod";
            }
        }

        #endregion Static

        #region Variables

        /// <summary>
        /// Cached wrappers built by the PortEnd and PortStart getters; once one is non-null it is
        /// returned as is, even if IdPortEnd or IdPortStart changes later.
        /// </summary>
        private MRV_Port _PortEnd;
        private MRV_Port _PortStart;

        #endregion Variables

        #region Properties

        /// <summary>
        /// Like every column property below, the setter writes straight into _entity with no
        /// validation and then raises PropertyChanged, so bound views see the change before
        /// anything is saved.
        /// </summary>
        public int IdVoyage
        {
            get { return _entity.IdVoyage; }
            set
            {
                _entity.IdVoyage = value;
                RaisePropertyChanged(() => IdVoyage);
            }
        }
        /// <summary>
        /// The column is stored as an int and cast to the enum; an int that matches no member still
        /// comes back as that numeric enum value, with no exception.
        /// </summary>
        public MRV_PeriodType PeriodType
        {
            get { return (MRV_PeriodType)_entity.PeriodType; }
            set
            {
                _entity.PeriodType = (int)value; 
                RaisePropertyChanged(() => PeriodType);
            }
        }        
        public bool IsMRV
        {
            get { return _entity.IsMRV; }
            set
            {
                _entity.IsMRV = value;
                RaisePropertyChanged(() => IsMRV);
            }
        }        
        /// <summary>
        /// Nullable; while it is null, the PortStart getter never builds a wrapper.
        /// </summary>
        public int? IdPortStart
        {
            get { return _entity.IdPortStart; }
            set
            {
                _entity.IdPortStart = value;
                RaisePropertyChanged(() => IdPortStart);
            }
        }
        public string PortStartOther
        {
            get { return _entity.PortStartOther; }
            set
            {
                _entity.PortStartOther = value; 
                RaisePropertyChanged(() => PortStartOther);
            }
        }
        public bool? IsPortStartOtherEC
        {
            get { return _entity.IsPortStartOtherEC; }
            set
            {
                _entity.IsPortStartOtherEC = value; 
                RaisePropertyChanged(() => IsPortStartOtherEC);
            }
        }
        public int? IdPortEnd
        {
            get { return _entity.IdPortEnd; }
            set
            {
                _entity.IdPortEnd = value;
                RaisePropertyChanged(() => IdPortEnd);
            }
        }
        public string PortEndOther
        {
            get { return _entity.PortEndOther; }
            set
            {
                _entity.PortEndOther = value; 
                RaisePropertyChanged(() => PortEndOther);
            }
        }
        public bool? IsPortEndOtherEC
        {
            get { return _entity.IsPortEndOtherEC; }
            set
            {
                _entity.IsPortEndOtherEC = value; 
                RaisePropertyChanged(() => IsPortEndOtherEC);
            }
        }
        public DateTime DateTimeStart
        {
            get { return _entity.DateTimeStart; }
            set
            {
                _entity.DateTimeStart = value; 
                RaisePropertyChanged(() => DateTimeStart);
            }
        }
        /// <summary>
        /// Nullable; GetAllForShipByPeriod tests the end date only when it has a value.
        /// </summary>
        public DateTime? DateTimeEnd
        {
            get { return _entity.DateTimeEnd; }
            set
            {
                _entity.DateTimeEnd = value;
                RaisePropertyChanged(() => DateTimeEnd);
            }
        }
        public string Description_Company
        {
            get { return _entity.Description_Company; }
            set
            {
                _entity.Description_Company = value;
                RaisePropertyChanged(() => Description_Company);
            }
        }

        public string Description_Ship
        {
            get { return _entity.Description_Ship; }
            set
            {
                _entity.Description_Ship = value;
                RaisePropertyChanged(() => Description_Ship);
            }
        }
        public decimal? Distance
        {
            get { return _entity.Distance; }
            set
            {
                _entity.Distance = value;
                RaisePropertyChanged(() => Distance);
            }
        }
        public decimal? AmountOfCargo
        {
            get { return _entity.AmountOfCargo; }
            set
            {
                _entity.AmountOfCargo = value;
                RaisePropertyChanged(() => AmountOfCargo);
            }
        }
        public int? DurationInHours
        {
            get { return _entity.DurationInHours; }
            set
            {
                _entity.DurationInHours = value;
                RaisePropertyChanged(() => DurationInHours);
            }
        }
        public decimal? HeatFuel
        {
            get { return _entity.HeatFuel; }
            set
            {
                _entity.HeatFuel = value;
                RaisePropertyChanged(() => HeatFuel);
            }
        }
        public decimal? DynamicFuel
        {
            get { return _entity.DynamicFuel; }
            set
            {
                _entity.DynamicFuel = value;
                RaisePropertyChanged(() => DynamicFuel);
            }
        }
        public decimal? CargoVolume
        {
            get { return _entity.CargoVolume; }
            set
            {
                _entity.CargoVolume = value;
                RaisePropertyChanged(() => CargoVolume);
            }
        }


        #endregion Properties

        #region ChangingEntityBase Properties

        /// <summary>
        /// Tells the base class which variant of entity this wrapper handles.
        /// </summary>
        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.mrv_VoyagePeriod; }
        }

        #endregion ChangingEntityBase Properties

        #region Properties on my Classes
            
        public MRV_Port PortEnd
        {
            get
            {
                // The wrapper is built only when no cached wrapper exists, the id is set and the
                // navigation entity is non-null; if the navigation is null, this returns null and
                // the next read tries again. The assignment goes through the setter, so the first
                // successful read also raises PropertyChanged.
                if (_PortEnd == null && IdPortEnd != null && _entity.mrv_PortEnd != null)
                    PortEnd = new MRV_Port(_entity.mrv_PortEnd);
                return _PortEnd;
            }
            set
            {
                _PortEnd = value;
                RaisePropertyChanged(() => PortEnd);
            }
        }

        public MRV_Port PortStart
        {
            get
            {
                // Same lazy build as PortEnd, using the start id and the start navigation
                // property.
                if (_PortStart == null && IdPortStart != null && _entity.mrv_PortStart != null)
                    PortStart = new MRV_Port(_entity.mrv_PortStart);
                return _PortStart;
            }
            set
            {
                _PortStart = value;
                RaisePropertyChanged(() => PortStart);
            }
        }

        /// <summary>
        /// Stays null until LoadFuelTypes, GetMRVPeriods, GetMRVPeriodsForVoyage or
        /// GetAllForShipByPeriod fills it; GetPeriodsForVoyage leaves it unset.
        /// </summary>
        public List<MRV_FuelTypeVoyagePeriod> FuelTypes { get; set; }

        #endregion Properties on my Classes

        #region Properties of ChangingGenericEntity

        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                // A new specificity object is created on every read, built from Manager.Both,
                // ExportImportType.TwoWay and true.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Both,
                    ChangingEntitySpecificity.ExportImportType.TwoWay, true);
            }
        }

        #endregion Properties of ChangingGenericEntity

        #region constructors

        /// <summary>
        /// Creates an empty wrapper; GetNewChangingIC_EntityObject returns one of these to the base
        /// class.
        /// </summary>
        public MRV_VoyagePeriod()
            : base()
        {
        }

        /// <summary>
        /// constructor as MRV_VoyagePeriod, loading from database
        /// </summary>
        /// <param name="id"></param>
        public MRV_VoyagePeriod(int id)
            : base (id)
        {
        }

        /// <summary>
        /// constructor MRV_VoyagePeriod loading from database with only the minimum variable filled out
        /// </summary>
        /// <param name="entity">The entity for the class</param>
        internal MRV_VoyagePeriod(EDM.mrv_VoyagePeriod entity)
            : base (entity)
        {

        }

        /// <summary>
        /// constructor MRV_VoyagePeriod loading from database with only the minimum variable filled out
        /// </summary>
        /// <param name="entity">The entity for the class</param>
        /// <param name="context">Context used by the entity</param>
        internal MRV_VoyagePeriod(EDM.mrv_VoyagePeriod entity, EDM.MainContext context)
            : base (entity, context)
        {

        }
        #endregion constructors

        #region functions and procedures

        /// <summary>
        /// Function to load one record from the database
        /// </summary>
        /// <param name="id">Index of the requested record</param>
        protected override void loadEntityById(int id)
        {
            // Single throws InvalidOperationException when no row, or more than one row, has this
            // id, so an unknown id fails loudly instead of leaving _entity null.
            _entity = _context.mrv_VoyagePeriods.Single(item => item.Id == id);
        }

        /// <summary>
        /// Factory the base class calls when it needs a blank instance of this concrete type.
        /// </summary>
        internal override ChangingEntity<EDM.mrv_VoyagePeriod> GetNewChangingIC_EntityObject()
        {
            return new MRV_VoyagePeriod();
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // The child fuel-type rows are deleted first, through the same listUsedContext, so
            // they are handled inside the same transaction before base.DeleteInTransact removes
            // the period.
            var listFuelTypes = MRV_FuelTypeVoyagePeriod.GetFuelTypesForPeriod(Id);
            foreach (var fuelTypeCons in listFuelTypes)
            {
                fuelTypeCons.DeleteWithImitatorInTransact(ref listUsedContext);
            }

            base.DeleteInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Returns every period of the voyage whether or not IsMRV is set, and leaves FuelTypes
        /// null; when nothing matches, the result is an empty list.
        /// </summary>
        public static List<MRV_VoyagePeriod> GetPeriodsForVoyage(int idVoyage)
        {
            List<MRV_VoyagePeriod> listMRV_VoyagePeriod = new List<MRV_VoyagePeriod>();

            List<EDM.mrv_VoyagePeriod> listEF_VoyagePeriod = new List<EDM.mrv_VoyagePeriod>();
            using (EDM.MainContext ctx = EDM.MainContext.CreateCurrentContext())
            {
                // ToList runs the query while ctx is still open, so the wrapped entities are
                // already loaded when the using block disposes the context.
                listEF_VoyagePeriod = ctx.mrv_VoyagePeriods.Where(i => i.IdVoyage == idVoyage).ToList();
                foreach (EDM.mrv_VoyagePeriod period in listEF_VoyagePeriod)
                    listMRV_VoyagePeriod.Add(new MRV_VoyagePeriod(period));
                
            }

            return listMRV_VoyagePeriod;
        }

        /// <summary>
        /// Load the fuel types of the period into FuelTypes
        /// </summary>
        /// <param name="useForEditInCurrentContext">Load the fuel types in the current context of the period</param>
        /// <returns>True if the fuel types were loaded</returns>
        public bool LoadFuelTypes(bool useForEditInCurrentContext)
        {
            // A period with no positive Id is not queried; the method returns false and FuelTypes
            // keeps its old value.
            if (Id <= 0)
                return false;

            // Edit mode needs a context that already exists on the period; without one the method
            // returns false instead of creating a context.
            if (useForEditInCurrentContext && _currentContext == null)
                return false;

            List<MRV_FuelTypeVoyagePeriod> listMRV_FuelTypeVoyagePeriod = new List<MRV_FuelTypeVoyagePeriod>();
            // In edit mode the period's own context is reused, so the fuel-type rows are tracked
            // alongside the period; otherwise a temporary context is opened.
            EDM.MainContext ctxToUse = useForEditInCurrentContext ? _currentContext : EDM.MainContext.CreateCurrentContext();
            List<EDM.mrv_FuelType_VoyagePeriod> listEF_FuelType = ctxToUse.mrv_FuelType_VoyagePeriods.Where(f => f.IdVoyagePeriod == Id).ToList();
            foreach (var FuelType in listEF_FuelType)
            {
                // Only in edit mode is the context passed to the wrapper, which keeps the
                // fuel-type rows attached to ctxToUse for later changes.
                var y = useForEditInCurrentContext ? new MRV_FuelTypeVoyagePeriod(FuelType, ctxToUse) : new MRV_FuelTypeVoyagePeriod(FuelType);
                listMRV_FuelTypeVoyagePeriod.Add(y);
            }
            FuelTypes = listMRV_FuelTypeVoyagePeriod;
            // Only the temporary context is disposed here; the current context still belongs to
            // the period and stays open.
            if (!useForEditInCurrentContext)
                ctxToUse.Dispose();
            
            return true;
        }

        /// <summary>
        /// Filters on DateTimeStart only. Because dateTo is moved forward one day, a dateTo at
        /// midnight of day D gives an exclusive bound of midnight on D+1, so a period starting at
        /// 18:00 on D is kept. If dateTo carries a time such as 12:00, the bound becomes 12:00 on
        /// the next day.
        /// </summary>
        public static List<MRV_VoyagePeriod> GetMRVPeriods(DateTime dateFrom, DateTime dateTo, int? idShip)
        {
            // modify the dateTo to include records in the day requested
            var dateToModify = dateTo.AddDays(1);

            // intialization
            List<MRV_VoyagePeriod> listMRV = new List<MRV_VoyagePeriod>();

            // Selecting all records
            using (EDM.MainContext ctx = EDM.MainContext.CreateCurrentContext())
            {
                var query = ctx.mrv_VoyagePeriods.Where(i => i.DateTimeStart >= dateFrom && i.DateTimeStart < dateToModify)
                                                 .Where(i => i.IsMRV == true);
                // When idShip is null, periods from all ships are returned; otherwise the filter
                // follows the voyage navigation to its IdShip.
                if (idShip != null)
                    query = query.Where(i => i.mrv_Voyage.IdShip == idShip);

                // The ports, fuel-type rows and their fuel types are selected alongside each
                // period in one query and materialized by ToList before the context closes.
                var x = (from i in query
                             select new
                             {
                                 // Period for a VoyageD
                                 p = i,
                                 portStart = i.mrv_PortStart,
                                 portEnd = i.mrv_PortEnd,
                                 // fuel Consumtion for the period and a second select for the type of fuel consumtion
                                 fuelConsumption = i.mrv_FuelType_VoyagePeriods
                                 // Selecting the information needed
                                                 .Select(f => new _periodFuelTypeConsumtion
                                                 {
                                                     fuelTypeConsumption = f,
                                                     type = f.mrv_FuelType
                                                 })
                             }).ToList();

                // going through all the records to convert into the new class
                // including the fuelTypes 
                foreach (var i in x)
                {
                    MRV_VoyagePeriod y = new MRV_VoyagePeriod(i.p);
                    // FuelTypes is always set to a list here, which is empty when the period has
                    // no fuel-type rows, unlike GetPeriodsForVoyage.
                    y.FuelTypes = new List<MRV_FuelTypeVoyagePeriod>();
                    foreach (var f in i.fuelConsumption)
                        y.FuelTypes.Add(new MRV_FuelTypeVoyagePeriod(f.fuelTypeConsumption));

                    listMRV.Add(y);
                }

            }

            return listMRV;
        }

        /// <summary>
        /// Collect all the MRV_VoyagePeriods marked as MRV for a voyage
        /// </summary>
        /// <param name="idVoyage">Id of the voyage</param>
        /// <returns>The list of MRV_VoyagePeriods with their fuel types</returns>
        public static List<MRV_VoyagePeriod> GetMRVPeriodsForVoyage(int idVoyage)
        {
            // intialization
            List<MRV_VoyagePeriod> listMRV = new List<MRV_VoyagePeriod>();

            // Selecting all records
            using (EDM.MainContext ctx = EDM.MainContext.CreateCurrentContext())
            {
                // Same projection and wrapping as GetMRVPeriods, but filtered by voyage instead of
                // by date range and ship, and still limited to rows where IsMRV is true.
                var query = ctx.mrv_VoyagePeriods.Where(i => i.IdVoyage == idVoyage)
                                                 .Where(i => i.IsMRV == true);

                var x = (from i in query
                         select new
                         {
                             // Period for a VoyageD
                             p = i,
                             portStart = i.mrv_PortStart,
                             portEnd = i.mrv_PortEnd,
                             // fuel Consumtion for the period and a second select for the type of fuel consumtion
                             fuelConsumption = i.mrv_FuelType_VoyagePeriods
                             // Selecting the information needed
                                             .Select(f => new _periodFuelTypeConsumtion
                                             {
                                                 fuelTypeConsumption = f,
                                                 type = f.mrv_FuelType
                                             })
                         }).ToList();

                // going through all the records to convert into the new class
                // including the fuelTypes 
                foreach (var i in x)
                {
                    MRV_VoyagePeriod y = new MRV_VoyagePeriod(i.p);
                    y.FuelTypes = new List<MRV_FuelTypeVoyagePeriod>();
                    foreach (var f in i.fuelConsumption)
                        y.FuelTypes.Add(new MRV_FuelTypeVoyagePeriod(f.fuelTypeConsumption));

                    listMRV.Add(y);
                }

            }

            return listMRV;
        }

        /// <summary>
        /// Unlike GetMRVPeriods, this does not filter on IsMRV. It keeps a period when either its
        /// start or its end falls in the window, and only when it has at least one fuel-type row.
        /// </summary>
        public static List<MRV_VoyagePeriod> GetAllForShipByPeriod(int? idShip, DateTime dateFrom, DateTime dateTo)
        {
            // Same widening of the end bound as in GetMRVPeriods: dateTo at midnight of day D
            // covers up to, but not including, midnight on D+1.
            var dateToResult = dateTo.AddDays(1);

            List<MRV_VoyagePeriod> listMRV = new List<MRV_VoyagePeriod>();

            using (EDM.MainContext ctx = EDM.MainContext.CreateCurrentContext())
            {
                // Eager-loads the related fuel-type rows named by that entity set string, so they
                // can be read from each entity after the context is disposed.
                IQueryable<EDM.mrv_VoyagePeriod> query = ctx.mrv_VoyagePeriods.Include(MRV_FuelTypeVoyagePeriod.EntitySetName);

                if (idShip != null)
                    query = query.Where(item => item.mrv_Voyage.IdShip == idShip);

                // Example: with a window of days 10 to 20, a period that starts on day 8 and ends
                // on day 12 is kept through its end date, while one with no end date is kept only
                // through its start.
                query = query.Where(item => (item.DateTimeStart >= dateFrom && item.DateTimeStart < dateToResult)
                                         || (item.DateTimeEnd != null && item.DateTimeEnd.Value >= dateFrom && item.DateTimeEnd.Value < dateToResult))
                             .Where(item => item.mrv_FuelType_VoyagePeriods.Any());

                var listEF = query.ToList();

                foreach (EDM.mrv_VoyagePeriod entity in listEF)
                {
                    MRV_VoyagePeriod x = new MRV_VoyagePeriod(entity);
                    if (entity.mrv_FuelType_VoyagePeriods != null)
                        x.FuelTypes = ListConverter.Convert<MRV_FuelTypeVoyagePeriod, EDM.mrv_FuelType_VoyagePeriod, EDM.MainContext>(entity.mrv_FuelType_VoyagePeriods, null);

                    listMRV.Add(x);
                }
            }
           
            return listMRV;
        }

        #endregion functions and procedures

        #region private classes

        /// <summary>
        /// Projection holder pairing a fuel-type row with its fuel type; the loops above read only
        /// fuelTypeConsumption from it.
        /// </summary>
        private class _periodFuelTypeConsumtion
        {
            public EDM.mrv_FuelType_VoyagePeriod fuelTypeConsumption { get; set; }
            public EDM.mrv_FuelType type { get; set; }
        }

        #endregion private classes
    }
}

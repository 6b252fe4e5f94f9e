/*
 * Wraps one voyage record of a ship and exposes its columns as properties that raise change
 * notifications. Static queries return voyage lists for a ship and date window, with the first and
 * last periods, distance and change flags computed in the database. Other static methods call
 * stored procedures for distance, duration and fuel totals. The writing methods add, save or
 * delete the voyage together with its periods and fuel-type rows inside one TransactionScope. They
 * pass a shared list of UsedContext through every *InTransact call, and each context gets
 * AcceptAllChanges after Complete and is disposed in finally. The watched state is the
 * IsOldCopyNonEmpty flag on the change-info records of the voyage and its children.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.Services;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Transactions;

namespace DBServices.MRV
{
    /// <summary>
    /// Рейсовый маршрут (voyage).
    /// </summary>
    public class MRV_Voyage : ChangingEntity<mrv_Voyage>
    {
        /// <summary>
        /// Fixed names of the underlying entity set and entity type, exposed as internal static
        /// values.
        /// </summary>
        internal static string EntitySetName { get { return "mrv_Voyages"; } }
        internal static string EntityName { get { return "mrv_Voyage"; } }

        #region Fields

        /// <summary>
        /// Cached wrapper for the end port, filled lazily by the PortEnd getter or assigned through
        /// its setter.
        /// </summary>
        private MRV_Port _PortEnd;

        #endregion

        #region Properties
        /// <summary>
        /// Each scalar setter writes straight into the wrapped _entity before raising the
        /// notification, so the record and any bound view stay in step; the other scalar properties
        /// follow the same pattern.
        /// </summary>
        public int? IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                RaisePropertyChanged(() => IdShip);
            }
        }

        public int Number
        {
            get { return _entity.Number; }
            set
            {
                _entity.Number = value;
                RaisePropertyChanged(() => Number);
            }
        }

        public bool IsClose
        {
            get { return _entity.IsClose; }
            set
            {
                _entity.IsClose = value;
                RaisePropertyChanged(() => IsClose);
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

        public string Description_Ship
        {
            get { return _entity.Description_Ship; }
            set
            {
                _entity.Description_Ship = value;
                RaisePropertyChanged(() => Description_Ship);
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

        /// <summary>
        /// The getter builds the wrapper only when nothing is cached, IdPortEnd is set and the
        /// navigation record is loaded. It assigns through the setter, so the first read also
        /// raises a PortEnd change notification.
        /// </summary>
        public MRV_Port PortEnd
        {
            get
            {
                if (_PortEnd == null && IdPortEnd != null && _entity.mrv_Port != null)
                    PortEnd = new MRV_Port(_entity.mrv_Port);
                return _PortEnd;
            }
            set
            {
                _PortEnd = value;
                RaisePropertyChanged(() => PortEnd);
            }
        }

        /// <summary>
        /// Only GetByIdWithPeriods fills this list; SaveComplex and SetWatched read it, and
        /// SaveComplex skips its in-memory update when it is null.
        /// </summary>
        public List<MRV_VoyagePeriod> Periods { get; set; }

        /// <summary>
        /// Filled only by the first GetAllForShipByPeriod, from the IsOldCopyNonEmpty flags of the
        /// voyage and its child records.
        /// </summary>
        public bool HasChanges { get; set; }

        public override EntityTypeVariant EntityType
        {
            get
            {
                return EntityTypeVariant.mrv_Voyage;
            }
        }

        /// <summary>
        /// Each call returns a new specificity object built from Manager.Both,
        /// ExportImportType.TwoWay and true.
        /// </summary>
        public override ChangingEntity<mrv_Voyage>.ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntity<mrv_Voyage>.ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Both, ChangingEntitySpecificity.ExportImportType.TwoWay, true);
            }
        }

        /// <summary>
        /// These five values have private setters and are filled only by the list queries below; a
        /// voyage loaded any other way leaves them at their defaults.
        /// </summary>
        public MRV_VoyagePeriod PeriodStart { get; private set; }
        public MRV_VoyagePeriod PeriodEnd { get; private set; }
        public bool HasMRVPeriod { get; private set; }
        public Decimal? Distance { get; private set; }
        public int? DurationInHours { get; private set; }
        #endregion

        #region Constructor
        public MRV_Voyage()
        {
        }

        public MRV_Voyage(int id) : base(id)
        {
        }

        internal MRV_Voyage(mrv_Voyage entity)
            : base(entity)
        {

        }

        internal MRV_Voyage(mrv_Voyage entity, MainContext context)
            : base(entity, context)
        {

        }
        #endregion

        #region Methods

        /// <summary>
        /// Include pulls in the change-info record in the same query; Single throws when no row has
        /// this id.
        /// </summary>
        protected override void loadEntityById(int id)
        {
            this._entity = _context.mrv_Voyages.Include(ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }

        /// <summary>
        /// Supplies the base class with a fresh empty wrapper of this type.
        /// </summary>
        internal override ChangingEntity<mrv_Voyage> GetNewChangingIC_EntityObject()
        {
            return new MRV_Voyage();
        }

        /// <summary>
        /// Returns queries for the child rows of this voyage, its periods and their fuel-type rows,
        /// so their change-info records can be gathered along with the voyage's own.
        /// </summary>
        public override List<IQueryable<IC_LogRecordWithChangeInfo>> GetQueriesForEntitiesForCreatingViewTransformerChangeInfo(MainContext context)
        {
            List<IQueryable<IC_LogRecordWithChangeInfo>> result = new List<IQueryable<IC_LogRecordWithChangeInfo>>();
            result.Add(context.mrv_VoyagePeriods.Where(i => i.IdVoyage == Id));
            result.Add(context.mrv_FuelType_VoyagePeriods.Where(i => i.mrv_VoyagePeriod.IdVoyage == Id));
            return result;
        }

        /// <summary>
        /// The voyage must already be added so that Id is set, since each period takes Id as its
        /// IdVoyage before being added under the shared context list. A null list does nothing.
        /// </summary>
        internal void AddPeriodsInTransact(List<MRV_VoyagePeriod> periods, ref List<UsedContext> listUsedContext)
        {
            if (periods == null) return;

            foreach (MRV_VoyagePeriod period in periods)
            {
                period.IdVoyage = Id;
                period.AddInTransact(ref listUsedContext);
            }
        }

        /// <summary>
        /// Each pair links a period to its fuel-type rows, and the period must already be saved so
        /// its Id is non-zero. The Id check sits inside the inner loop, so a pair with an empty
        /// list passes even when its period has Id 0.
        /// </summary>
        internal void AddFuelTypesForPeriodsInTransact(List<KeyValuePair<MRV_VoyagePeriod, List<MRV_FuelTypeVoyagePeriod>>> periodFuelTypes, ref List<UsedContext> listUsedContext)
        {
            if (periodFuelTypes == null)
                return;

            foreach (KeyValuePair<MRV_VoyagePeriod, List<MRV_FuelTypeVoyagePeriod>> pair in periodFuelTypes)
            {
                foreach (MRV_FuelTypeVoyagePeriod ft_period in pair.Value)
                {
                    if (pair.Key.Id == 0)
                        throw new Exception("Inner exeption: try to add fuel type for not existed voyage period!");

                    ft_period.IdVoyagePeriod = pair.Key.Id;
                    ft_period.AddInTransact(ref listUsedContext);
                }
            }
        }

        /// <summary>
        /// Для каждого удаляемого периода маршрута и периода по топливу при необходимости создает команду удаления и проверяет возможность удаления
        /// </summary>
        internal void CheckForDeletePeriodsInTransact(List<MRV_VoyagePeriod> periods, List<MRV_FuelTypeVoyagePeriod> periodFuelTypeList, ref List<UsedContext> listUsedContext)
        {
            if (periods != null)
            {
                foreach(MRV_VoyagePeriod period in periods)
                {
                    // The removal command is queued before the delete checks, passing false and
                    // the ship id of this voyage.
                    RemoveCommandManager.AddRemovingCommandIfRequiredInTransact<MRV_VoyagePeriod>(period, false, IdShip, ref listUsedContext);

                    // найдем связанные записи МРВ - периоды по топливу
                    if (period.FuelTypes == null)
                        period.LoadFuelTypes(true);

                    // Tested again after loading so that a list that is still null is skipped
                    // instead of iterated.
                    if (period.FuelTypes != null)
                    {
                        foreach(MRV_FuelTypeVoyagePeriod our_period_fueltype in period.FuelTypes)
                        {
                            our_period_fueltype.CheckForDelete(null);
                        }
                    }

                    // The period is checked after its fuel-type rows.
                    period.CheckForDelete(null);
                }
            }

            // Fuel-type rows deleted on their own, without their period, get the same
            // queue-then-check treatment.
            if(periodFuelTypeList != null)
            {
                foreach (MRV_FuelTypeVoyagePeriod period_fueltype in periodFuelTypeList)
                {
                    RemoveCommandManager.AddRemovingCommandIfRequiredInTransact<MRV_FuelTypeVoyagePeriod>(period_fueltype, false, IdShip, ref listUsedContext);
                    period_fueltype.CheckForDelete(null);
                }
            }
        }

        /// <summary>
        /// Children go first: each period's fuel-type rows, then the period, and only then the
        /// voyage itself through the base delete, so no child row is left pointing at a removed
        /// parent. The periods are read by GetPeriodsForVoyage, and their FuelTypes is iterated
        /// right after LoadFuelTypes(false) with no null check.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // нужно предварительно найти связанные записи удаляемого маршрута и их тоже удалить
            List<MRV_VoyagePeriod> voyagePeriods = MRV_VoyagePeriod.GetPeriodsForVoyage(Id);

            foreach (MRV_VoyagePeriod period in voyagePeriods)
            {
                // найдем связанные записи МРВ - периоды по топливу
                period.LoadFuelTypes(false);

                foreach (MRV_FuelTypeVoyagePeriod period_fueltype in period.FuelTypes)
                    period_fueltype.DeleteWithImitatorInTransact(ref listUsedContext);

                period.DeleteWithImitatorInTransact(ref listUsedContext);
            }

            base.DeleteInTransact(ref listUsedContext);
        }

        public static List<MRV_Voyage> GetAllForShipByPeriod(int? idShip, DateTime dateFrom, DateTime dateTo)
        {
            // The upper bound moves to the day after dateTo and is compared with strict less-than,
            // so with a midnight dateTo a period starting at any hour of that day still counts.
            DateTime dateToModify = dateTo.AddDays(1);

            List<MRV_Voyage> result = new List<MRV_Voyage>();

            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<mrv_Voyage> q = context.mrv_Voyages;

                if (idShip != null)
                    q = q.Where(item => item.IdShip == idShip);

                // Voyages with no periods always pass. Open voyages pass if any period starts
                // before the bound, whatever its end. Closed voyages need a period that overlaps
                // the window, where a period with no DateTimeEnd counts as reaching it.
                q = q.Where(item => !item.mrv_VoyagePeriods.Any() ||
                    !item.IsClose && item.mrv_VoyagePeriods.Any(p => p.DateTimeStart < dateToModify) ||
                    item.IsClose && item.mrv_VoyagePeriods.Any(p => p.DateTimeStart < dateToModify && (p.DateTimeEnd == null || p.DateTimeEnd >= dateFrom)));

                // One projection is translated into one SQL query. The start is the earliest
                // period with its start port. For closed voyages the end is the latest period by
                // start, taking its start port when PeriodType is 1 and its end port otherwise.
                // Open voyages get an empty end selector and the voyage's own entered port
                // instead.
                var queryRes = from i in q
                               select new _voyageSelector()
                               {
                                   voyage = i,
                                   periodAndPortStart = i.mrv_VoyagePeriods.OrderBy(p => p.DateTimeStart).Select(p => new _voyagePeriodSelector()
                                   {
                                       period = p,
                                       port = p.mrv_PortStart
                                   }).FirstOrDefault(),
                                   periodAndPortEnd = i.IsClose ? i.mrv_VoyagePeriods.OrderByDescending(p => p.DateTimeStart).Select(p => new _voyagePeriodSelector()
                                   {
                                       period = p,
                                       port = p.PeriodType != 1 ? p.mrv_PortEnd : p.mrv_PortStart
                                   }).FirstOrDefault() : new _voyagePeriodSelector()
                                        {
                                            period = null,
                                            port = null
                                        },
                                   portEndEnter = !i.IsClose ? i.mrv_Port : null,
                                   hasMRV = i.mrv_VoyagePeriods.Any(p => p.IsMRV),
                                   distance = i.mrv_VoyagePeriods.Sum(p => p.Distance),
                                   hasChanges = i.C_ChangeInfo.IsOldCopyNonEmpty || i.mrv_VoyagePeriods.Count(j => j.C_ChangeInfo.IsOldCopyNonEmpty) > 0
                                        || i.mrv_VoyagePeriods.SelectMany(j => j.mrv_FuelType_VoyagePeriods).Count(f => f.C_ChangeInfo.IsOldCopyNonEmpty) > 0
                               };

                // Highest voyage numbers come first.
                var list = queryRes.OrderByDescending(item => item.voyage.Number).ToList();

                // Each row becomes a detached wrapper, and PeriodEnd is filled only for closed
                // voyages, mirroring the projection.
                foreach (_voyageSelector select in list)
                {
                    MRV_Voyage entry = new MRV_Voyage(select.voyage);
                    if (select.periodStart != null)
                        entry.PeriodStart = new MRV_VoyagePeriod(select.periodStart);
                    if (select.voyage.IsClose && select.periodEnd != null)
                        entry.PeriodEnd = new MRV_VoyagePeriod(select.periodEnd);
                    entry.HasChanges = select.hasChanges;
                    entry.HasMRVPeriod = select.hasMRV;
                    entry.Distance = select.distance;
                    result.Add(entry);
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the CountDistanceAndDurationByVoyagePeriods function through output parameters and
        /// returns its result value. A DBNull distance or duration comes back as null rather than
        /// zero.
        /// </summary>
        public static int CalcDistanceAndDurationForShipByPeriod(int? idShip, DateTime dateFrom, DateTime dateTo, out Decimal? distance, out Decimal? duration)
        {
            int result = 0;
            ObjectParameter result_param = new ObjectParameter("result", typeof(int));
            ObjectParameter distance_param = new ObjectParameter("distance", typeof(Decimal));
            ObjectParameter duration_param = new ObjectParameter("duration", typeof(Decimal));

            using (MainContext context = MainContext.CreateCurrentContext())
            {
                context.CountDistanceAndDurationByVoyagePeriods(idShip, dateFrom, dateTo, distance_param, duration_param, result_param);
                result = (int)result_param.Value;

                if (distance_param.Value != DBNull.Value)
                    distance = (Decimal)distance_param.Value;
                else
                    distance = null;

                if (duration_param.Value != DBNull.Value)
                    duration = (Decimal)duration_param.Value;
                else
                    duration = null;
            }

            return result;
        }

        /// <summary>
        /// Unlike the first overload, every voyage here needs a period overlapping the window
        /// whatever its IsClose state, so voyages without periods are excluded. This overload also
        /// fills duration and returns the distinct fuel types used by the matched voyages.
        /// </summary>
        public static List<MRV_Voyage> GetAllForShipByPeriod(int? idShip, DateTime dateFrom, DateTime dateTo, out List<MRV_FuelType> fuelTypeList)
        {
            DateTime dateToModify = dateTo.AddDays(1);
            List<MRV_Voyage> result = new List<MRV_Voyage>();

            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<mrv_Voyage> q = context.mrv_Voyages;

                if (idShip != null)
                    q = q.Where(item => item.IdShip == idShip);

                // An overlap test with the same exclusive next-day bound as above; a period with
                // no end counts as still running.
                q = q.Where(item => item.mrv_VoyagePeriods.Any(p => p.DateTimeStart < dateToModify && (p.DateTimeEnd == null || p.DateTimeEnd >= dateFrom)));

                var queryRes = from i in q
                               select new _voyageSelector()
                               {
                                   voyage = i,
                                   periodAndPortStart = i.mrv_VoyagePeriods.OrderBy(p => p.DateTimeStart).Select(p => new _voyagePeriodSelector()
                                   {
                                       period = p,
                                       port = p.mrv_PortStart
                                   }).FirstOrDefault(),
                                   periodAndPortEnd = i.IsClose ? i.mrv_VoyagePeriods.OrderByDescending(p => p.DateTimeStart).Select(p => new _voyagePeriodSelector()
                                   {
                                       period = p,
                                       port = p.PeriodType != 1 ? p.mrv_PortEnd : p.mrv_PortStart
                                   }).FirstOrDefault() : new _voyagePeriodSelector()
                                   {
                                       period = null,
                                       port = null
                                   },
                                   portEndEnter = !i.IsClose ? i.mrv_Port : null,
                                   distance = i.mrv_VoyagePeriods.Sum(p => p.Distance),
                                   duration = i.mrv_VoyagePeriods.Sum(p => p.DurationInHours)
                               };

                // Ordered by the start of each voyage's earliest period, ascending.
                var list = queryRes.OrderBy(item => item.periodAndPortStart.period.DateTimeStart).ToList();

                foreach (_voyageSelector select in list)
                {
                    MRV_Voyage entry = new MRV_Voyage(select.voyage);
                    if (select.periodStart != null)
                        entry.PeriodStart = new MRV_VoyagePeriod(select.periodStart);
                    if (select.voyage.IsClose && select.periodEnd != null)
                        entry.PeriodEnd = new MRV_VoyagePeriod(select.periodEnd);

                    entry.Distance = select.distance;
                    entry.DurationInHours = select.duration;
                    result.Add(entry);
                }

                // A second query over the same filtered q collects the fuel types of every
                // fuel-type row under the matched periods, and Distinct removes repeats before the
                // wrappers are built.
                List<mrv_FuelType> fuelTypeResult = q.SelectMany(i => i.mrv_VoyagePeriods.SelectMany(p => p.mrv_FuelType_VoyagePeriods.Select(ft_vp => ft_vp.mrv_FuelType))).Distinct().ToList();
                fuelTypeList = fuelTypeResult != null ? ListConverter.Convert<MRV_FuelType, mrv_FuelType, MainContext>(fuelTypeResult, null) : new List<MRV_FuelType>();
            }

            return result;
        }

        /// <summary>
        /// With useForEdit the voyage, its periods and their fuel-type rows all share the context
        /// created here, and it stays open for later saving. Otherwise the wrappers are detached
        /// and the context is disposed at the end. Returns null when no voyage has this id.
        /// </summary>
        public static MRV_Voyage GetByIdWithPeriods(int id, bool useForEdit)
        {
            MainContext context = MainContext.CreateCurrentContext();

            var q = context.mrv_Voyages.Include(MRV_Port.EntityName);

            var data = q.SingleOrDefault(i => i.Id == id);

            if (data == null)
                return null;

            MRV_Voyage result = useForEdit ? new MRV_Voyage(data, context) : new MRV_Voyage(data);
            result.Periods = new List<MRV_VoyagePeriod>();
            var queVoyagePeriods = context.mrv_VoyagePeriods.Where(p => p.IdVoyage == id);

            // Periods, their start and end ports, and each fuel-type row with its fuel type are
            // fetched in one projection.
            var queryVOClass = queVoyagePeriods.Select(p => new { period = p, portStart = p.mrv_PortStart, portEnd = p.mrv_PortEnd, fuelTypes = p.mrv_FuelType_VoyagePeriods.Select(t => new {fueltypePeriod = t, fuelType = t.mrv_FuelType } ) });

            var queryVOList = queryVOClass.ToList();

            foreach(var data_item in queryVOList)
            {
                MRV_VoyagePeriod period = useForEdit ? new MRV_VoyagePeriod(data_item.period, context) : new MRV_VoyagePeriod(data_item.period);

                List<MRV_FuelTypeVoyagePeriod> fuelTypeList = new List<MRV_FuelTypeVoyagePeriod>();

                foreach(var sub_item in data_item.fuelTypes)
                {
                    MRV_FuelTypeVoyagePeriod fuelTypePeriod = useForEdit ? new MRV_FuelTypeVoyagePeriod(sub_item.fueltypePeriod, context) : new MRV_FuelTypeVoyagePeriod(sub_item.fueltypePeriod);
                    fuelTypeList.Add(fuelTypePeriod);
                }

                // Every loaded period gets a non-null FuelTypes list, empty when it has no fuel
                // rows, which SetWatched relies on when it iterates without a check.
                period.FuelTypes = fuelTypeList;

                result.Periods.Add(period);
            }

            if (!useForEdit)
                context.Dispose();

            return result;
        }

        /// <summary>
        /// Returns the highest number for the ship, or across all voyages when idShip is null. The
        /// cast to int? makes an empty set give null instead of throwing: no rows give null,
        /// numbers 3 and 7 give 7.
        /// </summary>
        public static int? GetMaxNumber(int? idShip)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<mrv_Voyage> q = context.mrv_Voyages;
                if (idShip != null)
                    q = q.Where(item => item.IdShip == idShip.Value);
                return q.Max(item => (int?)item.Number);
            }
        }

        /// <summary>
        /// The voyage with id idVoyage is excluded, so a voyage keeping its own number is not
        /// reported as a clash.
        /// </summary>
        public static bool IsExistVoyageWithSameNumber(int number, int idVoyage, int? idShip)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<mrv_Voyage> q = context.mrv_Voyages;
                if (idShip != null)
                    q = q.Where(item => item.IdShip == idShip.Value);
                return q.Where(item => item.Number == number).Where(item => item.Id != idVoyage).Any();
            }
        }

        /// <summary>
        /// The stored procedure returns the total through its output parameter, and a DBNull result
        /// is reported as 0.
        /// </summary>
        public static decimal CountFuelConsumptionByVoyage(int idVoyage, int idFueltype)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                var result = new ObjectParameter("consumption", typeof(decimal));
                context.CountFuelConsumptionByVoyage(idVoyage, idFueltype, result);
                return (object)result.Value == DBNull.Value ? 0 : (decimal)result.Value;
            }
        }

        /// <summary>
        /// Добавляет в одной транзакции запись mrv_Voyage, записи mrv_VoyagePeriod, и записи mrv_FuelType_VoyagePeriod
        /// </summary>
        public virtual void AddComplex(List<MRV_VoyagePeriod> periods, List<KeyValuePair<MRV_VoyagePeriod, List<MRV_FuelTypeVoyagePeriod>>> periodFuelTypes)
        {
            // The order is required: the voyage is added first so its Id exists for the periods,
            // and the periods so their Ids exist for the fuel-type rows. If anything throws,
            // Complete is never reached, the scope rolls back and AcceptAllChanges is skipped; the
            // finally still disposes the contexts.
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> list_used_contexts = new List<UsedContext>();

                try
                {
                    AddInTransact(ref list_used_contexts);
                    AddPeriodsInTransact(periods, ref list_used_contexts);
                    AddFuelTypesForPeriodsInTransact(periodFuelTypes, ref list_used_contexts);
                    transaction.Complete();
                    foreach (UsedContext uc in list_used_contexts)
                        ((IObjectContextAdapter)uc.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach(UsedContext uc in list_used_contexts)
                        uc.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Сохраняет объект и удаляет записи в транзакции
        /// </summary>
        public virtual bool SaveComplex(List<MRV_VoyagePeriod> periodsForAdding, List<MRV_VoyagePeriod> periodsForDeleting, List<KeyValuePair<MRV_VoyagePeriod, List<MRV_FuelTypeVoyagePeriod>>> periodFuelTypesForAdding,
            List<MRV_FuelTypeVoyagePeriod> periodFuelTypesForDeleting)
        {
            // This first phase works only in memory. It drops deleted items from Periods and
            // FuelTypes and updates change info, so the voyage is updated once, either by the
            // manager call or by UpdateChangeInfo further down.
            bool isChanged = false;

            #region Обновим состояние ChangeInfo для всех объектов, которые необхходимо удалить
            if(Periods != null)
            {
                if(periodsForDeleting != null)
                {
                    // Matching is by Id. With Periods holding ids 4, 5 and 6 and deleting 5,
                    // removed is 1, and the voyage's change info is updated through the manager
                    // with false.
                    int removed = Periods.RemoveAll(f => periodsForDeleting.Select(i => i.Id).Contains(f.Id));

                    if(removed > 0)
                    {
                        ChangingEntityManager.UpdateChangeInfo<MRV_Voyage>(this, false);
                        isChanged = true;
                    }
                }

                foreach (MRV_VoyagePeriod period in Periods)
                {
                    bool isRemoved = false;

                    if(period.FuelTypes != null)
                    {
                        if(periodFuelTypesForDeleting != null)
                        {
                            // The same Id match applies to each period's fuel-type rows; any
                            // removal marks the period through the manager.
                            int removed = period.FuelTypes.RemoveAll(f => periodFuelTypesForDeleting.Select(i => i.Id).Contains(f.Id));
                            if (removed > 0)
                            {
                                ChangingEntityManager.UpdateChangeInfo<MRV_VoyagePeriod>(period, false);
                                isRemoved = true;
                            }
                        }

                        // Remaining fuel-type rows always get their own change-info update.
                        foreach (MRV_FuelTypeVoyagePeriod ft_period in period.FuelTypes)
                            ft_period.UpdateChangeInfo();
                    }

                    // Periods already updated through the manager because they lost fuel rows are
                    // not updated a second time.
                    if (!isRemoved)
                        period.UpdateChangeInfo();
                }
            }

            if(!isChanged)
                UpdateChangeInfo();

            #endregion

            bool requestRebuild = false;
            List<UsedContext> list_used_contexts;

            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                list_used_contexts = new List<UsedContext>();

                try
                {
                    // Inside the transaction, delete checks and removal commands run first, before
                    // the voyage is saved and new rows are added.
                    CheckForDeletePeriodsInTransact(periodsForDeleting, periodFuelTypesForDeleting, ref list_used_contexts);

                    // requestRebuild turns true if SaveInTransact reports so, or if any period or
                    // fuel-type pair was added; deletions alone never set it. The flag is returned
                    // to the caller.
                    requestRebuild |= SaveInTransact(ref list_used_contexts);
                    
                    AddPeriodsInTransact(periodsForAdding, ref list_used_contexts);
                    AddFuelTypesForPeriodsInTransact(periodFuelTypesForAdding, ref list_used_contexts);

                    if (periodsForAdding != null)
                        requestRebuild |= periodsForAdding.Count > 0;

                    if (periodFuelTypesForAdding != null)
                        requestRebuild |= periodFuelTypesForAdding.Count > 0;

                    transaction.Complete();
                    foreach (UsedContext uc in list_used_contexts)
                        ((IObjectContextAdapter)uc.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext uc in list_used_contexts)
                        uc.DisposeContextOnRequest();
                }
            }

            return requestRebuild;
        }

        /// <summary>
        /// A true value marks the voyage unwatched by setting IsOldCopyNonEmpty; false marks it
        /// watched by clearing that flag on the voyage and all its children.
        /// </summary>
        public static void SetWatchedValue(MRV_Voyage voyage, bool value)
        {
            if (value)
                SetUnWatched(voyage);
            else
                SetWatched(voyage);
        }

        /// <summary>
        /// Only the voyage's change-info record is touched, through an imitator attached to a new
        /// context and saved directly, outside any transaction scope.
        /// </summary>
        private static void SetUnWatched(MRV_Voyage voyage)
        {
            ChangeInfoRecord imitator = ChangingEntityManager.CreateChangeInfoImitator(voyage.IdChangeInfo);
            imitator.AttachEntityToNewContext(null, true);
            imitator.IsOldCopyNonEmpty = true;
            imitator.Save();
        }

        /// <summary>
        /// Reloads the voyage in edit mode so the voyage, its periods and their fuel-type rows
        /// share one context. It loads each change-info record and clears its flag, then saves
        /// through the voyage inside one transaction.
        /// </summary>
        private static void SetWatched(MRV_Voyage voyage)
        {
            MRV_Voyage voyage_with_childs = GetByIdWithPeriods(voyage.Id, true);
            voyage_with_childs.LoadChangeInfo(false, false);

            #region set watched in transaction
            using (TransactionScope scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    voyage_with_childs.ChangeInfo.IsOldCopyNonEmpty = false;

                    foreach (MRV_VoyagePeriod period in voyage_with_childs.Periods)
                    {
                        period.LoadChangeInfo(false, false);
                        period.ChangeInfo.IsOldCopyNonEmpty = false;

                        foreach(MRV_FuelTypeVoyagePeriod ft_period in period.FuelTypes)
                        {
                            ft_period.LoadChangeInfo(false, false);
                            ft_period.ChangeInfo.IsOldCopyNonEmpty = false;
                        }
                    }

                    voyage_with_childs.SaveInTransact(ref listUsedContext);
                    
                    scope.Complete();
                    foreach (UsedContext uc in listUsedContext)
                        ((IObjectContextAdapter)uc.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext uc in listUsedContext)
                        uc.DisposeContextOnRequest();
                }
            }
            #endregion
        }

        /// <summary>
        /// Сделаем так, что при открытии неотслеживаемого маршрута для редактирования и его сохранения создавалась команда в очередь для удаления записи МРВ, характеризующей этот маршрут
        /// </summary>
        public void DeleteWithImitatorAndCreateRemoveCommandForCompany()
        {
            // Creates an imitator of this voyage with false and runs the delete-and-queue-removal
            // step on it instead of on this object.
            MRV_Voyage imitator = CreateSelfImitator(false) as MRV_Voyage;
            imitator.DeleteAndCreateRemoveCommandForCompany();
        }

        #endregion

        #region Internals
        /// <summary>
        /// A projection target for the LINQ queries above: a period together with the port chosen
        /// for it.
        /// </summary>
        private class _voyagePeriodSelector
        {
            public mrv_VoyagePeriod period { get; set; }
            public mrv_Port port { get; set; }
        }
        /// <summary>
        /// Holds one voyage row and the values computed for it in the database; periodStart and
        /// periodEnd are null-safe shortcuts to the selected periods.
        /// </summary>
        private class _voyageSelector
        {
            public mrv_Voyage voyage { get; set; }
            public _voyagePeriodSelector periodAndPortStart { get; set; }
            public _voyagePeriodSelector periodAndPortEnd { get; set; }
            public mrv_Port portEndEnter { get; set; }
            /// <summary>
            /// Yields null when no start selector was projected, as for a voyage with no periods.
            /// </summary>
            public mrv_VoyagePeriod periodStart
            {
                get
                {
                    return periodAndPortStart != null ? periodAndPortStart.period : null;
                }
            }
            /// <summary>
            /// Yields null when no end selector exists; for open voyages the selector exists but
            /// holds a null period.
            /// </summary>
            public mrv_VoyagePeriod periodEnd
            {
                get
                {
                    return periodAndPortEnd != null ? periodAndPortEnd.period : null;
                }
            }
            public bool hasMRV { get; set; }
            public Decimal? distance { get; set; }
            public int? duration { get; set; }
            public bool hasChanges { get; set; }
        }
        #endregion
    }
}

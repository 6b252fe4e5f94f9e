/*
 * Holds the per-fuel-type figures of one voyage period: the remaining quantity at the start, an
 * optional remaining quantity at the end, and a Consumption value. It also asks the database to
 * calculate consumption for the row. Only the two id setters and the two wrapper setters raise
 * property-changed notifications. The quantity setters write silently. FuelType and Period lazily
 * wrap the record's navigation objects. loadEntityById eagerly loads the change-info record and
 * requires exactly one match. GetFuelTypesForPeriod and CountFuelConsumptionByPeriod each open and
 * dispose their own context, apart from the instance's _context.
 */
using DBServices.EDM;
using DBServices.UsualEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace DBServices.MRV
{
    public class MRV_FuelTypeVoyagePeriod : ChangingEntity<mrv_FuelType_VoyagePeriod>
    {
        #region Параметры
        internal static String EntitySetName { get { return "mrv_FuelType_VoyagePeriods"; } }
        internal static String EntityName { get { return "mrv_FuelType_VoyagePeriod"; } }

        /// <summary>
        /// Lazily built wrappers for the fuel type and the voyage period; they stay null until
        /// their getters find loaded navigation objects or a caller sets them.
        /// </summary>
        private MRV_FuelType _FuelType;
        private MRV_VoyagePeriod _Period;
        #endregion

        #region Данные
        public Int32 IdFuelType
        {
            get { return _entity.IdFuelType; }
            set
            {
                _entity.IdFuelType = value;
                RaisePropertyChanged(() => IdFuelType);
            }
        }
        public Int32 IdVoyagePeriod
        {
            get { return _entity.IdVoyagePeriod; }
            set
            {
                _entity.IdVoyagePeriod = value;
                RaisePropertyChanged(() => IdVoyagePeriod);
            }
        }

        /// <summary>
        /// Reads and writes the record's notused_Consumption column and raises no change
        /// notification, unlike the id properties.
        /// </summary>
        public Decimal? Consumption
        {
            get { return _entity.notused_Consumption; }
            set
            {
                _entity.notused_Consumption = value;
            }
        }

        public Decimal RemainQuantityStart
        {
            get { return _entity.RemainQuantityStart; }
            set
            {
                _entity.RemainQuantityStart = value;
            }
        }

        /// <summary>
        /// Null means no end quantity has been recorded, while the start quantity is always
        /// present.
        /// </summary>
        public Decimal? RemainQuantityEnd
        {
            get { return _entity.RemainQuantityEnd; }
            set
            {
                _entity.RemainQuantityEnd = value;
            }
        }

        public MRV_FuelType FuelType
        {
            get
            {
                // Built only on the first read that finds a loaded fuel type; setting the property
                // swaps the wrapper but leaves IdFuelType unchanged.
                if (_FuelType == null && _entity.mrv_FuelType != null)
                    _FuelType = new MRV_FuelType(_entity.mrv_FuelType);
                return _FuelType;
            }
            set
            {
                _FuelType = value;
                RaisePropertyChanged(() => FuelType);
            }
        }

        public MRV_VoyagePeriod Period
        {
            get
            {
                if (_Period == null && _entity.mrv_VoyagePeriod != null)
                    _Period = new MRV_VoyagePeriod(_entity.mrv_VoyagePeriod);
                return _Period;
            }
            set
            {
                // Replaces only the cached wrapper; IdVoyagePeriod keeps its value, so the two can
                // disagree until the id is also set.
                _Period = value;
                RaisePropertyChanged(() => Period);
            }
        }
        #endregion

        #region Поведение
        #region Системное
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.mrv_FuelTypeVoyagePeriod; } }
        /// <summary>
        /// Managed on the ship side with one-way export and import, unlike the two-way file-link
        /// entities.
        /// </summary>
        public override ChangingEntitySpecificity Specificity { get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship, ChangingEntitySpecificity.ExportImportType.OneWay, true); } }

        public MRV_FuelTypeVoyagePeriod() : base() { }
        public MRV_FuelTypeVoyagePeriod(Int32 id) : base(id) { }
        internal MRV_FuelTypeVoyagePeriod(mrv_FuelType_VoyagePeriod entity) : base(entity) { }
        internal MRV_FuelTypeVoyagePeriod(mrv_FuelType_VoyagePeriod entity, MainContext context) : base(entity, context) { }
        protected override void loadEntityById(Int32 id)
        {
            // Include pulls in the related record named by ChangeInfoRecord.EntityName in the same
            // query, and Single throws if the id matches no row or more than one row.
            _entity = _context
                .mrv_FuelType_VoyagePeriods
                .Include(ChangeInfoRecord.EntityName)
                .Single(item => item.Id == id);
        }
        internal override ChangingEntity<mrv_FuelType_VoyagePeriod> GetNewChangingIC_EntityObject()
        {
            return new MRV_FuelTypeVoyagePeriod();
        }
        #endregion

        #region Список
        public static List<MRV_FuelTypeVoyagePeriod> GetFuelTypesForPeriod (Int32 idPeriod)
        {
            List<MRV_FuelTypeVoyagePeriod> entities = new List<MRV_FuelTypeVoyagePeriod>();
            List<mrv_FuelType_VoyagePeriod> list;
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // No ordering is applied, so the order of the returned rows is whatever the
                // database gives; an unknown period id gives an empty list.
                list = context.mrv_FuelType_VoyagePeriods
                    .Where(f => f.IdVoyagePeriod == idPeriod)
                    .ToList();
                foreach (mrv_FuelType_VoyagePeriod en in list)
                    entities.Add(new MRV_FuelTypeVoyagePeriod(en));
            }
            return entities;
        }

        /// <summary>
        /// Asks the database routine for the consumption of this row's Id, so the row should
        /// already be saved; it reads nothing from the in-memory quantities.
        /// </summary>
        public Decimal? CountFuelConsumptionByPeriod()
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Output parameter named "consumption" and typed decimal; the routine fills it
                // during the call below.
                var inDaysParameter = new System.Data.Entity.Core.Objects.ObjectParameter("consumption", (typeof(decimal)));
                context.CountFuelConsumptionByVoyagePeriod(this.Id, inDaysParameter);
                // A database NULL becomes a null result; otherwise the boxed decimal is unboxed
                // into decimal?.
                return (inDaysParameter.Value == DBNull.Value) ? (decimal?)null : (decimal?)inDaysParameter.Value;

            }
        }
        #endregion
        #endregion
    }
}

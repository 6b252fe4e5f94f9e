/*
 * Wraps one pms_CounterType row as a change-tracked directory entity, exposing its name, unit and
 * optional special unit and raising a change notification after each write. Static queries open a
 * short-lived context, wrap each row they find, and dispose the context before returning. IsUsed
 * probes the tables that refer to a counter type. Specificity marks the list as company-managed
 * and imported one way.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.ObjectModel;

using DBServices.EDM;

namespace DBServices.PMS
{
    public class PMS_CounterType : ChangingEntity<pms_CounterType>
    {
        #region Names

        internal static string EntitySetName
        {
            get
            {
                return "pms_CounterTypes";
            }
        }

        internal static string EntityName
        {
            get
            {
                return "pms_CounterType";
            }
        }

        #endregion


        #region Public properties

        public string Name
        {
            get
            {
                return _entity.Name;
            }
            set
            {
                _entity.Name = value;

                RaisePropertyChanged(() => this.Name);
            }
        }

        public string Unit
        {
            get
            {
                return _entity.Unit;
            }
            set
            {
                _entity.Unit = value;

                RaisePropertyChanged(() => this.Unit);
            }
        }

        public SpecialUnitValue? SpecialUnit
        {
            get
            {
                var specialUnit = _entity.SpecialUnit;

                // The column is a nullable int. A stored number is cast to SpecialUnitValue
                // without checking that it names a defined member, and null stays null, which
                // IsSpecial reads as an ordinary unit.
                return (specialUnit != null ? (SpecialUnitValue?)specialUnit : null);
            }
            set
            {
                int? specialUnit = (value != null ? (int?)value : null);

                _entity.SpecialUnit = specialUnit;

                RaisePropertyChanged(() => this.SpecialUnit);
            }
        }

        public Boolean IsSpecial
        {
            get
            {
                // This value is derived only from SpecialUnit, so a write to SpecialUnit changes
                // it without raising a separate notification for IsSpecial.
                return (SpecialUnit != null);
            }
        }

        #endregion


        public override EntityTypeVariant EntityType
        {
            get
            {
                return EntityTypeVariant.Directory;
            }
        }

        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                // The list of PMS_CounterTypes is a common shares list for all companies.
                var manager = ChangingEntitySpecificity.Manager.Company;
                var importType = ChangingEntitySpecificity.ExportImportType.OneWay;
                bool immovable = false;

                return new ChangingEntitySpecificity(manager, importType, immovable);
            }
        }


        #region Constructing

        public PMS_CounterType()
            : base(EntitySetName)
        {
            _entity = new pms_CounterType();
        }

        public PMS_CounterType(int id)
            : base(EntitySetName, id)
        {
        }

        internal PMS_CounterType(pms_CounterType entity)
            : base(EntitySetName, entity)
        {
        }

        internal PMS_CounterType(pms_CounterType entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        #endregion


        /// <summary>
        /// The context created here is kept in _context rather than disposed. The row with the
        /// given id is loaded together with its change-info record, and First throws
        /// InvalidOperationException when no row has that id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();

            // Includes
            _entity = _context.pms_CounterTypes.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
        }

        internal override ChangingEntity<pms_CounterType> GetNewChangingIC_EntityObject()
        {
            return new PMS_CounterType();
        }

        #region GetAll

        public static ObservableCollection<PMS_CounterType> GetAll()
        {
            var collection = new ObservableCollection<PMS_CounterType>();

            using (var context = MainEntity.CreateCurrentContext())
            {
                // Rows are sorted by Name in the query and wrapped with the entity-only
                // constructor, so the returned objects keep no context once the using block
                // disposes it.
                foreach (var item in context.pms_CounterTypes.OrderBy(p => p.Name)) collection.Add(new PMS_CounterType(item));
            }

            return collection;
        }

        public static ObservableCollection<PMS_CounterType> GetAllForObj(PMS_Object obj)
        {
            var collection = new ObservableCollection<PMS_CounterType>();

            using (var context = MainEntity.CreateCurrentContext())
            {
                // The ids of the counter types already attached to obj are copied into a local
                // list, so the query can exclude them with Contains. For example, if obj has
                // counters of types 2 and 5, the result lists every other type, sorted by Name.
                var objCountersType = obj.ObjectCounters.Select(i => i.IdCounterType).ToList();
                foreach (var item in context.pms_CounterTypes.Where<pms_CounterType>(item => !objCountersType.Contains(item.Id)).OrderBy(p => p.Name)) collection.Add(new PMS_CounterType(item));
            }

            return collection;
        }

        #endregion


        public static PMS_CounterType GetByCounter(int counterId)
        {
            using (var context = MainEntity.CreateCurrentContext())
            {
                // The counter is followed to its type in a single query. FirstOrDefault yields
                // null when no counter has this id, and null is then returned.
                var entity = context.pms_Counters.Where(c => c.Id == counterId).Select(c => c.pms_CounterType).FirstOrDefault();

                return (entity != null ? new PMS_CounterType(entity) : null);
            }
        }


        #region IsUsed

        public Boolean IsUsed()
        {
            // count holds the Id of the first referencing row found, not a number of rows.
            // FirstOrDefault gives 0 when a table has no such row.
            int count = 0;

            using (var context = MainEntity.CreateCurrentContext())
            {
                // Objects counters of this type
                count = context.pms_Counters.Where(item => item.IdType == this.Id).Select(item => item.Id).FirstOrDefault();
                // Each later table is queried only while nothing has been found, so the checks run
                // in order (counters by IdType, object counters, job periods, history records) and
                // stop at the first hit.
                if (count == 0)
                {
                    // Objects counters
                    count = context.pms_Object_Counters.Where(item => item.IdCounterType == this.Id).Select(item => item.Id).FirstOrDefault();
                    if (count == 0)
                    {
                        // Jobs' periods
                        count = context.pms_TJobPeriods.Where(item => item.IdCounterType == this.Id).Select(item => item.Id).FirstOrDefault();
                        if (count == 0)
                        {
                            // History records
                            count = context.pms_JobHistoryCounterRecords.Where(item => item.IdCounterType == this.Id).Select(item => item.Id).FirstOrDefault();
                        }
                    }
                }
            }

            // For example, if a counter with Id 17 has IdType equal to this Id, count is 17, the
            // remaining queries are skipped and the result is true. A reference is recognised only
            // through a positive Id.
            return (count > 0);
        }

        #endregion


        public override String ToString()
        {
            return Name;
        }
    }
}

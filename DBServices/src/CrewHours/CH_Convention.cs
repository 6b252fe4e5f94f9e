/*
 * Wraps the Entity Framework ch_Convention record, a set of minimum-rest limits over 24-hour and
 * 7-day spans, in a change-tracking entity. Each property reads from and writes to the wrapped
 * _entity, then raises a change notification. The instance constructor that takes an id reaches
 * createContextAndEntity, which opens a context kept by the object. The static loaders each open a
 * short-lived context, query the table and wrap every row returned.
 */
using System.Linq;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using DBServices.UsualEntity;
using DBServices.EDM;
using System.Data.Entity;
using System.Linq.Expressions;
using DBServices.Services;

namespace DBServices.CrewHours
{
    public class CH_Convention : ChangingEntity<ch_Convention>
    {
        #region Static
        /// <summary>
        /// Passed to every base constructor below, so the base class knows which entity set this
        /// wrapper belongs to.
        /// </summary>
        internal static string EntitySetName { get { return "ch_Conventions"; } }
        internal static string EntityName { get { return "ch_Convention"; } }
        #endregion

        #region Properties
        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                // The notification is raised after the value is stored, so listeners that read
                // Name already see the new value.
                RaisePropertyChanged(() => Name);
            }
        }
        public string Description
        {
            get { return _entity.Description; }
            set
            {
                _entity.Description = value;
                RaisePropertyChanged(() => Description);
            }
        }
        public int MinTotalRestIn7d
        {
            get { return _entity.MinTotalRestIn7d; }
            set
            {
                _entity.MinTotalRestIn7d = value;
                RaisePropertyChanged(() => MinTotalRestIn7d);
            }
        }
        public int MinRestIn24h
        {
            get { return _entity.MinRestIn24h; }
            set
            {
                _entity.MinRestIn24h = value;
                RaisePropertyChanged(() => MinRestIn24h);
            }
        }
        public int MinTotalRestIn24h
        {
            get { return _entity.MinTotalRestIn24h; }
            set
            {
                _entity.MinTotalRestIn24h = value;
                RaisePropertyChanged(() => MinTotalRestIn24h);
            }
        }
        public bool IsAvailableException
        {
            get { return _entity.IsAvailableException; }
            set
            {
                _entity.IsAvailableException = value;
                RaisePropertyChanged(() => IsAvailableException);
            }
        }
        /// <summary>
        /// Nullable, unlike MinTotalRestIn7d, so null is stored as is and means no value has been
        /// set.
        /// </summary>
        public int? MinTotalRestIn7dByExc
        {
            get { return _entity.MinTotalRestIn7dByExc; }
            set
            {
                _entity.MinTotalRestIn7dByExc = value;
                RaisePropertyChanged(() => MinTotalRestIn7dByExc);
            }
        }
        public bool IsDefault
        {
            get { return _entity.IsDefault; }
            set
            {
                _entity.IsDefault = value;
                RaisePropertyChanged(() => IsDefault);
            }
        } 
        #endregion

        #region Specific
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                // Builds a new descriptor on every read: managed at company level, with one-way
                // export and import.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false);
            }
        }
        #endregion

        #region EntityType
        /// <summary>
        /// Marks conventions as directory entries for code that branches on EntityTypeVariant.
        /// </summary>
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.Directory; } }
        #endregion

        #region Constructors
        public CH_Convention()
            : base(EntitySetName)
        {
        }
        public CH_Convention(int id)
            : base(EntitySetName, id)
        {
        }
        internal CH_Convention(ch_Convention entity)
            : base(EntitySetName, entity)
        {
        }
        internal CH_Convention(ch_Convention entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        #endregion

        protected override void createContextAndEntity(int id)
        {
            // The context is kept in _context, not disposed here, so the loaded entity stays
            // attached for later changes.
            _context = MainEntity.CreateCurrentContext();
            // Include loads the change-info record in the same query; First throws if no row has
            // this id, so a missing id fails loudly.
            _entity = _context.ch_Conventions.Include(ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
        }

        internal override ChangingEntity<ch_Convention> GetNewChangingIC_EntityObject()
        {
            return new CH_Convention();
        }
        #region GetAll
        public static ObservableCollection<CH_Convention> GetAll()
        {
            ObservableCollection<CH_Convention> res = new ObservableCollection<CH_Convention>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // The query runs only when the loop enumerates it, which must happen inside the
                // using block before the context is disposed.
                var tmp = context.ch_Conventions.OrderBy(item => item.Name);
                                
                foreach (var item in tmp)
                {
                    res.Add(new CH_Convention(item));
                }
                // An empty table gives an empty collection, never null.
                return res;
            }
        }
        #endregion

        public static CH_Convention GetDefaultConvention()
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Nothing enforces a single default; if several rows are flagged, FirstOrDefault
                // returns one with no ordering applied.
                var tmp = from q in context.ch_Conventions
                          where q.IsDefault == true
                          select q;

                ch_Convention firstOrDefault = tmp.FirstOrDefault();
                if (firstOrDefault != null) return new CH_Convention(firstOrDefault);
                // Callers must handle null when no convention is marked default.
                return null;
            }
        }

        #region GetName
        public override string ToString()
        {
            // Returns Name unchanged, which may be null if no name has been set.
            return Name;
        }
        #endregion
    }
}

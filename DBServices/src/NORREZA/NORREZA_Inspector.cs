/*
 * Wraps a norreza_Inspector entity as an observable inspector. Most editable properties raise
 * PropertyChanged. The nullable IsForShip flag sorts each inspector into a category: null means
 * All, true means Flot, false means Company. Static queries open a short-lived context, read
 * inspectors sorted by name and dispose that context. HasInspections and GetObservations pick
 * which inspection or observation tables to consult by the same category, and IsUniqueNumber
 * checks Num against the other inspectors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.ComponentModel.DataAnnotations;
using DBServices.UsualEntity;
using DBServices.EDM;
using System.Collections.ObjectModel;
using DBServices.NORREZA.PlannedInspections;
using System.Transactions;

namespace DBServices.NORREZA
{
    public class NORREZA_Inspector : MainEntity
    {
        #region Variables
        internal static string EntitySetName { get { return "norreza_Inspectors"; } }
        internal static string EntityName { get { return "norreza_Inspector"; } }
        private norreza_Inspector _entity { get { return (norreza_Inspector)_entityObj; } set { _entityObj = value; } }
        #endregion

        #region Properties
        /// <summary>
        /// The setter discards its value; the id always comes from the entity's IdInspector.
        /// </summary>
        public override int Id { get { return _entity.IdInspector; } set { } }
        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }
        public string Num
        {
            get { return _entity.Num; }
            set
            {
                _entity.Num = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Num"));
            }
        }
        public string Email
        {
            get { return _entity.Email; }
            set
            {
                _entity.Email = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Email"));
            }
        }
        public string Telephone
        {
            get { return _entity.Tel; }
            set
            {
                _entity.Tel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Telephone"));
            }
        }
        public string Info
        {
            get { return _entity.Info; }
            set
            {
                _entity.Info = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }
        /// <summary>
        /// Unlike the string properties, this setter raises no PropertyChanged, and neither does
        /// Category, which is derived from it.
        /// </summary>
        public bool? IsForSHip
        {
            get { return _entity.IsForShip; }
            set { _entity.IsForShip = value; }
        }
        public Category Category
        {
            // Example: IsForSHip null gives All, true gives Flot, false gives Company.
            get { return IsForSHip == null ? Category.All : IsForSHip.Value ? Category.Flot : Category.Company; }
        }
        public bool IsEmptyInspector
        {
            // An inspector with IdInspector 0 counts as the empty inspector. The parameterless
            // constructor starts with a fresh entity whose int IdInspector defaults to 0, so it
            // reports true until an id is assigned.
            get { return _entity.IdInspector == _emptyInspecorId; }
        }
        #endregion

        #region Variables
        private readonly int _emptyInspecorId = 0;
        #endregion

        #region Ctor
        /// <summary>
        /// The new entity is created here and is not attached to any context.
        /// </summary>
        public NORREZA_Inspector() : base(EntitySetName) { _entity = new norreza_Inspector(); }
        public NORREZA_Inspector(int id) : base(EntitySetName, id) { }
        internal NORREZA_Inspector(norreza_Inspector entity) : base(EntitySetName, entity) { }
        #endregion

        #region Overrides
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // First() throws InvalidOperationException when no inspector has this id.
            _entity = (from item in _context.norreza_Inspectors where item.IdInspector == id select item).First();
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_Inspector();
        }
        #endregion

        #region Methods
        public static ObservableCollection<NORREZA_Inspector> GetAll(Category category)
        {
            bool? isForShip;
            // Company maps to false and Flot to true. Any other value, including All, leaves the
            // filter null, which means no filtering.
            switch (category)
            {
                case Category.Company: isForShip = false;
                    break;
                case Category.Flot: isForShip = true;
                    break;
                default: isForShip = null;
                    break;
            }

            var result = new ObservableCollection<NORREZA_Inspector>();
            // The wrappers keep the entity objects they were given after this context is disposed
            // at the end of the using block.
            using (var context = CreateCurrentContext())
            {
                if (isForShip == null)
                {
                    foreach (var entityItem in context.norreza_Inspectors.OrderBy(item => item.Name))
                        result.Add(new NORREZA_Inspector(entityItem));
                }
                else
                {
                    // Inspectors whose IsForShip is null match too, so All inspectors appear in
                    // both the Company and the Flot lists.
                    foreach (var entityItem in context.norreza_Inspectors.Where(item => item.IsForShip == isForShip || item.IsForShip == null).OrderBy(item => item.Name))
                        result.Add(new NORREZA_Inspector(entityItem));
                }
            }

            return result;
        }

        public static ObservableCollection<NORREZA_Inspector> GetAllNotEmpty(Category category)
        {
            bool? isForShip;
            switch (category)
            {
                case Category.Company:
                    isForShip = false;
                    break;
                case Category.Flot:
                    isForShip = true;
                    break;
                default:
                    isForShip = null;
                    break;
            }

            var result = new ObservableCollection<NORREZA_Inspector>();
            using (var context = CreateCurrentContext())
            {
                if (isForShip == null)
                {
                    // The IdInspector > 0 test drops the empty inspector (id 0) and applies only
                    // to this unfiltered branch.
                    foreach (var entityItem in context.norreza_Inspectors.Where(item => item.IdInspector > 0).OrderBy(item => item.Name))
                        result.Add(new NORREZA_Inspector(entityItem));
                }
                else
                {
                    // Only an exact category match is kept, so All inspectors (null IsForShip) are
                    // left out here, unlike in GetAll.
                    foreach (var entityItem in context.norreza_Inspectors.Where(item => item.IsForShip == isForShip).OrderBy(item => item.Name))
                        result.Add(new NORREZA_Inspector(entityItem));
                }
            }

            return result;
        }

        //--------------------------------------------------------------
        public bool HasInspections()
        {
            bool hasR = true;

            // An All inspector (IsForSHip is null) is checked against every table.
            if (IsForSHip == null)
            {
                // The || operators short-circuit, so later tables are not queried once an earlier
                // one reports inspections.
                hasR = NORREZA_InspectionFlotInner.InspectorHasInspections(this) || NORREZA_InspectionFlotOuter.InspectorHasInspections(this) || NORREZA_InspectionCompany.InspectorHasInspections(this);
            }
            else if (IsForSHip.Value)
            {
                hasR = NORREZA_InspectionFlotInner.InspectorHasInspections(this) || NORREZA_InspectionFlotOuter.InspectorHasInspections(this);
            }
            else
            {
                
                hasR=NORREZA_InspectionCompany.InspectorHasInspections(this);
            }

            return hasR;
        }
        //--------------------------------------------------------------
        public bool HasUsers()
        {
            // Looks up user links by this inspector's Id.
            return NORREZA_Access.IsExistUserForInspector(Id);
        }

        public List<NORREZA_IObservation> GetObservations(DateTime dateFrom, DateTime dateTo)
        {
            // As in HasInspections, a null IsForSHip covers every category.
            if (IsForSHip == null)
            {
                // An All inspector collects observations from all three sources, merged and sorted
                // by the planned inspection's FactDate.
                var all = NORREZA_AnswerObservFlotInner.GetForInspector(Id, dateFrom, dateTo).Concat(NORREZA_AnswerObservFlotOuter.GetForInspector(Id, dateFrom, dateTo)).Concat(NORREZA_AnswerObservCompany.GetForInspector(Id, dateFrom, dateTo));
                return all.OrderBy(item => item.PlannedInspection.FactDate).ToList();
            }
            else if (IsForSHip.Value)
            {
                var list=NORREZA_AnswerObservFlotInner.GetForInspector(Id, dateFrom, dateTo).Concat(NORREZA_AnswerObservFlotOuter.GetForInspector(Id, dateFrom, dateTo));
                return list.OrderBy(item => item.PlannedInspection.FactDate).ToList();
            }
            else
            {
                // Company observations come from a single source and are returned in that source's
                // order, without re-sorting.
                return NORREZA_AnswerObservCompany.GetForInspector(Id, dateFrom, dateTo).ToList();
            }
        }
        //--------------------------------------------------------------
        public override string ToString()
        {
            // Returns Name as stored, which can be null.
            return Name;
        }
        //--------------------------------------------------------------
        public static bool IsUniqueNumber(int? inspectorId, string num)
        {
            bool isUnique = false;
            using (var context=CreateCurrentContext())
            {
                // When an id is given, that inspector's own row is excluded. Example: inspector 5
                // keeping Num "A1" is unique unless another inspector also has "A1"; with no id,
                // any existing "A1" makes it non-unique.
                if (inspectorId.HasValue)
                    isUnique = context.norreza_Inspectors.Where(item => item.Num == num && item.IdInspector != inspectorId.Value).Count() == 0;                
                else
                    isUnique = context.norreza_Inspectors.Where(item => item.Num == num).Count() == 0;
            }
            return isUnique;
        }
        #endregion
    }
}

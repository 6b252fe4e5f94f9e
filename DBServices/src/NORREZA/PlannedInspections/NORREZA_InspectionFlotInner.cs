/*
 * Wraps one norreza_InspFlotInner row as a bindable planned inspection. Its properties read and
 * write the row held by the base class and raise PropertyChanged. Wrappers for the inspection
 * name, inspector, questionnaire, answers and observations are built lazily from the row's
 * navigation properties and cached in fields. The static Get* list methods each open their own
 * context and query the rows together with related rows. They project each row into an instance
 * with a precomputed observation count, and for some queries an overdue-finding count, then call
 * LoadShip before the context is disposed. Status is derived from PlanDate, FactDate, NotifyDays
 * and that overdue count, so its value depends on which query produced the instance.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using DBServices.EDM;
using System.Collections.ObjectModel;
using DBServices.UsualEntity;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace DBServices.NORREZA.PlannedInspections
{
    public class NORREZA_InspectionFlotInner : NORREZA_PlannedInspection, NORREZA_IPlannedInspection
    {
        /// <summary>
        /// Passed to every base constructor below.
        /// </summary>
        internal static string EntitySetName = "norreza_InspFlotInners";

        internal static string EntityName = "norreza_InspFlotInner";

        #region fields

        /// <summary>
        /// Cached wrappers. The getters in the additional Properties region fill them from the
        /// entity's navigation properties when those are loaded. Refresh resets only
        /// _questionnaire.
        /// </summary>
        NORREZA_Questionnaire _questionnaire;

        NORREZA_InspectionName _inspName;

        NORREZA_Inspector _inspector;

        Ship _ship;

        /// <summary>
        /// _observations keeps only answer rows with Observation text, and _answers only rows with
        /// an IdQuestion. Each list wraps the rows in its own NORREZA_AnswerObservFlotInner
        /// objects, so one row can have two wrappers.
        /// </summary>
        ObservableCollection<NORREZA_IObservation> _observations;

        ObservableCollection<NORREZA_IAnswer> _answers;

        ObservableCollection<NORREZA_AnswerObservFlotInner> _answersObservations;

        /// <summary>
        /// The _e fields are written only by the query projections below. Naming a related row
        /// there makes the query select that row together with the inspection row.
        /// </summary>
        norreza_InspectionName _eInspName;

        norreza_Inspector _eInspector;

        norreza_Questionnaire _eQuestionnaire;
        EntityCollection<norreza_QuestionnairePartition> _eQPartitions;

        EntityCollection<norreza_AnswerFlotInner> _eAnswersFlotInner;

        /// <summary>
        /// Value returned by IdInspection while _inspName is null.
        /// </summary>
        int? _idInspection;

        /// <summary>
        /// Number of this inspection's answers with no ClosedDate whose ClosedTillDate is before
        /// today. Null means no query counted it.
        /// </summary>
        int? _countBadObservations = null;

        #endregion

        #region Properties

        /// <summary>
        /// Typed view of the row the base class keeps in _entityObj. The cast throws
        /// InvalidCastException if _entityObj holds another entity type.
        /// </summary>
        private norreza_InspFlotInner _entity
        {
            get { return (norreza_InspFlotInner)_entityObj; }
            set { _entityObj = value; }
        }

        public override int Id
        {
            get
            {
                return _entity.IdInsp;
            }
            set
            {

            }
        }

        public int? IdInspName
        {
            get
            {
                return _entity.IdInspName;
            }
            // The setter needs a value: a null makes Nullable.Value throw
            // InvalidOperationException before the row is touched.
            set
            {
                _entity.IdInspName = value.Value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdInspName"));
            }
        }
        //получает id объекта из ссылки к объекту,
        //если ссылка на объект отсутствует, то получает его из "внутренней" переменной.
        public int? IdInspection
        {
            get
            {
                // This reads the _inspName field, not the InspName property. Until InspName has
                // been read or set, the stored _idInspection is returned even when the row's name
                // reference is loaded.
                if (_inspName != null)
                    return _inspName.InspectionId;
                else
                    return _idInspection;
            }
            set
            {
                _idInspection = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdInspection"));
            }
        }

        /// <summary>
        /// TxtInspName, TxtInspection and TxtInspType return null whenever InspName could not be
        /// built, which is the case while the name reference is not loaded.
        /// </summary>
        public string TxtInspName
        {
            get
            {
                return InspName == null ? null : InspName.Name;
            }
        }

        public string TxtInspection
        {
            get
            {
                return (InspName == null || InspName.Inspection == null) ? null : InspName.Inspection.Name;
            }
        }

        public string TxtInspType
        {
            get
            {
                return (InspName == null || InspName.Inspection == null) ? null : InspName.Inspection.InspectionType.Name;
            }
        }

        public int IdInspector
        {
            get
            {
                return _entity.IdInspector;
            }
            set
            {
                _entity.IdInspector = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdInspector"));
            }
        }

        public DateTime PlanDate
        {
            get
            {
                return _entity.PlanDate;
            }
            set
            {
                _entity.PlanDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PlanDate"));
            }
        }

        public override DateTime? FactDate
        {
            get
            {
                return _entity.FactDate;
            }
            set
            {
                _entity.FactDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FactDate"));
            }
        }

        public int NotifyDays
        {
            get
            {
                return _entity.NotifyDays;
            }
            set
            {
                _entity.NotifyDays = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NotifyDays"));
            }
        }

        public InspStatus Status
        {
            // The rules are tested in order. For a not-yet-done inspection with today as day 10
            // and NotifyDays 5: PlanDate day 16 gives None, day 10 to 15 gives Notification, and
            // day 9 gives Expired. The limits are midnight values, so a PlanDate on day 15 with a
            // time of day is later than the day-15 limit and also gives None.
            get
            {
                if (FactDate == null && PlanDate > DateTime.Now.Date.AddDays(NotifyDays))
                    return InspStatus.None;
                if (FactDate == null && PlanDate >= DateTime.Now.Date && PlanDate <= DateTime.Now.Date.AddDays(NotifyDays))
                    return InspStatus.Notification;
                if (FactDate == null && PlanDate < DateTime.Now.Date)
                    return InspStatus.Expired;
                // _countBadObservations is filled only by the GetAllActual* queries,
                // GetWithStatusRequiredAttention and GetClosed. Anywhere else it stays null, and a null count matches
                // neither this rule nor the next, so a carried-out inspection loaded another way falls
                // through to None.
                if (FactDate != null && _countBadObservations == 0)
                    return InspStatus.MadeGood;
                if (FactDate != null && _countBadObservations > 0)
                    return InspStatus.RequiredAttention;

                return InspStatus.None;
            }
        }

        public int? IdQuestionnaire
        {
            get
            {
                return _entity.IdQuestionnaire;
            }
            set
            {
                _entity.IdQuestionnaire = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdQuestionnaire"));
                // HasQuestionnaire is derived from the same field, so it is announced together
                // with IdQuestionnaire.
                OnPropertyChanged(new PropertyChangedEventArgs("HasQuestionnaire"));
            }
        }

        public bool HasQuestionnaire
        {
            get
            {
                return _entity.IdQuestionnaire.HasValue;
            }
        }

        /// <summary>
        /// Read-only here; within this class only Closed() sets the flag on the row.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                return _entity.Closed;
            }
        }

        public string Notice
        {
            get
            {
                return _entity.Notice;
            }
            set
            {
                _entity.Notice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Notice"));
            }
        }

        /// <summary>
        /// Count of answers carrying Observation text. The queries fill it at load time and
        /// RefreshResult recomputes it; the setter alone does not touch the database.
        /// </summary>
        int _result;
        public int Result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Result"));
            }
        }

        public string Port
        {
            get
            {
                return _entity.Port;
            }
            set
            {
                _entity.Port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public int? IdShip
        {
            get
            {
                return _entity.IdShip;
            }
            set
            {
                // As with IdInspName, a null value throws InvalidOperationException from
                // Nullable.Value.
                _entity.IdShip = value.Value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdShip"));
            }
        }

        /// <summary>
        /// Closed() sets this to true, GetForExport selects rows where it is true, and ExpotrState
        /// reports it ahead of ExportDate.
        /// </summary>
        public bool NeedExport
        {
            get
            {
                return _entity.NeedExport;
            }
            set
            {
                _entity.NeedExport = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NeedExport"));
            }
        }

        public DateTime? ExportDate
        {
            get
            {
                return _entity.ExportDate;
            }
            set
            {
                _entity.ExportDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExportDate"));
            }
        }

        public DateTime? ImportDate
        {
            get
            {
                return _entity.ImportDate;
            }
            set
            {
                _entity.ImportDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ImportDate"));
            }
        }

        public string CompanyComment
        {
            get
            {
                return _entity.CompanyComment;
            }
            set
            {
                _entity.CompanyComment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyComment"));
            }
        }

        /// <summary>
        /// False only for a closed inspection without IdQuestionnaire. Every open inspection counts
        /// as linked, with or without a questionnaire.
        /// </summary>
        public bool HasLinkWithQuestionnaire
        {
            get
            {
                return IsClosed == false || IdQuestionnaire != null;
            }
        }

        public string ExpotrState
        {
            get
            {
                // NeedExport wins over ExportDate. A row marked for export shows the ReadySend
                // name even if it was exported before. Otherwise the export date is shown as a
                // short date in the current culture, or null if the row was never exported.
                if (NeedExport)
                    return InspExportState.ReadySend.ToString();
                else if (ExportDate != null)
                    return ((DateTime)ExportDate).ToShortDateString();
                else return null;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Starts from a new row that no context tracks, with IdInspName and IdShip at -1 until the
        /// caller sets them.
        /// </summary>
        public NORREZA_InspectionFlotInner()
            : base(EntitySetName)
        {
            _entity = new norreza_InspFlotInner();
            _entity.IdInspName = -1;
            _entity.IdShip = -1;
        }

        public NORREZA_InspectionFlotInner(int id)
            : base(EntitySetName, id)
        {
        }

        internal NORREZA_InspectionFlotInner(norreza_InspFlotInner entity)
            : base(EntitySetName, entity)
        {

        }

        /// <summary>
        /// Loads the row by IdInsp into a new context kept in _context, including the name,
        /// inspection, inspection type, inspector and questionnaire, with the observation count
        /// computed in the same query. The projection builds a temporary instance, so only its row
        /// and count are copied into this one. _countBadObservations keeps whatever value it had.
        /// First throws InvalidOperationException when no row has that id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            NORREZA_InspectionFlotInner tmp = _context.norreza_InspFlotInners.Include(NORREZA_InspectionName.EntityName + "." + NORREZA_Inspection.EntityName + "." + NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName).
                Where(item => item.IdInsp == id).Select(item =>
                    new NORREZA_InspectionFlotInner
                    {
                        _entity = item,
                        _eInspName = item.norreza_InspectionName,
                        _eInspector = item.norreza_Inspector,
                       _eQuestionnaire = item.norreza_Questionnaire,
                        _result = _context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.Observation != null)
                    }).First();
            _entity = tmp._entity;
            _result = tmp._result;
            // LoadShip does nothing when Ship is already set, so a reload keeps the existing Ship
            // even if IdShip has changed.
            LoadShip();
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_InspectionFlotInner();
        }

        /// <summary>
        /// Reloads the row into a fresh context and drops the cached questionnaire. The empty
        /// property name tells bound views that every property may have changed. The cached name,
        /// inspector, answers and observations are kept.
        /// </summary>
        public void Refresh()
        {
            createContextAndEntity(Id);
            _questionnaire = null;
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }

        public void RefreshObservationList()
        {
            // Replaces Observations with a list fetched for this inspection through
            // NORREZA_AnswerObservFlotInner. The property setter raises the change.
            Observations = NORREZA_AnswerObservFlotInner.GetObservationsForInspection(this);
        }

        /// <summary>
        /// Recomputes Result from the database with the rule the queries use: answers of this
        /// inspection whose Observation is not null. With three such answers and two without,
        /// Result becomes 3.
        /// </summary>
        public override void RefreshResult()
        {
            if (_context == null)
                AttachEntityToNewContext(null);
            Result = _context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == Id && observ.Observation != null);
        }

        public void LoadShip()
        {
            // Builds the Ship from IdShip only once. While Ship is set, later calls return at
            // once.
            if (IdShip.HasValue && Ship == null)
                Ship = new Ship((int)IdShip);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Lists every open inspection ordered by PlanDate, with both counts filled so Status can
        /// give any of its values. The query is deferred and runs only when the foreach enumerates
        /// it. That loop, and each LoadShip call, must therefore stay inside the using block,
        /// before the context is disposed.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetAllActual()
        {
            ObservableCollection<NORREZA_IPlannedInspection> inspsObserv = new ObservableCollection<NORREZA_IPlannedInspection>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Taken once so every row's overdue count uses the same cutoff. A finding due
                // today is not yet overdue, because the test is ClosedTillDate < today.
                DateTime today = DateTime.Now.Date;

                IEnumerable<NORREZA_InspectionFlotInner> inspsTmp = context.norreza_InspFlotInners.Include(NORREZA_InspectionName.EntityName + "." + NORREZA_Inspection.EntityName + "." + NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName)
                    .Where(item => item.Closed == false).OrderBy(item => item.PlanDate).
                    Select(item =>
                        new NORREZA_InspectionFlotInner
                        {
                            _entity = item,
                            _eInspName = item.norreza_InspectionName,
                            _eInspector = item.norreza_Inspector,
                            _eQuestionnaire = item.norreza_Questionnaire,
                           _result = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.Observation != null),
                            _countBadObservations = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.ClosedDate == null && observ.ClosedTillDate < today)
                        });

                foreach (NORREZA_InspectionFlotInner insp in inspsTmp)
                {
                    insp.LoadShip();
                    inspsObserv.Add(insp);
                }
            }

            return inspsObserv;

        }

        /// <summary>
        /// Returns open inspections that are not yet carried out and whose PlanDate lies in the
        /// inclusive range, ordered by PlanDate. The overdue count is not filled; Status does not
        /// use it while FactDate is null.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetScheduled(DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<NORREZA_IPlannedInspection> inspsObserv = new ObservableCollection<NORREZA_IPlannedInspection>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IEnumerable<NORREZA_InspectionFlotInner> inspsTmp = context.norreza_InspFlotInners.Include(NORREZA_InspectionName.EntityName + "." + NORREZA_Inspection.EntityName + "." + NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName)
                    .Where(item => item.Closed == false && item.FactDate == null && item.PlanDate >= dateFrom && item.PlanDate <= dateTo).OrderBy(item => item.PlanDate).
                    Select(item =>
                        new NORREZA_InspectionFlotInner
                        {
                            _entity = item,
                            _eInspName = item.norreza_InspectionName,
                            _eInspector = item.norreza_Inspector,
                            _eQuestionnaire = item.norreza_Questionnaire,
                           _result = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.Observation != null)
                        });

                foreach (NORREZA_InspectionFlotInner insp in inspsTmp)
                {
                    insp.LoadShip();
                    inspsObserv.Add(insp);
                }
            }

            return inspsObserv;
        }

        /// <summary>
        /// Same rows and counts as GetAllActual, narrowed to one ship. A null ship falls back to
        /// the unfiltered list instead of failing.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetAllActualForShip(Ship ship)
        {
            if (ship == null)
                return GetAllActual();

            ObservableCollection<NORREZA_IPlannedInspection> inspsObserv = new ObservableCollection<NORREZA_IPlannedInspection>();

            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                DateTime today = DateTime.Now.Date;

                IEnumerable<NORREZA_InspectionFlotInner> inspsTmp = context.norreza_InspFlotInners.Include(NORREZA_InspectionName.EntityName + "." + NORREZA_Inspection.EntityName + "." + NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName)
                    .Where(item => item.Closed == false && item.IdShip == ship.Id).OrderBy(item => item.PlanDate).
                    Select(item =>
                        new NORREZA_InspectionFlotInner
                        {
                            _entity = item,
                            _eInspName = item.norreza_InspectionName,
                            _eInspector = item.norreza_Inspector,
                            _eQuestionnaire = item.norreza_Questionnaire,
                           _result = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.Observation != null),
                            _countBadObservations = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.ClosedDate == null && observ.ClosedTillDate < today)
                        });

                foreach (NORREZA_InspectionFlotInner insp in inspsTmp)
                {
                    insp.LoadShip();
                    inspsObserv.Add(insp);
                }
            }

            return inspsObserv;
        }

        /// <summary>
        /// Same rows and counts as GetAllActual, narrowed to one inspector by IdInspector. A null
        /// inspector falls back to the unfiltered list.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetAllActualForInspector(NORREZA_Inspector inspector)
        {
            if (inspector == null)
                return GetAllActual();

            ObservableCollection<NORREZA_IPlannedInspection> inspsObserv = new ObservableCollection<NORREZA_IPlannedInspection>();

            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                DateTime today = DateTime.Now.Date;

                IEnumerable<NORREZA_InspectionFlotInner> inspsTmp = context.norreza_InspFlotInners.Include(NORREZA_InspectionName.EntityName + "." + NORREZA_Inspection.EntityName + "." + NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName)
                    .Where(item => item.Closed == false && item.IdInspector == inspector.Id).OrderBy(item => item.PlanDate).
                    Select(item =>
                        new NORREZA_InspectionFlotInner
                        {
                            _entity = item,
                            _eInspName = item.norreza_InspectionName,
                            _eInspector = item.norreza_Inspector,
                            _eQuestionnaire = item.norreza_Questionnaire,
                           _result = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.Observation != null),
                            _countBadObservations = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.ClosedDate == null && observ.ClosedTillDate < today)
                        });

                foreach (NORREZA_InspectionFlotInner insp in inspsTmp)
                {
                    insp.LoadShip();
                    inspsObserv.Add(insp);
                }
            }

            return inspsObserv;
        }

        /// <summary>
        /// Null arguments are resolved by delegation. Without an inspector the per-ship list is
        /// used, which without a ship becomes GetAllActual. Without a ship, the per-inspector list
        /// is used. Only when both are given does the combined filter below run.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetAllActualForShipAndInspector(Ship ship, NORREZA_Inspector inspector)
        {
            if (inspector == null)
                return GetAllActualForShip(ship);

            if (ship == null)
                return GetAllActualForInspector(inspector);

            ObservableCollection<NORREZA_IPlannedInspection> inspsObserv = new ObservableCollection<NORREZA_IPlannedInspection>();

            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                DateTime today = DateTime.Now.Date;

                IEnumerable<NORREZA_InspectionFlotInner> inspsTmp = context.norreza_InspFlotInners.Include(NORREZA_InspectionName.EntityName + "." + NORREZA_Inspection.EntityName + "." + NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName)
                    .Where(item => item.Closed == false && item.IdShip == ship.Id && item.IdInspector == inspector.Id).OrderBy(item => item.PlanDate).
                    Select(item =>
                        new NORREZA_InspectionFlotInner
                        {
                            _entity = item,
                            _eInspName = item.norreza_InspectionName,
                            _eInspector = item.norreza_Inspector,
                            _eQuestionnaire = item.norreza_Questionnaire,
                           _result = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.Observation != null),
                            _countBadObservations = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.ClosedDate == null && observ.ClosedTillDate < today)
                        });

                foreach (NORREZA_InspectionFlotInner insp in inspsTmp)
                {
                    insp.LoadShip();
                    inspsObserv.Add(insp);
                }
            }

            return inspsObserv;
        }

        /// <summary>
        /// Returns open inspections not carried out whose PlanDate is in the range and before
        /// today. The effective upper end is therefore the earlier of dateTo and yesterday: with
        /// the range day 1 to day 20 and today day 10, PlanDate days 1 to 9 qualify. ToList runs
        /// the query at once, before the loop. The overdue count is left unfilled because FactDate
        /// is null for every row returned.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetWithStatusExpired(DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<NORREZA_IPlannedInspection> inspsObserv = new ObservableCollection<NORREZA_IPlannedInspection>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                DateTime today = DateTime.Now.Date;
                List<NORREZA_InspectionFlotInner> inspsTmp = context.norreza_InspFlotInners.Include(NORREZA_InspectionName.EntityName + "." + NORREZA_Inspection.EntityName + "." + NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName)
                    .Where(item => item.Closed == false && item.PlanDate >= dateFrom && item.PlanDate <= dateTo && item.FactDate == null && item.PlanDate < today).OrderBy(item => item.PlanDate).
                    Select(item =>
                        new NORREZA_InspectionFlotInner
                        {
                            _entity = item,
                            _eInspName = item.norreza_InspectionName,
                            _eInspector = item.norreza_Inspector,
                            _eQuestionnaire = item.norreza_Questionnaire,
                           _result = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.Observation != null)
                        }).ToList();

                foreach (NORREZA_InspectionFlotInner insp in inspsTmp)
                {
                    insp.LoadShip();
                    inspsObserv.Add(insp);
                }
            }

            return inspsObserv;
        }

        public static ObservableCollection<NORREZA_IPlannedInspection> GetWithStatusRequiredAttention(DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<NORREZA_IPlannedInspection> inspsObserv = new ObservableCollection<NORREZA_IPlannedInspection>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                DateTime today = DateTime.Now.Date;
                // This keeps open inspections carried out within the range that still have at
                // least one finding overdue and not closed. It orders them by fact date, not plan
                // date. Each item gets its overdue-finding count, so its Status reads
                // RequiredAttention.
                List<NORREZA_InspectionFlotInner> inspsTmp = context.norreza_InspFlotInners.Include(NORREZA_InspectionName.EntityName + "." + NORREZA_Inspection.EntityName + "." + NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName)
                    .Where(item => item.Closed == false && item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo &&
                    context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.ClosedDate == null && observ.ClosedTillDate < today) > 0).
                    OrderBy(item => item.FactDate).
                    Select(item =>
                        new NORREZA_InspectionFlotInner
                        {
                            _entity = item,
                            _eInspName = item.norreza_InspectionName,
                            _eInspector = item.norreza_Inspector,
                            _eQuestionnaire = item.norreza_Questionnaire,
                           _result = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.Observation != null),
                            _countBadObservations = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.ClosedDate == null && observ.ClosedTillDate < today)
                        }).ToList();

                // The rows are already materialised by ToList, but LoadShip still runs inside the
                // using block like in the other list methods.
                foreach (NORREZA_InspectionFlotInner insp in inspsTmp)
                {
                    insp.LoadShip();
                    inspsObserv.Add(insp);
                }
            }

            return inspsObserv;
        }

        /// <summary>
        /// Returns carried-out inspections, open or closed, with FactDate in the inclusive range,
        /// for the given ships and for inspection names whose IdInsp is listed in inspIds. Results
        /// are not ordered. Because no overdue count is filled, Status for these rows gives None. A
        /// null ships list throws in Select before any query runs; with an empty list no ship id
        /// can match.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetSireCompanyForShips(List<Ship> ships, DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<NORREZA_IPlannedInspection> inspsObserv = new ObservableCollection<NORREZA_IPlannedInspection>();
            int[] inspIds = { 0, 1 };
            // Ship ids are collected in memory so the query can test membership with Contains.
            int[] shipIds = ships.Select(item => item.Id).ToArray();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                List<NORREZA_InspectionFlotInner> inspsTmp = context.norreza_InspFlotInners.Include(NORREZA_InspectionName.EntityName + "." + NORREZA_Inspection.EntityName + "." + NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName).
                     Where(item => item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo && inspIds.Contains(item.norreza_InspectionName.IdInsp) && shipIds.Contains(item.IdShip)).
                    Select(item =>
                        new NORREZA_InspectionFlotInner
                        {
                            _entity = item,
                            _eInspName = item.norreza_InspectionName,
                            _eInspector = item.norreza_Inspector,
                            _eQuestionnaire = item.norreza_Questionnaire,
                           _result = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.Observation != null)
                        }).ToList();

                foreach (NORREZA_InspectionFlotInner insp in inspsTmp)
                {
                    insp.LoadShip();
                    inspsObserv.Add(insp);
                }
            }

            return inspsObserv;
        }

        /// <summary>
        /// Returns closed inspections with FactDate in the inclusive range, ordered by FactDate.
        /// Rows without a FactDate fail the range test and are left out. The overdue count is
        /// filled, so each row's Status reads MadeGood when the count is 0 and RequiredAttention
        /// when it is above 0.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetClosed(DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<NORREZA_IPlannedInspection> inspsObserv = new ObservableCollection<NORREZA_IPlannedInspection>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                DateTime today = DateTime.Now.Date;
                IEnumerable<NORREZA_InspectionFlotInner> inspsTmp = context.norreza_InspFlotInners.Include(NORREZA_InspectionName.EntityName + "." + NORREZA_Inspection.EntityName + "." + NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName)
                    .Where(item => item.Closed == true && item.FactDate >= dateFrom && item.FactDate <= dateTo).OrderBy(item => item.FactDate).
                    Select(item =>
                        new NORREZA_InspectionFlotInner
                        {
                            _entity = item,
                            _eInspName = item.norreza_InspectionName,
                            _eInspector = item.norreza_Inspector,
                            _eQuestionnaire = item.norreza_Questionnaire,
                           _result = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.Observation != null),
                            _countBadObservations = context.norreza_AnswerFlotInners.Count(observ => observ.IdInsp == item.IdInsp && observ.ClosedDate == null && observ.ClosedTillDate < today)
                        });
                foreach (NORREZA_InspectionFlotInner insp in inspsTmp)
                {
                    insp.LoadShip();
                    inspsObserv.Add(insp);
                }
            }

            return inspsObserv;

        }

        /// <summary>
        /// True when any inspection, open or closed, names this inspector. The inspector must not
        /// be null, since its Id is read to build the query.
        /// </summary>
        internal static bool InspectorHasInspections(NORREZA_Inspector inspector)
        {
            bool result = false;
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                result = context.norreza_InspFlotInners.Where(item => item.IdInspector == inspector.Id).Count() > 0;
            }
            return result;
        }

        /// <summary>
        /// Writes the questionnaire id through a short-lived context. With
        /// saveForInspNameAsDefault, it also stores the id on the inspection name row, and both
        /// changes go out in one SaveChanges. The work happens only when _context is null; when
        /// this object already holds a context, the call changes nothing.
        /// </summary>
        public void SaveIdQuestionnaire(int idQuestionnaire, bool saveForInspNameAsDefault)
        {
            if (_context == null)
            {
                using (MainContext context = MainEntity.CreateCurrentContext())
                {
                    // Attach comes first because it marks the row unchanged. Only property changes
                    // made after it are tracked and saved.
                    context.Attach(_entity);
                    _entity.IdQuestionnaire = idQuestionnaire;

                    if (saveForInspNameAsDefault)
                        _entity.norreza_InspectionName.IdQuestionnaire = idQuestionnaire;

                    context.SaveChanges();
                    OnPropertyChanged(new PropertyChangedEventArgs("IdQuestionnaire"));
                }
            }
        }

        /// <summary>
        /// Marks the row closed and ready for export in a single save. ExpotrState then shows
        /// ReadySend, GetForExport picks the row up, and the queries for open inspections no longer
        /// return it. No PropertyChanged is raised here.
        /// </summary>
        public void Closed()
        {
            if (_context == null)
                AttachEntityToNewContext(null);
            _entity.NeedExport = true;
            _entity.Closed = true;
            _context.SaveChanges();
        }

        /// <summary>
        /// Answers is set first, and its setter clears Observations. Questionnaire.Load then
        /// receives this inspection. Questionnaire is null when IdQuestionnaire is null, so a
        /// questionnaire must be assigned before this call.
        /// </summary>
        public void LoadResultsWithQuestionnaire()
        {
            Answers = NORREZA_AnswerObservFlotInner.GetAnswersForInspection(this);
            Questionnaire.Load(this);
        }

        /// <summary>
        /// Runs on the caller's context, so the returned object's rows are tracked by that context.
        /// Besides the name, inspection and type, it includes the questionnaire with its partitions
        /// and all answer rows, so these come back in the same query. First throws
        /// InvalidOperationException when IdInsp matches no row.
        /// </summary>
        public static NORREZA_IPlannedInspection GetFullInspection(int IdInsp, MainContext context)
        {
            return context.norreza_InspFlotInners.Include(NORREZA_InspectionName.EntityName + "." + NORREZA_Inspection.EntityName + "." + NORREZA_InspectionType.EntityName)
                .Include(NORREZA_Questionnaire.EntityName + "." + NORREZA_QuestionnairePartition.EntitySetName)
                .Include(NORREZA_AnswerObservFlotInner.EntitySetName)
                .Where(item => item.IdInsp == IdInsp).Select(item =>
                    new NORREZA_InspectionFlotInner
                    {
                        _entity = item,
                        _eInspName = item.norreza_InspectionName,
                        _eQuestionnaire = item.norreza_Questionnaire,
                        _eAnswersFlotInner = item.norreza_AnswerFlotInners,
                       _eQPartitions = item.norreza_Questionnaire.norreza_QuestionnairePartitions
                    }).First();
        }

        /// <summary>
        /// Enumerated here while the caller's context is open, and the returned objects hold rows
        /// tracked by that context. Only the answer rows are selected besides the inspection row.
        /// An empty inspIds list gives an empty result.
        /// </summary>
        public static ObservableCollection<NORREZA_InspectionFlotInner> GetForImport(MainContext context, List<int> inspIds)
        {
            ObservableCollection<NORREZA_InspectionFlotInner> result = new ObservableCollection<NORREZA_InspectionFlotInner>();
            IEnumerable<NORREZA_InspectionFlotInner> inspsTmp = context.norreza_InspFlotInners.Where(item => inspIds.Contains(item.IdInsp)).
                    Select(item =>
                        new NORREZA_InspectionFlotInner
                        {
                            _entity = item,
                            _eAnswersFlotInner = item.norreza_AnswerFlotInners
                        });
            foreach (NORREZA_InspectionFlotInner insp in inspsTmp)
                result.Add(insp);

            return result;
        }

        /// <summary>
        /// Returns one ship's rows that are marked NeedExport, with the name chain, inspector and
        /// answers, not ordered. The query is enumerated here on the caller's context.
        /// </summary>
        public static ObservableCollection<NORREZA_InspectionFlotInner> GetForExport(Ship ship, MainContext context)
        {
            ObservableCollection<NORREZA_InspectionFlotInner> result = new ObservableCollection<NORREZA_InspectionFlotInner>();
            IEnumerable<NORREZA_InspectionFlotInner> inspsTmp = context.norreza_InspFlotInners.Include(NORREZA_InspectionName.EntityName + "." + NORREZA_Inspection.EntityName + "." + NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_AnswerObservFlotInner.EntitySetName)
                .Where(item => item.NeedExport == true && item.IdShip == ship.Id).Select(item =>
                    new NORREZA_InspectionFlotInner
                    {
                        _entity = item,
                        _eInspName = item.norreza_InspectionName,
                        _eInspector = item.norreza_Inspector,
                        _eAnswersFlotInner = item.norreza_AnswerFlotInners
                    });
            foreach (NORREZA_InspectionFlotInner insp in inspsTmp)
                result.Add(insp);

            return result;
        }
        #endregion

        #region Observation
        /// <summary>
        /// Creates a new context, hands it back through ListContext, and attaches each observation
        /// to it. The caller owns that context; it is not disposed here. Reading Observations may
        /// first fetch the list. Each item is cast to NORREZA_AnswerObservFlotInner, so an
        /// observation of another type throws InvalidCastException.
        /// </summary>
        internal override void AttachObservationToListContext(out MainContext ListContext)
        {
            ListContext = MainEntity.CreateCurrentContext();
            foreach (NORREZA_AnswerObservFlotInner spObserv in Observations)
            {
                spObserv.AttachEntityToListContext(ListContext);
            }
        }

        /// <summary>
        /// Reverses AttachObservationToListContext by detaching each observation. The list context
        /// itself is not disposed here.
        /// </summary>
        internal override void DetachObservationFromListContext()
        {
            foreach (NORREZA_AnswerObservFlotInner spObserv in Observations)
            {
                spObserv.DetachEntityFromContext(null);
            }
        }

        #endregion

        #region additional Properties
        public NORREZA_Questionnaire Questionnaire
        {
            get
            {
                // Built once and cached. The wrapper comes from the loaded questionnaire row when
                // that reference is loaded, otherwise from the NORREZA_Questionnaire(int)
                // constructor. It is null when IdQuestionnaire is null. After IdQuestionnaire
                // changes, the old wrapper stays until Refresh or the setter replaces it.
                if (_questionnaire == null && IdQuestionnaire != null && _entity.norreza_QuestionnaireReference.IsLoaded == true)
                    _questionnaire = new NORREZA_Questionnaire(_entity.norreza_Questionnaire);
                else if (_questionnaire == null && IdQuestionnaire != null)
                    _questionnaire = new NORREZA_Questionnaire((int)IdQuestionnaire);
                return _questionnaire;
            }

            set
            {
                _questionnaire = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Questionnaire"));
            }
        }

        public NORREZA_InspectionName InspName
        {
            get
            {
                // Built only when the name reference is loaded. Otherwise the result is null and
                // nothing is cached, so a later read tries again. The nested Inspection is set
                // only when that reference is loaded too, and TxtInspection and TxtInspType depend
                // on it.
                if (_inspName == null && _entity.norreza_InspectionNameReference.IsLoaded)
                {
                    _inspName = new NORREZA_InspectionName(_entity.norreza_InspectionName);
                    if (_entity.norreza_InspectionName.norreza_InspectionReference.IsLoaded)
                        _inspName.Inspection = new NORREZA_Inspection(_entity.norreza_InspectionName.norreza_Inspection);
                }
                return _inspName;
            }

            set
            {
                _inspName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InspName"));
            }
        }

        public NORREZA_Inspector Inspector
        {
            get
            {
                // Like InspName, built only from a loaded inspector reference; otherwise null and
                // retried on the next read.
                if (_inspector == null && _entity.norreza_InspectorReference.IsLoaded)
                    _inspector = new NORREZA_Inspector(_entity.norreza_Inspector);
                return _inspector;
            }

            set
            {
                _inspector = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Inspector"));
            }
        }

        public Ship Ship
        {
            get
            {
                // Filled by LoadShip, which every list query calls right after projection.
                return _ship;
            }

            set
            {
                _ship = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ship"));
            }
        }

        public ObservableCollection<NORREZA_AnswerObservFlotInner> AnswersObservetions
        { get
            {
                // Holds every answer row, with or without Observation text, ordered by ID with
                // QuestionInPartitionComparer. It stays null while the answer collection is not
                // loaded. With no setter, once built it is never rebuilt.
                if (_answersObservations == null && _entity.norreza_AnswerFlotInners.IsLoaded)
                {
                    ObservableCollection<NORREZA_AnswerObservFlotInner> answersObservs = new ObservableCollection<NORREZA_AnswerObservFlotInner>();
                    _answersObservations = new ObservableCollection<NORREZA_AnswerObservFlotInner>();
                    foreach (norreza_AnswerFlotInner eObserv in _entity.norreza_AnswerFlotInners)
                        answersObservs.Add(new NORREZA_AnswerObservFlotInner(eObserv));
                    foreach (NORREZA_AnswerObservFlotInner observ in answersObservs.OrderBy(item => item.ID, new QuestionInPartitionComparer()))
                        _answersObservations.Add(observ);
                }
                return _answersObservations;
            }
        }

        public override ObservableCollection<NORREZA_IObservation> Observations
        {
            get
            {
                // Observations are answers with a non-null Observation text. If the answers are
                // not loaded with the entity, the list is fetched through
                // NORREZA_AnswerObservFlotInner instead.
                if (_observations == null && _entity.norreza_AnswerFlotInners.IsLoaded)
                {
                    _observations = new ObservableCollection<NORREZA_IObservation>();
                    foreach (norreza_AnswerFlotInner eObserv in _entity.norreza_AnswerFlotInners.Where(obs => obs.Observation != null))
                        _observations.Add(new NORREZA_AnswerObservFlotInner(eObserv));
                }
                else if (_observations == null)
                    RefreshObservationList();
                return _observations;
            }

            set
            {
                // Setting null, as the Answers setter does, makes the next read rebuild the list.
                _observations = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Observations"));
            }
        }

        public override ObservableCollection<NORREZA_IAnswer> Answers
        {
            get
            {
                // Keeps only rows with an IdQuestion. Unlike Observations, this stays null when
                // the answers are neither loaded nor set, instead of fetching them.
                if (_answers == null && _entity.norreza_AnswerFlotInners.IsLoaded)
                {
                    _answers = new ObservableCollection<NORREZA_IAnswer>();
                    foreach (norreza_AnswerFlotInner eObserv in _entity.norreza_AnswerFlotInners.Where(answ => answ.IdQuestion != null))
                        _answers.Add(new NORREZA_AnswerObservFlotInner(eObserv));
                }
                return _answers;
            }

            set
            {
                _answers = value;
                // Observations is cleared so the next read builds it again rather than keeping a
                // list from before the new answers.
                Observations = null;
                OnPropertyChanged(new PropertyChangedEventArgs("Answers"));
            }
        }
        #endregion

        /// <summary>
        /// Explicit interface member that forwards to the base class RefreshProperties.
        /// </summary>
        void NORREZA_IPlannedInspection.RefreshProperties()
        {
            base.RefreshProperties();
        }
    }
}

/*
 * Wraps one company inspection row (norreza_InspCompany) as a bindable planned-inspection object.
 * Its properties read and write the underlying entity and raise PropertyChanged, and they build
 * wrapper objects for the related inspection name, inspector, questionnaire and answer rows from
 * whatever navigation data is already loaded. Static query methods load lists filtered by closed
 * flag, dates and open observations, each inside its own short-lived context. Those lists project
 * each row together with an observation count, and sometimes a count of open overdue observations,
 * which the Status property then uses. Instance methods reload, close or save the entity through
 * the context kept in _context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DBServices.UsualEntity;
using System.Collections.ObjectModel;
using System.Data.Objects;

using System.Data.Objects.SqlClient;
using DBServices.EDM;

namespace DBServices.NORREZA.PlannedInspections
{
    /// <summary>
    /// Company-level planned inspection. Members the interface requires but that have no column
    /// here (ship, port, export fields) return fixed empty values.
    /// </summary>
    public class NORREZA_InspectionCompany : NORREZA_PlannedInspection, NORREZA_IPlannedInspection
    {
        /// <summary>
        /// Entity set name handed to the base constructors.
        /// </summary>
        internal static string EntitySetName
        {
            get { return "norreza_InspCompanies"; }
        }

        internal static string EntityName
        {
            get { return "norreza_InspCompany"; }
        }

        /// <summary>
        /// Cached wrapper objects. Each is built on first read from loaded navigation data and then
        /// kept until a setter replaces it or, for _questionnaire only, Refresh clears it.
        /// </summary>
        private NORREZA_Questionnaire _questionnaire = null;
        private NORREZA_InspectionName _inspName = null;
        private NORREZA_Inspector _inspector = null;
        private ObservableCollection<NORREZA_AnswerObservCompany> _answersObservations = null;
        private ObservableCollection<NORREZA_IObservation> _observations = null;
        private ObservableCollection<NORREZA_IAnswer> _answers = null;
        /// <summary>
        /// The three _e fields are written only inside query projections. Selecting these
        /// navigation properties in the projection makes the query fetch the related rows together
        /// with the inspection.
        /// </summary>
        private norreza_InspectionName _eInspName;
        private norreza_Inspector _eInspector;
        private norreza_Questionnaire _eQuestionnaire;
        /// <summary>
        /// Count of answer rows with a non-null Observation. It is filled by projections and by
        /// RefreshResult and exposed as Result.
        /// </summary>
        private int _result;

        /// <summary>
        /// Typed view of the base _entityObj. A cast of any other entity type throws
        /// InvalidCastException.
        /// </summary>
        private norreza_InspCompany _entity
        {
            get
            {
                return (norreza_InspCompany)_entityObj;
            }
            set
            {
                _entityObj = value;
            }
        }

        /// <summary>
        /// The id always comes from the entity's IdInsp, and assignment is ignored.
        /// </summary>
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

        #region EDM norreza_InspCompany

        /// <summary>
        /// Setting null is not accepted, because reading Value on an empty int? throws
        /// InvalidOperationException before the entity changes.
        /// </summary>
        public int? IdInspName
        {
            get
            {
                return _entity.IdInspName;
            }
            set
            {
                _entity.IdInspName = value.Value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdInspName"));
            }
        }

        private int? _idInspection = null;
        /// <summary>
        /// Reads the _inspName field rather than the InspName property. Until InspName has been
        /// read, or its setter has been called, the value stored through this setter is returned
        /// even when the reference is loaded.
        /// </summary>
        public int? IdInspection
        {
            get
            {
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
        /// The three Txt properties go through InspName. They are null whenever the inspection name
        /// reference was not loaded with the entity.
        /// </summary>
        public string TxtInspName
        {
            get
            {
                return InspName != null ? InspName.Name : null;
            }
        }

        public string TxtInspection
        {
            get
            {
                return InspName != null && InspName.Inspection != null ? InspName.Inspection.Name : null;
            }
        }

        /// <summary>
        /// The type name also needs InspName.Inspection, which is set only when the nested
        /// inspection reference was loaded.
        /// </summary>
        public string TxtInspType
        {
            get
            {
                return InspName != null && InspName.Inspection != null ? InspName.Inspection.InspectionType.Name : null;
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

        /// <summary>
        /// Status is derived and never stored. The first three branches handle inspections without
        /// a FactDate, and the last two use the open overdue observation count. Example with today
        /// = 10 Jan and NotifyDays = 5: a PlanDate of 16 Jan is after 15 Jan, so None; a PlanDate
        /// of 12 Jan falls between 10 and 15 Jan, so Notification; a PlanDate of 9 Jan is before
        /// today, so Expired.
        /// </summary>
        public InspStatus Status
        {
            get
            {
                // Dates are compared with DateTime.Now.Date, so the status can change as the clock
                // passes midnight without any data change.
                if (FactDate == null && (PlanDate > DateTime.Now.Date.AddDays(NotifyDays)))
                    return InspStatus.None;
                if (FactDate == null && (PlanDate >= DateTime.Now.Date &&
                                         PlanDate <= DateTime.Now.Date.AddDays(NotifyDays)))
                    return InspStatus.Notification;

                if (FactDate == null && PlanDate < DateTime.Now.Date)
                    return InspStatus.Expired;

                // _countBadObservations is filled only by GetAllActual, GetAllActualForInspector,
                // GetWithStatusRequiredAttention and GetClosed. On objects loaded any other way it stays null, and a
                // null count fails both the == 0 and the > 0 test, so a done inspection then falls
                // through to None.
                if (FactDate != null && _countBadObservations == 0)
                    return InspStatus.MadeGood;
                // Example: a FactDate set and 2 open observations whose ClosedTillDate is before
                // today gives RequiredAttention. With 0 such observations the result is MadeGood.
                if (FactDate != null && _countBadObservations > 0)
                    return InspStatus.RequiredAttention;
                return InspStatus.None;
            }
        }

        /// <summary>
        /// Setting the id does not reset the cached _questionnaire wrapper.
        /// </summary>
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
                // HasQuestionnaire is derived from this id, so its binding must be told about the
                // change as well.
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
        /// Result is the observation count. It is filled by the query projections or by
        /// RefreshResult, not computed on read.
        /// </summary>
        public int Result { get { return _result; } set { _result = value; OnPropertyChanged(new PropertyChangedEventArgs("Result")); } }

        /// <summary>
        /// These members satisfy the interface only. Port and IdShip ignore assignment.
        /// </summary>
        public string Port { get { return null; } set { } }
        public int? IdShip { get { return null; } set { } }
        /// <summary>
        /// The export and comment members read as false or null but throw on assignment, so callers
        /// must not write them for company inspections.
        /// </summary>
        public bool NeedExport { get { return false; } set { throw new Exception("У инспекций компании нет такого поля!"); } }
        public DateTime? ExportDate { get { return null; } set { throw new Exception("У инспекций компании нет такого поля!"); } }
        public DateTime? ImportDate { get { return null; } set { throw new Exception("У инспекций компании нет такого поля!"); } }
        public string CompanyComment { get { return null; } set { throw new Exception("У инспекций компании нет такого поля!"); } }
        #endregion

        /// <summary>
        /// False only for a closed inspection with no questionnaire. Every open inspection counts
        /// as linked.
        /// </summary>
        public bool HasLinkWithQuestionnaire { get { return !IsClosed || IdQuestionnaire != null; } }
        public string ExpotrState { get { return null; } }

        #region доп. свойства
        /// <summary>
        /// When the navigation reference is loaded, the wrapper is built from it. Otherwise it is
        /// built from the id alone. It stays null while IdQuestionnaire is null.
        /// </summary>
        public NORREZA_Questionnaire Questionnaire
        {
            get
            {
                if (_questionnaire == null && IdQuestionnaire != null && _entity.norreza_QuestionnaireReference.IsLoaded)
                    _questionnaire = new NORREZA_Questionnaire(_entity.norreza_Questionnaire);
                else if (_questionnaire == null && IdQuestionnaire != null)
                    _questionnaire = new NORREZA_Questionnaire(IdQuestionnaire.Value);
                return _questionnaire;
            }
            set
            {
                _questionnaire = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Questionnaire"));
            }
        }

        /// <summary>
        /// Returns null unless the inspection name reference was loaded with the entity. The nested
        /// Inspection is attached only when its own reference was loaded as well.
        /// </summary>
        public NORREZA_InspectionName InspName
        {
            get
            {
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

        /// <summary>
        /// Returns null unless the inspector reference is loaded, and the result is cached after
        /// that.
        /// </summary>
        public NORREZA_Inspector Inspector
        {
            get
            {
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


        /// <summary>
        /// Company inspections have no ship. The getter always returns null, and the setter
        /// discards the value.
        /// </summary>
        public Ship Ship
        {
            get
            {
                return null;
            }
            set
            {
            
            }
        }


        /// <summary>
        /// Every answer row, whether it is an answer or an observation, sorted by ID with
        /// QuestionInPartitionComparer. Returns null until the answer collection is loaded. There
        /// is no setter, so the first built list is kept.
        /// </summary>
        public ObservableCollection<NORREZA_AnswerObservCompany> AnswersObservetions
        {
            get
            {
                if (_answersObservations == null && _entity.norreza_AnswerCompanies.IsLoaded)
                {
                    // Rows are wrapped in tempList first so that the ordering runs over wrapper
                    // IDs. Only then is the sorted sequence copied into the cached collection.
                    var tempList = new ObservableCollection<NORREZA_AnswerObservCompany>();
                    _answersObservations = new ObservableCollection<NORREZA_AnswerObservCompany>();
                    foreach (norreza_AnswerCompany obs in _entity.norreza_AnswerCompanies)
                        tempList.Add(new NORREZA_AnswerObservCompany(obs));

                    foreach (NORREZA_AnswerObservCompany answObs in tempList.OrderBy(item => item.ID, new QuestionInPartitionComparer()))
                        _answersObservations.Add(answObs);
                }

                return _answersObservations;
            }
        }


        /// <summary>
        /// Rows with a non-null Observation. If the answer collection is not loaded,
        /// RefreshObservationList fetches them through NORREZA_AnswerObservCompany and assigns them
        /// through the setter, which raises PropertyChanged.
        /// </summary>
        public override ObservableCollection<NORREZA_IObservation> Observations
        {
            get 
            {
                if (_observations == null && _entity.norreza_AnswerCompanies.IsLoaded)
                {
                    _observations = new ObservableCollection<NORREZA_IObservation>();
                    // A row can be both an answer and an observation. It then appears here and in
                    // Answers as two separate wrapper objects.
                    foreach (norreza_AnswerCompany obs in _entity.norreza_AnswerCompanies.Where(obs => obs.Observation != null))
                        _observations.Add(new NORREZA_AnswerObservCompany(obs));

                }
                else if (_observations == null)
                    RefreshObservationList();

                 return _observations; 
            }
            set
            {
                _observations = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Observations"));
            }
        }

        /// <summary>
        /// Rows that carry an IdQuestion. Unlike Observations, this returns null when the answer
        /// collection is not loaded instead of fetching it.
        /// </summary>
        public override ObservableCollection<NORREZA_IAnswer> Answers
        {
            get
            {
                if (_answers == null && _entity.norreza_AnswerCompanies.IsLoaded)
                {
                    _answers = new ObservableCollection<NORREZA_IAnswer>();
                    foreach (norreza_AnswerCompany obs in _entity.norreza_AnswerCompanies.Where(answ => answ.IdQuestion != null))
                        _answers.Add(new NORREZA_AnswerObservCompany(obs));
                }


                return _answers;
            }
            set
            {
                _answers = value;
                // Clearing Observations makes the next read rebuild it, so the two lists stay
                // built from the same data after new answers are assigned.
                Observations = null;
                OnPropertyChanged(new PropertyChangedEventArgs("Answers"));
            }
        }

        /// <summary>
        /// Counts rows with an Observation, no ClosedDate and a ClosedTillDate before today, which
        /// are open observations past their deadline.
        /// </summary>
        private int? _countBadObservations = null;


        #endregion

        #region конструкторы
        /// <summary>
        /// Builds an unsaved instance around a fresh entity. LINQ projections in this class also
        /// run this constructor and then overwrite _entity and the other fields.
        /// </summary>
        public NORREZA_InspectionCompany()
            : base(EntitySetName)
        {
            _entity = new norreza_InspCompany();
            _entity.IdInspName = -1; //временная мера для вразумения EF
        }

        public NORREZA_InspectionCompany(int id)
            : base(EntitySetName, id)
        {
        }

        /// <summary>
        /// Wraps an entity that is already materialized, without querying.
        /// </summary>
        internal NORREZA_InspectionCompany(DBServices.EDM.norreza_InspCompany entity)
            : base(EntitySetName, entity)
        {

        }

        /// <summary>
        /// Loads one inspection by id into a newly created context that stays in _context. Later
        /// calls such as RefreshResult and Closed then use that context.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // The query projects into a new NORREZA_InspectionCompany only to carry the entity and the
            // observation count in one round trip. Only _entity and _result are copied back to
            // this instance; the loaded references reach it through _entity's navigation
            // properties.
            NORREZA_InspectionCompany companyInsp = _context.norreza_InspCompanies.Include(NORREZA_InspectionName.EntityName + '.' + NORREZA_Inspection.EntityName + '.'
                + NORREZA_InspectionType.EntityName)
                        .Include(NORREZA_Inspector.EntityName)
                        .Include(NORREZA_Questionnaire.EntityName)
                
                        .Where(item => item.IdInsp == id).Select(item => new NORREZA_InspectionCompany
                        {
                            _entity = item,
                            _eInspName = item.norreza_InspectionName,
                            _eInspector = item.norreza_Inspector,
                            _eQuestionnaire = item.norreza_Questionnaire,
                            _result = _context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == item.IdInsp && observ.Observation != null).Count()

                        }).FirstOrDefault();
            // Only these two fields are copied. _countBadObservations stays as it was, so Status
            // after this load depends on any earlier value.
            _entity = companyInsp._entity;
            _result = companyInsp._result;

        }

        /// <summary>
        /// Blank instance built by the parameterless constructor.
        /// </summary>
        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_InspectionCompany();
        }
        #endregion


        #region методы
        /// <summary>
        /// Reloads the entity into a new context and drops the cached questionnaire. Other cached
        /// wrappers and collections keep their earlier objects.
        /// </summary>
        public void Refresh()
        {
            createContextAndEntity(Id);
            _questionnaire = null;

            // An empty property name tells WPF-style bindings that all properties have changed.
            OnPropertyChanged(new PropertyChangedEventArgs(""));
           
        }


        /// <summary>
        /// Replaces Observations with the rows fetched for this inspection, raising PropertyChanged
        /// through the setter.
        /// </summary>
        public void RefreshObservationList()
        {
            Observations = NORREZA_AnswerObservCompany.GetObservationsForInspection(this);
        }

        /// <summary>
        /// Recounts observations in the database, reusing the instance context or attaching the
        /// entity to a new one first.
        /// </summary>
        public override void RefreshResult()
        {
            if (_context == null)
                AttachEntityToNewContext(null);
            // The same count expression as in the projections, so Result matches what the list
            // queries would return.
            Result = _context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == Id && observ.Observation != null).Count();
        }
        #endregion

        #region методы со статусами инспекций
        /// <summary>
        /// All open inspections, whatever their dates, ordered by PlanDate. Each carries both
        /// counts, so Status can reach MadeGood or RequiredAttention.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetAllActual()
        {
            var result = new ObservableCollection<NORREZA_IPlannedInspection>();

            // The query is enumerated inside the using block. Once the context is disposed, the
            // objects keep only the data loaded here.
            using (var Context = MainEntity.CreateCurrentContext())
            {
                var today = DateTime.Now.Date;
                IQueryable<NORREZA_InspectionCompany> inspCompanies = 
                    Context.norreza_InspCompanies.Include(NORREZA_InspectionName.EntityName + '.' + NORREZA_Inspection.EntityName + '.'
                                                    + NORREZA_InspectionType.EntityName)
                            .Include(NORREZA_Inspector.EntityName)
                            .Include(NORREZA_Questionnaire.EntityName)
                            .Where(item => item.Closed == false)
                            .OrderBy(item => item.PlanDate)
                            .Select(item =>
                                    new NORREZA_InspectionCompany
                                        {
                                            _entity = item,
                                            _eInspName = item.norreza_InspectionName,
                                            _eInspector = item.norreza_Inspector,
                                            _eQuestionnaire = item.norreza_Questionnaire,
                                            _result = Context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == item.IdInsp && observ.Observation != null).Count(),
                                            _countBadObservations = Context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == item.IdInsp && observ.Observation != null
                                                                        && observ.ClosedDate == null && observ.ClosedTillDate < today).Count()
                                        });

                // Enumerating the IQueryable is what runs the SQL. The per-row counts come from
                // correlated subqueries, not separate round trips.
                foreach (NORREZA_InspectionCompany inspComp in inspCompanies)
                    result.Add(inspComp);
            }

            return result;
        }

        /// <summary>
        /// Same as GetAllActual, restricted to one inspector's id.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetAllActualForInspector(NORREZA_Inspector inspector)
        {
            // A null inspector means no filter, so every open inspection is returned.
            if (inspector == null)
                return GetAllActual();

            var result = new ObservableCollection<NORREZA_IPlannedInspection>();

            using (var Context = MainEntity.CreateCurrentContext())
            {
                var today = DateTime.Now.Date;
                IQueryable<NORREZA_InspectionCompany> inspCompanies = 
                    Context.norreza_InspCompanies.Include(NORREZA_InspectionName.EntityName + '.' + NORREZA_Inspection.EntityName + '.'
                                                    + NORREZA_InspectionType.EntityName)
                            .Include(NORREZA_Inspector.EntityName)
                            .Include(NORREZA_Questionnaire.EntityName)
                            .Where(item => item.Closed == false && item.IdInspector == inspector.Id)
                            .OrderBy(item => item.PlanDate)
                            .Select(item =>
                                new NORREZA_InspectionCompany
                                {
                                    _entity = item,
                                    _eInspName = item.norreza_InspectionName,
                                    _eInspector = item.norreza_Inspector,
                                    _eQuestionnaire = item.norreza_Questionnaire,
                                    _result = Context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == item.IdInsp && observ.Observation != null).Count(),
                                    _countBadObservations = Context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == item.IdInsp && observ.Observation != null
                                                                && observ.ClosedDate == null && observ.ClosedTillDate < today)
                                                            .Count()
                                });

                foreach (NORREZA_InspectionCompany inspComp in inspCompanies)
                    result.Add(inspComp);
            }

            return result;
        }

        /// <summary>
        /// Open inspections without a FactDate whose PlanDate lies in the inclusive range. No
        /// overdue count is projected, which is enough for Status because inspections without a
        /// FactDate never reach the count checks.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetScheduled(DateTime dateFrom, DateTime dateTo)
        {
            var result = new ObservableCollection<NORREZA_IPlannedInspection>();
            using (var Context = MainEntity.CreateCurrentContext())
            {
                // Both ends are inclusive. A dateTo carrying a time of day also admits plan dates
                // up to that time.
                IQueryable<NORREZA_InspectionCompany> inspCompanies =
                    Context.norreza_InspCompanies.Include(NORREZA_InspectionName.EntityName + '.' + NORREZA_Inspection.EntityName + '.'
                                                    + NORREZA_InspectionType.EntityName)
                            .Include(NORREZA_Inspector.EntityName)
                            .Include(NORREZA_Questionnaire.EntityName)
                            .Where(item => item.Closed == false && item.FactDate == null
                                        && item.PlanDate >= dateFrom && item.PlanDate <= dateTo)
                            .OrderBy(item => item.PlanDate)
                            .Select(item =>
                                new NORREZA_InspectionCompany
                                {
                                    _entity = item,
                                    _eInspName = item.norreza_InspectionName,
                                    _eInspector = item.norreza_Inspector,
                                    _eQuestionnaire = item.norreza_Questionnaire,
                                    _result = Context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == item.IdInsp && observ.Observation != null).Count()
                                });

                foreach (NORREZA_InspectionCompany inspComp in inspCompanies)
                    result.Add(inspComp);
            }
            return result;
        }

        /// <summary>
        /// Open inspections that Status would report as Expired: no FactDate and a PlanDate before
        /// today, further limited to the given range.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetWithStatusExpired(DateTime dateFrom, DateTime dateTo)
        {
            var result = new ObservableCollection<NORREZA_IPlannedInspection>();
            using (var Context = MainEntity.CreateCurrentContext())
            {
                var today = DateTime.Now.Date;
                // ToList runs the query while the context is still open. The copy loop below then
                // works on materialized objects.
                List<NORREZA_InspectionCompany> inspCompanies =
                    Context.norreza_InspCompanies.Include(NORREZA_InspectionName.EntityName + '.' + NORREZA_Inspection.EntityName + '.'
                                                    + NORREZA_InspectionType.EntityName)
                            .Include(NORREZA_Inspector.EntityName)
                            .Include(NORREZA_Questionnaire.EntityName)
                            .Where(item => item.Closed == false && item.PlanDate >= dateFrom && item.PlanDate <= dateTo && item.FactDate == null
                                    && item.PlanDate < today)
                            .OrderBy(item => item.PlanDate)
                            .Select(item =>
                                new NORREZA_InspectionCompany
                                {
                                    _entity = item,
                                    _eInspName = item.norreza_InspectionName,
                                    _eInspector = item.norreza_Inspector,
                                    _eQuestionnaire = item.norreza_Questionnaire,
                                    _result = Context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == item.IdInsp && observ.Observation != null).Count()
                                        
                                }).ToList();

                foreach (NORREZA_InspectionCompany inspComp in inspCompanies)
                    result.Add(inspComp);
            }
            return result;
        }

        /// <summary>
        /// Open inspections done within the range that still have at least one open observation
        /// past its ClosedTillDate. This matches the RequiredAttention branch of Status.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetWithStatusRequiredAttention(DateTime dateFrom, DateTime dateTo)
        {
            var result = new ObservableCollection<NORREZA_IPlannedInspection>();
            using (var Context = MainEntity.CreateCurrentContext())
            {
                var today = DateTime.Now.Date;
                // The overdue condition appears twice, once as a filter and once as a projected
                // count. Both must change together, or listed rows could show a different Status.
                List<NORREZA_InspectionCompany> inspCompanies =
                    Context.norreza_InspCompanies.Include(NORREZA_InspectionName.EntityName + '.' + NORREZA_Inspection.EntityName + '.'
                                                    + NORREZA_InspectionType.EntityName)
                            .Include(NORREZA_Inspector.EntityName)
                            .Include(NORREZA_Questionnaire.EntityName)
                            .Where(item => item.Closed == false && item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo 
                                    && Context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == item.IdInsp && observ.Observation != null && observ.ClosedDate == null
                                            && observ.ClosedTillDate < today).Count() > 0)
                            .OrderBy(item => item.FactDate)
                            .Select(item =>
                                new NORREZA_InspectionCompany
                                {
                                    _entity = item,
                                    _eInspName = item.norreza_InspectionName,
                                    _eInspector = item.norreza_Inspector,
                                    _eQuestionnaire = item.norreza_Questionnaire,
                                    _result = Context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == item.IdInsp && observ.Observation != null).Count(),
                                    _countBadObservations = Context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == item.IdInsp && observ.Observation != null
                                                                && observ.ClosedDate == null && observ.ClosedTillDate < today).Count()
                                }
                                ).ToList();

                foreach (NORREZA_InspectionCompany inspComp in inspCompanies)
                    result.Add(inspComp);
            }
            return result;
        }

        /// <summary>
        /// Closed inspections whose FactDate lies in the range, ordered by FactDate. Rows without a
        /// FactDate never match, because comparisons with null are false in SQL.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetClosed(DateTime dateFrom, DateTime dateTo)
        {
            var result = new ObservableCollection<NORREZA_IPlannedInspection>();

            using (var Context = MainEntity.CreateCurrentContext())
            {
                var today = DateTime.Now.Date;
                // Both counts are projected here too, so a closed inspection still reports
                // MadeGood or RequiredAttention.
                IQueryable<NORREZA_InspectionCompany> inspCompanies =
                    Context.norreza_InspCompanies.Include(NORREZA_InspectionName.EntityName + '.' + NORREZA_Inspection.EntityName + '.'
                                                    + NORREZA_InspectionType.EntityName)
                            .Include(NORREZA_Inspector.EntityName)
                            .Include(NORREZA_Questionnaire.EntityName)
                            .Where(item => item.Closed == true && item.FactDate >= dateFrom && item.FactDate <= dateTo)
                            .OrderBy(item => item.FactDate)
                            .Select(item =>
                                new NORREZA_InspectionCompany
                                {
                                    _entity = item,
                                    _eInspName = item.norreza_InspectionName,
                                    _eInspector = item.norreza_Inspector,
                                    _eQuestionnaire = item.norreza_Questionnaire,
                                    _result = Context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == item.IdInsp && observ.Observation != null).Count(),
                                    _countBadObservations = Context.norreza_AnswerCompanies.Where(observ => observ.IdInsp == item.IdInsp && observ.Observation != null
                                                                && observ.ClosedDate == null && observ.ClosedTillDate < today).Count()
                                });

                foreach (NORREZA_InspectionCompany inspComp in inspCompanies)
                    result.Add(inspComp);
            }

            return result;
        }
        #endregion

        #region служебные механизмы и методы

        /// <summary>
        /// True when the inspector has any inspection row, open or closed.
        /// </summary>
        internal static bool InspectorHasInspections(NORREZA_Inspector inspector)
        {
            var result = false;

            using (var Context = MainEntity.CreateCurrentContext())
            {
                IQueryable<norreza_InspCompany> inspCompanies =
                    Context.norreza_InspCompanies.Where(item => item.IdInspector == inspector.Id);

                // Count() > 0 runs a single COUNT query rather than loading the rows.
                result = inspCompanies.Count() > 0;
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Writes the questionnaire id directly to the database. It acts only when the instance has
        /// no context. With a context already present, nothing is changed or saved.
        /// </summary>
        public void SaveIdQuestionnaire(int idQuestionnaire, bool saveForInspNameAsDefault)
        {
            if (_context == null)
            {
                using (var ctx = MainEntity.CreateCurrentContext())
                {
                    // The entity is attached to a temporary context so that SaveChanges sees the
                    // changes made below.
                    ctx.Attach(_entity);
                    _entity.IdQuestionnaire = idQuestionnaire;
                    // Optionally stores the same questionnaire on the related inspection name, so
                    // it is written in the same SaveChanges.
                    if (saveForInspNameAsDefault)
                        _entity.norreza_InspectionName.IdQuestionnaire = idQuestionnaire;
                    ctx.SaveChanges();
                    OnPropertyChanged(new PropertyChangedEventArgs("IdQuestionnaire"));
                }
            }

        }

        /// <summary>
        /// Sets the Closed flag and saves at once, creating and attaching a context first if the
        /// instance has none.
        /// </summary>
        public void Closed()
        {
            if (_context == null)
                AttachEntityToNewContext(null);
            _entity.Closed = true;
            _context.SaveChanges();

        }

        public void LoadShip()
        {
        }

        /// <summary>
        /// Loads answers and then fills the questionnaire from them. Questionnaire is null when
        /// IdQuestionnaire is null, so this expects an inspection that has a questionnaire.
        /// </summary>
        public void LoadResultsWithQuestionnaire()
        {
            // Assigning through the Answers setter also clears Observations.
            Answers = NORREZA_AnswerObservCompany.GetAnswersForInspection(this);
            Questionnaire.Load(this);
        }

        /// <summary>
        /// Creates a shared context and attaches every observation to it, so they can be saved
        /// together. Reading Observations here may fetch them first. Each item is cast to
        /// NORREZA_AnswerObservCompany, so any other implementation throws InvalidCastException.
        /// </summary>
        internal override void AttachObservationToListContext(out MainContext ListContext)
        {
            ListContext = MainEntity.CreateCurrentContext();
            foreach (NORREZA_AnswerObservCompany item in Observations)
            {
                item.AttachEntityToNewContext(ListContext);
            }
        }

        /// <summary>
        /// Counterpart of AttachObservationToListContext. It detaches each observation from the
        /// context that was attached.
        /// </summary>
        internal override void DetachObservationFromListContext()
        {
            foreach (NORREZA_AnswerObservCompany item in Observations)
            {
                item.DetachEntityFromContext(null);
            }
        }

        /// <summary>
        /// The explicit interface member simply forwards to the base implementation.
        /// </summary>
        void NORREZA_IPlannedInspection.RefreshProperties() //Дубль, чтобы не было конфликта имен интерфейса и класса (NORREZA_Planned и NORREZA_Shipboard)
        {
            base.RefreshProperties();
        }
    }
}

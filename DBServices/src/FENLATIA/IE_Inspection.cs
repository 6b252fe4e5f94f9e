/*
 * Wraps one stored Inspection record and exposes its columns as properties that raise change
 * notifications when set, with a few values derived from them. Ship type, questionnaire, answers
 * and observations are built on first read, either from references already loaded on the record or
 * by a query through IE_Answer. Result holds the number of answers whose Observation is non-null.
 * The queries that load inspections compute it, and RefreshResult recomputes it after the
 * in-memory answer list is edited. Edits to that list set Observations to null, so the next read
 * rebuilds it from the answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace DBServices.FENLATIA
{
    public class IE_Inspection : Entity
    {
        /// <summary>
        /// Kept only in memory, not on the record, so it is valid only after a load query or
        /// RefreshResult has set it.
        /// </summary>
        Int32 _result;

        IE_ShipType _shipType;

        ObservableCollection<IE_Answer> _answers;

        ObservableCollection<IE_Answer> _observations;

        IE_Questionnaire _questionnaire;

        ShipType _eShipType;

        Questionnaire _eQuestionnaire;

        internal static string EntitySetName
        { get { return "Inspections"; } }

        internal static string EntityName
        { get { return "Inspection"; } }

        /// <summary>
        /// Typed view of the base class's record object; every column property below reads and
        /// writes through it.
        /// </summary>
        Inspection _entity
        { get { return (Inspection)_entityObj; } set { _entityObj = value; } }

        public override int Id
        {
            get { return _entity.IdInsp; }
        }

        public String InspectionOrAuditName
        {
            get { return _entity.InspOrAuditName; }
            set
            {
                _entity.InspOrAuditName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InspectionOrAuditName"));
            }
        }

        public DateTime FactDate
        {
            get { return _entity.FactDate; }
            set
            {
                _entity.FactDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FactDate"));
            }
        }

        public int IdQuestionnaire
        {
            get { return _entity.IdQuestionnaire; }
            set 
            { 
                _entity.IdQuestionnaire = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdQuestionnaire"));
            }
        }

        public Int32 Result
        {
            get { return _result; }
            set { _result = value; OnPropertyChanged(new PropertyChangedEventArgs("Result")); }
        }
        
        public String PortOrCity
        {
            get { return _entity.PortOrCity; }
            set
            {
                _entity.PortOrCity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortOrCity"));
            }
        }

        public string Ship
        {
            get { return _entity.Ship; }
            set
            {
                _entity.Ship = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ship"));
            }
        }

        public string ShipIMO
        {
            get { return _entity.ShipIMO; }
            set
            {
                _entity.ShipIMO = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipIMO"));
            }
        }

        public string ShipFullInfo
        {
            // For a ship inspection with Ship "Alpha" and ShipIMO "1234567" this gives "Alpha
            // (1234567)"; for any other Type it gives null.
            get { return (Type == InspectionType.ShipInspection) ? string.Format("{0} ({1})", Ship, ShipIMO) : null; }
        }

        public string DepartmentName
        {
            get { return _entity.DepartmentName; }
            set
            {
                _entity.DepartmentName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DepartmentName"));
            }
        }

        public InspectionType Type
        {
            get { return (InspectionType)_entity.InspectType; }
            set
            {
                _entity.InspectType = (int)value;
                // IsShipInspection and IsCompanyAudit are computed from Type, so bindings to them
                // are notified here as well.
                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsShipInspection"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsCompanyAudit"));
            }
        }

        public int? IdShipType
        {
            get { return _entity.IdShipType; }
            set
            {
                _entity.IdShipType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdShipType"));
            }
        }

        public String ShipTypeName
        {
            get { return (ShipType != null) ? ShipType.Type : null; }
        }

        public IE_ShipType ShipType
        {
            get
            {
                // Builds the wrapper only when the record names a ship type and that reference was
                // loaded; otherwise null is returned and the check runs again on the next read.
                if (_shipType == null && (IdShipType != null && _entity.ShipTypeReference.IsLoaded))
                {
                    _shipType = new IE_ShipType(_entity.ShipType);
                }

                return _shipType;
            }
        }

        public IE_Questionnaire Questionnaire
        {
            get
            {
                // Returns null until the questionnaire reference has been loaded on the record or
                // a value has been set.
                if (_questionnaire == null && _entity.QuestionnaireReference.IsLoaded)
                {
                    _questionnaire = new IE_Questionnaire(_entity.Questionnaire);
                }
                return _questionnaire;
            }
            set
            {
                // A null value is ignored and leaves the current questionnaire and IdQuestionnaire
                // as they were.
                if (value != null)
                {
                    _questionnaire = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Questionnaire"));
                    // Set after the cached wrapper, so the record's foreign key follows the chosen
                    // questionnaire and raises its own notification.
                    IdQuestionnaire = value.Id;
                }
            }
        }

        public ObservableCollection<IE_Answer> Observations
        {
            get
            {
                // When answers are already in memory, observations are filtered from them, so
                // edits made through the list methods show up without a query.
                if (_observations == null && _answers != null)
                {
                    _observations = new ObservableCollection<IE_Answer>();

                    // Keeps only answers that carry an Observation and sorts them by ID with
                    // QuestionInPartitionComparer.
                    var observations = _answers.Where(item => item.Observation != null).OrderBy(item => item.ID, new QuestionInPartitionComparer());

                    foreach (var o in observations.ToList()) _observations.Add(o);
                }
                else if (_observations == null)  _observations = IE_Answer.GetObservationsForInspection(this);

                return _observations;
            }
            set
            {
                // Setting null makes the next read rebuild the list, which is how the list methods
                // below refresh it.
                _observations = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Observations"));
            }
        }

        public ObservableCollection<IE_Answer> Answers
        {
            get
            {
                // Prefers the record's own Answers collection when it has been loaded, and falls
                // back to a query only when it has not.
                if (_answers == null && _entity.Answers.IsLoaded)
                {
                    _answers = new ObservableCollection<IE_Answer>();
                    foreach (var item in _entity.Answers) _answers.Add(new IE_Answer(item));
                }
                else if (_answers == null)
                {
                    _answers = IE_Answer.GetAnswersForInspection(this);
                }

                return _answers;
            }
            set
            {
                _answers = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Answers"));
            }
        }

        public bool IsCompanyAudit
        {
            get { return (Type == InspectionType.CompanyAudit); }
        }
        
        public bool IsShipInspection
        {
            get { return (Type == InspectionType.ShipInspection); }
        }

        public int AnswerCount
        {
            get
            {
                // Reading this can trigger the first load of Answers.
                return Answers.Count;
            }
        }

        public IE_Inspection()
            : base(EntitySetName)
        {
            // Starts a new, unsaved record. Id and the other columns hold their defaults until the
            // caller fills them.
            _entity = new Inspection();
        }

        public IE_Inspection(int id)
                    : base(EntitySetName, id)
        {
        }

        internal IE_Inspection(Inspection entity)
            : base(EntitySetName, entity)
        {
        }

        protected override void createContextAndEntity(int id)
        {
            _context = new IE_Context(_connect);
            // Loads the inspection with its ship type and questionnaire included, and counts its
            // answers with a non-null Observation. First() throws if no inspection has this id.
            var eInsp =
            (from item in _context.Inspections.Include(IE_ShipType.EntityName).Include(IE_Questionnaire.EntityName)
             where item.IdInsp == id
             select new IE_Inspection
                        {
                            _entity = item,
                            _eShipType = item.ShipType,
                            _eQuestionnaire = item.Questionnaire,
                            _result = (from observ in _context.Answers
                                        where observ.IdInspection == item.IdInsp && observ.Observation != null
                                        select observ).Count()
                        }).First();

            // Only the record and the count are copied from the projected object into this
            // instance; the projected object itself is discarded.
            _entity = eInsp._entity;
            _result = eInsp._result;
        }

        public static ObservableCollection<IE_Inspection> GetAllForPeriod(DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<IE_Inspection> list = new ObservableCollection<IE_Inspection>();

            using (var context = new IE_Context(_connect))
            {
                // Both bounds are inclusive, so a dateTo at midnight leaves out inspections later
                // that day; results come newest first, and an empty range gives an empty list.
                var inspList = from item in context.Inspections.Include(IE_ShipType.EntityName).Include(IE_Questionnaire.EntityName)
                               where item.FactDate >= dateFrom && item.FactDate <= dateTo
                               orderby item.FactDate descending
                               select new IE_Inspection
                               {
                                   _entity = item,
                                   _eShipType = item.ShipType,
                                   _eQuestionnaire = item.Questionnaire,
                                   _result = (from answ in context.Answers
                                              where answ.IdInspection == item.IdInsp 
                                               && answ.Observation != null
                                              select answ).Count()
                               };

                // The query runs here, inside the using block, so the context is still open while
                // rows are read.
                foreach (var insp in inspList)
                    list.Add(insp);
            }

            return list;
        }

        public bool HasAnswers()
        {
            // Asks the database each time and does not look at the in-memory Answers list.
            return IE_Answer.GetCountAnswersForInspection(this) > 0;
        }

        public static int GetCountForQuestionnaire(IE_Questionnaire questionnaire)
        {
            using (var context = new IE_Context(_connect))
            {
                // Counts stored inspections only, so unsaved wrappers using this questionnaire are
                // not included.
                return context.Inspections.Where(item => item.IdQuestionnaire == questionnaire.Id).Count();
            }
        }

        public static int GetCountForShipType(IE_ShipType type)
        {
            using (var context = new IE_Context(_connect))
            {
                return context.Inspections.Where(item => item.IdShipType == type.Id).Count();
            }
        }

        public void RefreshResult()
        {
            if (_answers != null)
                Result = _answers.Where(item => item.Observation != null).Count();
            else
                Result = IE_Answer.GetCountObservationsForInspection(this);
        }

        public void RecountObservClosedTillDate(int period)
        {
            // AddMonths clamps to the month's end, so a FactDate on day 31 plus one month falls on
            // the last day of a shorter month.
            DateTime closeDate = FactDate.AddMonths(period);

            IE_Context context = CreateCurrentContext();

            // Reading Observations may load them by query. Each one is attached to this context
            // before its date is changed, so SaveChanges writes all of them in one call.
            foreach (IE_Answer observ in Observations)
            {
                observ.AttachEntityToListContext(context);
                observ.ClosedTillDate = closeDate;
            }

            context.SaveChanges();
            context.Dispose();
        }

        public void LoadResultsWithQuestionnaire()
        {
            // Always replaces any cached answers with a fresh query result, dropping unsaved
            // in-memory edits.
            Answers = IE_Answer.GetAnswersForInspection(this);
            // Questionnaire is null when its reference was not loaded; it is then read by
            // IdQuestionnaire.
            if (Questionnaire == null)
                _questionnaire = new IE_Questionnaire(IdQuestionnaire);
            Questionnaire.Load(this);
        }

        public void RefreshObservationList()
        {
            Observations = IE_Answer.GetObservationsForInspection(this);
        }

        public void AddToAnswerList(IE_Answer Obj)
        {
            // Requires _answers to have been built, for example by reading Answers, or this call
            // fails on null.
            _answers.Add(Obj);
            Observations = null; //пересоздать список Observations
            OnPropertyChanged(new PropertyChangedEventArgs("Answers"));
            OnPropertyChanged(new PropertyChangedEventArgs("AnswerCount"));
            // Recomputes Result from the in-memory list, which now includes the added answer.
            RefreshResult();
        }

        public void RefreshToAnswerList(IE_Answer Obj)
        {
            // Matches on Id and throws if no answer in the list has it. The replacement is added
            // at the end of the list, not at the old position.
            IE_Answer oldObj = _answers.Where(item => item.Id == Obj.Id).First();
            _answers.Remove(oldObj);
            AddToAnswerList(Obj);
        }

        public void DeleteFromAnswerList(IE_Answer Obj)
        {
            // If Obj is not in the list, nothing is removed, but notifications and the recount
            // still run.
            _answers.Remove(Obj);
            Observations = null; //пересоздать список
            OnPropertyChanged(new PropertyChangedEventArgs("Answers"));
            OnPropertyChanged(new PropertyChangedEventArgs("AnswerCount"));
            RefreshResult();
        }
    }
}

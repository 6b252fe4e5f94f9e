/*
 * Wraps one inspection answer row as an object that serves both as a question answer and as an
 * observation, with change notifications for data binding. Property getters and setters read and
 * write the underlying entity's columns directly and raise PropertyChanged, while the question,
 * risk and observation-type wrappers are built once from the entity's navigation properties when
 * it is loaded. The static methods query the answer table by inspection or by inspector and date
 * range, and they return wrapped objects in observable collections. Saving and adding first blank
 * every observation field when the answer has no observation text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DBServices.EDM;
using System.Linq.Expressions;
using DBServices.NORREZA.PlannedInspections;
using System.ComponentModel;

namespace DBServices.NORREZA
{
    /// <summary>
    /// Implements both NORREZA_IObservation and NORREZA_IAnswer over one entity, so the same row
    /// can be listed as an answer and as an observation.
    /// </summary>
    public class NORREZA_AnswerObservFlotInner : MainEntity, NORREZA_IObservation, NORREZA_IAnswer
    {
        /// <summary>
        /// Cached wrapper for the responsible company, filled lazily by ResponsibleCompany rather
        /// than in loadReferencesObjects.
        /// </summary>
        private Responsible _responsible;
        private NORREZA_Question _question;
        private NORREZA_Risk _risk;
        private NORREZA_IPlannedInspection _plannedInsp;
        private NORREZA_ObservationType _type;
        /// <summary>
        /// Position in a numbered observation list; it is held only in memory and never written to
        /// the entity.
        /// </summary>
        private int _numCollection;
        internal static string EntitySetName { get { return "norreza_AnswerFlotInners"; } }

        internal static string EntityName { get { return "norreza_AnswerFlotInner"; } }

        /// <summary>
        /// Typed view of the base class's _entityObj; every column property below reads and writes
        /// through this cast.
        /// </summary>
        private norreza_AnswerFlotInner _entity
        {
            get { return (norreza_AnswerFlotInner)_entityObj; }
            set { _entityObj = value; }
        }

        public System.Data.Objects.DataClasses.EntityObject Entity
        {
            get { return _entity; }
        }
        /// <summary>
        /// Maps the identity to the IdAnswer column; assignments are ignored.
        /// </summary>
        public override int Id
        {
            get
            {
                return _entity.IdAnswer;
            }
            set
            {

            }
        }
        public int IdInsp
        {
            get { return _entity.IdInsp; }
            set
            {
                _entity.IdInsp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdInsp"));
            }
        }
        /// <summary>
        /// Set by GetObservationsForInspection to a 1-based position after sorting, e.g. the second
        /// observation in the sorted list gets 2.
        /// </summary>
        public int Num
        {
            get { return _numCollection; }
            set { _numCollection = value; }
        }

        /// <summary>
        /// Both explicit IdQuestion implementations write the same IdQuestion column and raise the
        /// same "IdQuestion" notification.
        /// </summary>
        int? NORREZA_IObservation.IdQuestion
        {
            get
            {
                return _entity.IdQuestion;
            }
            set
            {
                _entity.IdQuestion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdQuestion"));
            }
        }

        int NORREZA_IAnswer.IdQuestion
        {
            get
            {
                // NORREZA_IAnswer sees a missing question id as -1, while NORREZA_IObservation gets the
                // nullable value itself.
                return _entity.IdQuestion.HasValue ? _entity.IdQuestion.Value : -1;
            }
            set
            {
                _entity.IdQuestion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdQuestion"));
            }
        }


        /// <summary>
        /// For a choice question, a stored choice is shown as its enum name, and when no choice is
        /// stored the free text is shown instead; for other questions only the free text is shown.
        /// </summary>
        public string Answer
        {
            get
            {
                if (Question.IsAnswerChoice)
                    return _entity.AnswerChoice.HasValue ? ((AnswerChoice)(_entity.AnswerChoice.Value)).ToString() : _entity.AnswerText;
                else
                    return _entity.AnswerText;
            }
        }

        public string AnswerText
        {
            get
            {
                return _entity.AnswerText;
            }
            // Text is stored only when there is no question or the question is not a choice
            // question, but both notifications are raised either way.
            set
            {
                if (Question == null || !Question.IsAnswerChoice)
                    _entity.AnswerText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AnswerText"));
                OnPropertyChanged(new PropertyChangedEventArgs("Answer"));
            }
        }
        public AnswerChoice AnswerChoice
        {
            // Reports None unless a choice question is attached and a choice value is stored, so a
            // stale choice column on a free-text question is hidden.
            get
            {
                if (Question == null || !Question.IsAnswerChoice)
                    return AnswerChoice.None;
                if (_entity.AnswerChoice == null)
                    return AnswerChoice.None;
                return (AnswerChoice)(_entity.AnswerChoice.Value);
            }
            set
            {
                // The enum is stored as its integer value; IsObservationEnabled is also notified
                // because it depends on the current choice.
                if (Question.IsAnswerChoice)
                    _entity.AnswerChoice = (int?)value;
                OnPropertyChanged(new PropertyChangedEventArgs("AnswerChoice"));
                OnPropertyChanged(new PropertyChangedEventArgs("Answer"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsObservationEnabled"));
            }
        }



        public string Comment
        {
            get
            {
                return _entity.AnswerComment;
            }
            set
            {
                _entity.AnswerComment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Comment"));
            }
        }

        /// <summary>
        /// For choice questions an observation may be entered only after a No or NS answer;
        /// questions without choices always allow one.
        /// </summary>
        public bool IsObservationEnabled
        {
            get
            {
                if (Question.IsAnswerChoice)
                {
                    return this.AnswerChoice == AnswerChoice.No || this.AnswerChoice == AnswerChoice.NS;
                }
                return true;
            }
        }



        public string Observation
        {
            get
            {
                return _entity.Observation;
            }
            set
            {
                // Blank or whitespace-only text is stored as null, e.g. "  " becomes null, so
                // IsObservation turns false and the observation fields are cleared on Save or Add.
                if (value != null && value.Trim() == string.Empty)
                    _entity.Observation = null;
                else
                    _entity.Observation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Observation"));
                // IsObservation is derived from Observation, so it is notified together with it.
                OnPropertyChanged(new PropertyChangedEventArgs("IsObservation"));
            }
        }
        /// <summary>
        /// Question-derived values are null when no question wrapper was loaded or assigned.
        /// </summary>
        public string ID
        {
            get
            {
                return _question != null ? _question.ID : null;
            }
        }

        /// <summary>
        /// Yields the choice name only for No or NS, otherwise null.
        /// </summary>
        public string AnswerChoiceNoNS
        {
            get
            {
                return this.AnswerChoice == AnswerChoice.No || this.AnswerChoice == AnswerChoice.NS ? this.AnswerChoice.ToString() : null;
            }

        }

        public string QuestionText
        {
            get
            {
                return _question != null ? _question.QuestionText : null;
            }
        }
        public string Guideline
        {
            get
            {
                return _question != null ? _question.Guideline : null;
            }
        }


        public string Reason
        {
            get
            {
                return _entity.Reason;
            }
            set
            {
                _entity.Reason = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reason"));
            }
        }
        public string CorrectAction
        {
            get
            {
                return _entity.CorrectAction;
            }
            set
            {
                _entity.CorrectAction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CorrectAction"));
            }
        }
        public string Warning
        {
            get
            {
                return _entity.Warning;
            }
            set
            {
                _entity.Warning = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Warning"));
            }
        }
        public string BestPI
        {
            get
            {
                return _entity.BestPI;
            }
            set
            {
                _entity.BestPI = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BestPI"));
            }
        }

        public DateTime? ClosedTillDate
        {
            get
            {
                return _entity.ClosedTillDate;
            }
            set
            {
                _entity.ClosedTillDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedTillDate"));
            }
        }
        public int? IdRisk
        {
            get
            {
                return _entity.IdRisk;
            }
            set
            {
                _entity.IdRisk = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdRisk"));
            }
        }
        /// <summary>
        /// Uses the risk wrapper's ToString; null when no risk wrapper is attached.
        /// </summary>
        public string RiskName
        {
            get
            {
                return Risk != null ? Risk.ToString() : null;
            }
        }

        public int? IdResponsibleCompany
        {
            get
            {
                return _entity.ResponsibleCompany;
            }
            set
            {
                _entity.ResponsibleCompany = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdResponsibleCompany"));
            }
        }
        /// <summary>
        /// Reading this goes through ResponsibleCompany, so it can trigger the lazy creation of the
        /// responsible wrapper.
        /// </summary>
        public string ResponsibleNameCompany
        {
            get
            {
                return ResponsibleCompany != null ? ResponsibleCompany.Name : null;
            }
        }
        public string ResponsibleNameShip
        {
            get
            {
                return _entity.ResponsibleShip;
            }
            set
            {
                _entity.ResponsibleShip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ResponsibleNameShip"));
            }
        }
        /// <summary>
        /// The wrapper is created only when the company id column is set and the C_Responsible
        /// navigation is loaded, and it is cached after that; setting it replaces only the cached
        /// object and changes neither IdResponsibleCompany nor the entity.
        /// </summary>
        public Responsible ResponsibleCompany
        {
            get
            {
                if (_responsible == null && _entity.ResponsibleCompany != null && _entity.C_Responsible != null)
                    _responsible = new Responsible(_entity.C_Responsible);
                return _responsible;
            }
            set
            {
                _responsible = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ResponsibleCompany"));
            }

        }
        public DateTime? ClosedDateCompany
        {
            get
            {
                return _entity.ClosedDate;
            }
            set
            {
                _entity.ClosedDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedDateCompany"));
            }
        }
        /// <summary>
        /// The current closing date is the company-side closing date, not ClosedDateShip.
        /// </summary>
        public DateTime? CurrentClosedDate
        {
            get { return ClosedDateCompany; }
        }
        public string ReasonOper
        {
            get
            {
                return _entity.ReasonOper;
            }
            set
            {
                _entity.ReasonOper = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReasonOper"));
            }
        }
        public string CorrectActionOper
        {
            get
            {
                return _entity.CorrectActionOper;
            }
            set
            {
                _entity.CorrectActionOper = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CorrectActionOper"));
            }
        }
        public string WarningOper
        {
            get
            {
                return _entity.WarningOper;
            }
            set
            {
                _entity.WarningOper = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WarningOper"));
            }
        }
        public DateTime? ClosedDateShip
        {
            get
            {
                return _entity.ClosedDateShip;
            }
            set
            {
                _entity.ClosedDateShip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedDateShip"));
            }
        }
        public int? IdType
        {
            get
            {
                return _entity.IdObservationType;
            }
            set
            {
                _entity.IdObservationType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdType"));
            }
        }
        public string TypeName
        {
            get
            {
                return Type != null ? Type.ToString() : null;
            }
        }
        /// <summary>
        /// A null column reads as null; otherwise the stored integer is cast to PICVariant.
        /// </summary>
        public PICVariant? PIC
        {
            get
            {
                if (_entity.PIC != null)
                {
                    return (PICVariant)(int)_entity.PIC;
                }
                return null;
            }
            set
            {
                // Both null and the enum member with value 0 are stored as null.
                _entity.PIC = value != null && value.Value != 0 ? (int?)(int)value.Value : null;
            }
        }


        /// <summary>
        /// Assigning the question, risk, planned inspection or type replaces only the wrapper
        /// object; the matching id columns are left unchanged.
        /// </summary>
        public NORREZA_Question Question
        {
            get
            {
                return _question;
            }
            set
            {
                _question = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Question"));
            }
        }
        public NORREZA_Risk Risk
        {
            get
            {
                return _risk;
            }
            set
            {
                _risk = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Risk"));
            }
        }
        public NORREZA_IPlannedInspection PlannedInspection
        {
            get
            {
                return _plannedInsp;
            }
            set
            {
                _plannedInsp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PlannedInspection"));
            }
        }
        public NORREZA_ObservationType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
            }
        }
        /// <summary>
        /// True whenever observation text is stored; the Observation setter never stores blank
        /// text.
        /// </summary>
        public bool IsObservation
        {
            get { return Observation != null; }
        }
        #region conctructor
        /// <summary>
        /// Starts a new, unsaved answer with an empty entity and no referenced wrappers loaded.
        /// </summary>
        public NORREZA_AnswerObservFlotInner()
            : base(EntitySetName)
        {
            _entity = new norreza_AnswerFlotInner();
        }

        public NORREZA_AnswerObservFlotInner(int id)
            : base(EntitySetName, id)
        {

        }
        /// <summary>
        /// Plain new NORREZA_AnswerObservFlotInner(entity) calls resolve to this overload rather
        /// than the one with an optional context, since C# prefers the candidate that needs no
        /// default argument.
        /// </summary>
        internal NORREZA_AnswerObservFlotInner(norreza_AnswerFlotInner entity)
            : base(EntitySetName, entity)
        {


            loadReferencesObjects();
        }
        /// <summary>
        /// Loads the answer for one question in one inspection; First throws
        /// InvalidOperationException when no row matches.
        /// </summary>
        public NORREZA_AnswerObservFlotInner(int IdQuest, int IdInsp)
            : base(EntitySetName)
        {
            createContextAndEntity(IdQuest, IdInsp);
        }
        /// <summary>
        /// Reuses a context shared by a whole list of objects, as GetAnswersForInspection does,
        /// instead of giving each object its own.
        /// </summary>
        internal NORREZA_AnswerObservFlotInner(norreza_AnswerFlotInner entity, MainContext CommonContextForObjectsList = null)
            : base(EntitySetName, entity, CommonContextForObjectsList, true)
        {
            loadReferencesObjects();
        }


        /// <summary>
        /// Opens this object's own context and eagerly includes the question, responsible, risk and
        /// observation type, so loadReferencesObjects finds those navigations filled; First throws
        /// when the id does not exist.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            _entity = _context.norreza_AnswerFlotInners.Include(NORREZA_Question.EntityName).Include(Responsible.EntityName).Include(NORREZA_Risk.EntityName).Include(NORREZA_ObservationType.EntityName).Where(item => item.IdAnswer == id).First();
            loadReferencesObjects();
        }
        private void createContextAndEntity(int IdQuest, int IdInsp)
        {
            _context = CreateCurrentContext();
            _entity = _context.norreza_AnswerFlotInners.Include(NORREZA_Question.EntityName).Include(Responsible.EntityName).Include(NORREZA_Risk.EntityName).Include(NORREZA_ObservationType.EntityName).Where(item => item.IdQuestion == IdQuest && item.IdInsp == IdInsp).First();

            loadReferencesObjects();
        }

        /// <summary>
        /// Wraps only the navigations that are present, leaving the others null; the responsible
        /// company is left to the lazy ResponsibleCompany getter.
        /// </summary>
        private void loadReferencesObjects()
        {
            if (_entity.norreza_Question != null)
                _question = new NORREZA_Question(_entity.norreza_Question);
            if (_entity.norreza_Risk != null)
                _risk = new NORREZA_Risk(_entity.norreza_Risk);

            if (_entity.norreza_ObservationType != null)
                _type = new NORREZA_ObservationType(_entity.norreza_ObservationType);


        }


        #endregion

        /// <summary>
        /// Returns a fresh instance with a new empty entity and no context.
        /// </summary>
        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_AnswerObservFlotInner();
        }

        /// <summary>
        /// Counts the inspection's answers that carry observation text and have no company closing
        /// date, i.e. observations that are still open.
        /// </summary>
        public static int GetActualCountForInsp(NORREZA_IPlannedInspection insp)
        {


            using (var _context = CreateCurrentContext())
            {
                return _context.norreza_AnswerFlotInners.Where(item => item.IdInsp == insp.Id && item.Observation != null && item.ClosedDate == null).Count();
            }
        }
        /// <summary>
        /// Counts every answer row of the inspection, including rows with no question or
        /// observation.
        /// </summary>
        public static int GetCountForInsp(NORREZA_IPlannedInspection insp)
        {

            using (var _context = CreateCurrentContext())
            {
                return _context.norreza_AnswerFlotInners.Where(item => item.IdInsp == insp.Id).Count();
            }
        }

        public static ObservableCollection<NORREZA_IAnswer> GetAnswersForInspection(NORREZA_IPlannedInspection insp)
        {
            var lst = new ObservableCollection<NORREZA_IAnswer>();
            // The context is left open because the query is enumerated in the loop below and then
            // shared by every wrapper built from it.
            var _context = CreateCurrentContext();
            // Only answers tied to a question are listed, because NORREZA_IAnswer.IdQuestion maps a
            // null to -1.
            var answers = _context.norreza_AnswerFlotInners.Include(NORREZA_Question.EntityName).Include(Responsible.EntityName).Include(NORREZA_Risk.EntityName).Include(NORREZA_ObservationType.EntityName).Where(item => item.IdInsp == insp.Id && item.IdQuestion != null);
            foreach (var answer in answers)
                lst.Add(new NORREZA_AnswerObservFlotInner(answer, _context));
            return lst;
        }



        public static ObservableCollection<NORREZA_IObservation> GetObservationsForInspection(NORREZA_IPlannedInspection insp)
        {
            var lst = new ObservableCollection<NORREZA_IObservation>();
            List<norreza_AnswerFlotInner> ansLst;
            using (var _context = CreateCurrentContext())
            {
                // The rows are materialised with ToList while the context is still open, so the
                // wrappers can be built after it is disposed.
                ansLst = _context.norreza_AnswerFlotInners.Include(NORREZA_Question.EntityName).Include(Responsible.EntityName).Include(NORREZA_Risk.EntityName).Include(NORREZA_ObservationType.EntityName).Where(item => item.IdInsp == insp.Id && item.Observation != null).OrderBy(item => item.IdAnswer).ToList();
            }
            foreach (var answr in ansLst)
            {
                var obj = new NORREZA_AnswerObservFlotInner(answr);
                lst.Add(obj);
            }
            // The list is sorted by question ID with QuestionInPartitionComparer; LINQ OrderBy is
            // stable, so observations with equal IDs keep their IdAnswer order.
            var lstObserv = lst.OrderBy(item => item.ID, new QuestionInPartitionComparer()).ToList();
            lst.Clear();
            // The collection is rebuilt in sorted order and numbered from 1, e.g. three
            // observations receive Num 1, 2 and 3.
            foreach (var observ in lstObserv)
            {
                observ.Num = lst.Count + 1;
                lst.Add(observ);
            }
            return lst;

        }

        internal static ObservableCollection<NORREZA_IObservation> GetForInspector(int inspectorId, DateTime dateFrom, DateTime dateTo)
        {
            var lst = new ObservableCollection<NORREZA_IObservation>();

            using (var context = CreateCurrentContext())
            {
                // Selects the inspector's answers that carry observation text and whose
                // inspection's actual date lies in the inclusive range, ordered by that date; only
                // the inspection and responsible navigations are included in the query.
                var ansLst = context.norreza_AnswerFlotInners.Include(NORREZA_InspectionFlotInner.EntityName).Include(Responsible.EntityName).Where(item => item.norreza_InspFlotInner.FactDate >= dateFrom && item.norreza_InspFlotInner.FactDate <= dateTo).Where(item => item.Observation != null).Where(item => item.norreza_InspFlotInner.IdInspector == inspectorId).OrderBy(item => item.norreza_InspFlotInner.FactDate).ToList();
                foreach (var answr in ansLst)
                {
                    var norrezaObserv = new NORREZA_AnswerObservFlotInner(answr);
                    // Each observation gets its own wrapper of the parent inspection, and LoadShip
                    // runs while the context is still open.
                    norrezaObserv._plannedInsp = new NORREZA_InspectionFlotInner(answr.norreza_InspFlotInner);
                    (norrezaObserv._plannedInsp as NORREZA_InspectionFlotInner).LoadShip();
                    lst.Add(norrezaObserv);
                }
            }
            return lst;

        }

        /// <summary>
        /// When the answer has no observation text, all observation-only fields are nulled before
        /// the base class saves the row.
        /// </summary>
        public bool Save()
        {
            if (!IsObservation)
                ClearObservationProperties();
            return base.Save();
        }
        /// <summary>
        /// Same clearing rule as Save, then the row is added through the base AddComplex.
        /// </summary>
        public void Add()
        {
            if (!IsObservation)
                ClearObservationProperties();
            base.AddComplex();
        }

        /// <summary>
        /// Each field is reset through its setter and only when it holds a value, so change
        /// notifications are raised only for fields that actually change. The observation text,
        /// comment and answer columns are left untouched.
        /// </summary>
        public void ClearObservationProperties()
        {
            if (BestPI != null)
                BestPI = null;
            if (Reason != null)
                Reason = null;
            if (CorrectAction != null)
                CorrectAction = null;
            if (Warning != null)
                Warning = null;
            if (ReasonOper != null)
                ReasonOper = null;
            if (CorrectActionOper != null)
                CorrectActionOper = null;
            if (WarningOper != null)
                WarningOper = null;
            if (IdResponsibleCompany != null)
                IdResponsibleCompany = null;
            if (ResponsibleNameShip != null)
                ResponsibleNameShip = null;
            if (IdRisk != null)
                IdRisk = null;
            if (ClosedTillDate != null)
                ClosedTillDate = null;
            if (ClosedDateCompany != null)
                ClosedDateCompany = null;
            if (ClosedDateShip != null)
                ClosedDateShip = null;
            if (IdType != null)
                IdType = null;
            if (PIC != null)
                PIC = null;
        }
    }

}

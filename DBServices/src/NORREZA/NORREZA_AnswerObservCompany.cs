/*
 * Wraps one EDM norreza_AnswerCompany row as a company-side answer that also serves as an
 * observation, exposing its columns through NORREZA_IAnswer and NORREZA_IObservation and raising a
 * property-change notification from each setter. An instance comes from a fresh entity, a lookup
 * by answer id, a lookup by question and inspection, or a row already loaded; the loading paths
 * call loadReferencesObjects to wrap the included question, risk, responsible and observation
 * type. Static methods query rows by inspection or by inspector and wrap each one, and
 * GetObservationsForInspection also reorders them by question and numbers them from 1. Save and
 * Add wipe the observation-only columns whenever Observation is null before the base class
 * persists the row. The ship-side and operator members hold nothing: their getters return null and
 * their setters do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using DBServices.NORREZA.PlannedInspections;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace DBServices.NORREZA
{
    /// <summary>
    /// A single row serves both interfaces, so the same object can appear in answer lists and in
    /// observation lists.
    /// </summary>
    public class NORREZA_AnswerObservCompany : MainEntity, NORREZA_IObservation, NORREZA_IAnswer
    {
        /// <summary>
        /// These cached wrappers are filled by loadReferencesObjects or by the public setters;
        /// assigning one does not change the matching Id column on the entity, so the two can drift
        /// apart until reloaded.
        /// </summary>
        private NORREZA_Question _question;
        private Responsible _responsible;
        private NORREZA_Risk _risk;
        private NORREZA_IPlannedInspection _plannedInsp;
        private NORREZA_ObservationType _type;
        /// <summary>
        /// Display position of the item in an ordered observation list; it lives only in memory and
        /// is assigned by GetObservationsForInspection, starting at 1.
        /// </summary>
        private int _numCollection;

        //============================GENERAL MAIN ENTITY==========================================
        internal static string EntitySetName
        {
            get { return "norreza_AnswerCompanies"; }
        }
        internal static string EntityName
        {
            get { return "norreza_AnswerCompany"; }
        }
        /// <summary>
        /// Every column access in this class goes through this cast of the base class's stored
        /// entity object.
        /// </summary>
        private DBServices.EDM.norreza_AnswerCompany _entity
        {
            get { return (DBServices.EDM.norreza_AnswerCompany)_entityObj; }
            set { _entityObj = value; }
        }
        public EntityObject Entity
        {
            get { return _entity; }
        }
        public override int Id
        {
            get { return _entity.IdAnswer; }
            // Writes are ignored; the key always comes from IdAnswer on the entity.
            set { }
        }
        public int IdInsp
        {
            get { return _entity.IdInsp;}
            set
            {
                _entity.IdInsp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdInsp"));
            }
        }

        public int Num
        {
            get { return _numCollection;}
            set { _numCollection = value;}
        }

        //============================INTERFACES - GENERAL ANSWERS AND OBS=========================

        //============================NORREZA_IObservation===========================
        int? NORREZA_IObservation.IdQuestion
        {
            // This explicit implementation keeps the nullable column as it is, so a row with no
            // question reads as null here.
            get { return _entity.IdQuestion;}
            set
            {
                _entity.IdQuestion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdQuestion"));
            }
        }
        //============================NORREZA_IAnswer===========================
        int NORREZA_IAnswer.IdQuestion
        {
            // NORREZA_IAnswer exposes a non-nullable IdQuestion, so a missing question is reported as
            // -1. NORREZA_IObservation keeps the nullable form.
            get { return _entity.IdQuestion.HasValue ? _entity.IdQuestion.Value : -1;}
            set
            {
                _entity.IdQuestion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdQuestion"));
            }
        }
        public string Answer
        {
            // For a choice question with a stored choice, the stored int is shown as the
            // AnswerChoice enum name; a missing question, a free-text question, or a choice
            // question with no stored choice all fall back to AnswerText.
            get { return Question == null || !Question.IsAnswerChoice ? _entity.AnswerText 
                 : _entity.AnswerChoice.HasValue? ((AnswerChoice)(_entity.AnswerChoice.Value)).ToString()
                 : _entity.AnswerText;}
        }
        
        public string AnswerText
        {
            get { return _entity.AnswerText; }
            set { 
                    // For a choice question the new text is discarded, yet both notifications
                    // still fire so bound views refresh.
                    if(Question==null || !Question.IsAnswerChoice)
                        _entity.AnswerText = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("AnswerText"));
                    OnPropertyChanged(new PropertyChangedEventArgs("Answer"));
                }
        }
        public AnswerChoice AnswerChoice
        {
            // Yields None when there is no question, when the question is free-text, or when no
            // choice has been stored yet.
            get { return Question == null ? DBServices.AnswerChoice.None
                       : !Question.IsAnswerChoice? DBServices.AnswerChoice.None
                       : !_entity.AnswerChoice.HasValue? DBServices.AnswerChoice.None
                       : (AnswerChoice)_entity.AnswerChoice.Value; }
            set
            {
                // Question must be set before this setter runs; the choice is stored as its int
                // value only for choice questions. Answer and IsObservationEnabled are also
                // notified because both are derived from the choice.
                if (Question.IsAnswerChoice)
                    _entity.AnswerChoice = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("AnswerChoice"));
                OnPropertyChanged(new PropertyChangedEventArgs("Answer"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsObservationEnabled"));
            }
        }
        public string Comment
        {
            get { return _entity.AnswerComment;}
            set
            {
                _entity.AnswerComment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Comment"));
            }
        }
        public Boolean IsObservationEnabled
        {
            get
            {
                // Question must be set. A choice question allows an observation only for a No or
                // NS answer; a free-text question always allows one.
                if (Question.IsAnswerChoice)
                {
                    if (this.AnswerChoice == DBServices.AnswerChoice.No || this.AnswerChoice == DBServices.AnswerChoice.NS)
                        return true;
                    else return false;
                }
                else return true;
            }
        }

        //============================NORREZA_IObservation===========================
        public string Observation
        {
            get { return _entity.Observation; }
            set
            {
                // Whitespace-only text is stored as null, so IsObservation treats it as no
                // observation; for example "  " becomes null, IsObservation turns false, and the
                // next Save or Add clears the observation columns.
                if (value != null && value.Trim() == string.Empty)
                    _entity.Observation = null;
                else
                    _entity.Observation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Observation"));
                // IsObservation is derived from Observation, so it is notified together with it.
                OnPropertyChanged(new PropertyChangedEventArgs("IsObservation"));
            }
        }
        public string ID
        {
            // The question's ID, which GetObservationsForInspection uses as the sort key.
            get { return (_question != null ? _question.ID : null); }
        }
        public string AnswerChoiceNoNS
        {
            get
            {
                // Gives the choice name only for No or NS answers, the same two cases that enable
                // an observation; any other choice gives null.
                return (AnswerChoice == DBServices.AnswerChoice.No
                    || AnswerChoice == DBServices.AnswerChoice.NS
                    ? AnswerChoice.ToString()
                    : null);
            }
        }
        public string QuestionText
        {
            get { return (_question != null ? _question.QuestionText : null); }
        }
        public string Guideline
        {
            get { return (_question != null ? _question.Guideline : null); }
        }

        public string Reason
        {
            get { return _entity.Reason;}
            set
            {
                _entity.Reason = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reason"));
            }
        }
        public string CorrectAction
        {
            get { return _entity.CorrectAction;}
            set {
                _entity.CorrectAction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CorrectAction"));
            }
        }
        public string Warning
        {
            get { return _entity.Warning; }
            set {
                _entity.Warning = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Warning"));
            }
        }
        public string BestPI
        {
            get { return _entity.BestPI; }
            set
            {
                _entity.BestPI = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BestPI"));
            }
        }
        public DateTime? ClosedTillDate
        {
            get { return _entity.ClosedTillDate; }
            set
            {
                _entity.ClosedTillDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedTillDate"));
            }
        }
        public int? IdRisk
        {
            get { return _entity.IdRisk; }
            set
            {
                _entity.IdRisk = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdRisk"));
            }
        }
        public string RiskName
        {
            get
            {
                // The display text comes from the cached Risk wrapper, not from IdRisk, so it
                // reflects whichever wrapper was last loaded or assigned.
                return (Risk != null ? Risk.ToString() : null);
            }
        }
        public int? IdResponsibleCompany
        {
            get { return _entity.IdResponsible; }
            set
            {
                _entity.IdResponsible = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdResponsibleCompany"));
            }
        }
        public string ResponsibleNameCompany
        {
            get { return _responsible != null ? _responsible.Name : null; }
        }
        public string ResponsibleNameShip
        {
            // A company answer has no ship-side responsible, so this is always null.
            get { return null; }
        }
        public Responsible ResponsibleCompany
        {
            get { return _responsible; }
            // Replaces only the cached wrapper; IdResponsibleCompany is what gets stored on the
            // entity.
            set
            {
                _responsible = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ResponsibleCompany"));
            }
        }
        public DateTime? ClosedDateCompany
        {
            get { return _entity.ClosedDate; }
            set
            {
                _entity.ClosedDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedDateCompany"));
            }
        }
        public DateTime? CurrentClosedDate
        {
            get
            {
                // For a company answer, the current closing date is simply the company closing
                // date.
                return ClosedDateCompany;
            }
        }
        public string ReasonOper
        {
            // Operator-side text has no column on this row; reads give null and writes are
            // dropped, which also applies to the two members below.
            get { return null; }
            set { }
        }
        public string CorrectActionOper
        {
            get { return null; }
            set { }
        }
        public string WarningOper
        {
            get { return null; }
            set { }
        }
        public int? IdType
        {
            get { return _entity.IdObservationType; }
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
        public PICVariant? PIC
        {
            // No PIC value is kept for company answers; reads give null and writes are dropped.
            get { return null; }
            set { }
        }
        public DateTime? ClosedDateShip
        {
            // Ship closing dates are not kept on this row; reads give null and writes are dropped.
            get { return null; }
            set { }
        }
        public NORREZA_Question Question
        {
            get { return _question; }
            set { _question = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Question"));
            }
        }
        public NORREZA_Risk Risk
        {
            get { return _risk; }
            set { _risk = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Risk"));
            }
        }
        public NORREZA_IPlannedInspection PlannedInspection
        {
            get { return _plannedInsp; }
            set { _plannedInsp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PlannedInspection"));
            }
        }
        public NORREZA_ObservationType Type
        {
            get { return _type; }
            set { _type = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
            }
        }
        public Boolean IsObservation
        {
            get
            {
                // True exactly when Observation is non-null; the Observation setter already turns
                // blank text into null.
                return Observation != null;
            }
        }

        public NORREZA_AnswerObservCompany()
            :base(EntitySetName)
        {
            // The new entity is not yet attached to any context; it is persisted later through Add
            // or Save.
            _entity = new EDM.norreza_AnswerCompany();
        }

        public NORREZA_AnswerObservCompany(int id)
            : base(EntitySetName, id)
        {
        }

        internal NORREZA_AnswerObservCompany(EDM.norreza_AnswerCompany entity)
            : base(EntitySetName, entity)
        {
            // A call that passes only the entity binds to this overload rather than the one with
            // the optional context, because C# prefers candidates that need no default arguments.
            loadReferencesObjects();
        }

        /// <summary>
        /// Loads the existing answer for one question within one inspection.
        /// </summary>
        public NORREZA_AnswerObservCompany(int IdQuest, int IdInsp)
            : base(EntitySetName)
        {
            createContextAndEntity(IdQuest, IdInsp);
        }

        internal NORREZA_AnswerObservCompany(DBServices.EDM.norreza_AnswerCompany entity, MainContext CommonContextForObjectsList = null)
            : base(EntitySetName, entity, CommonContextForObjectsList, true)
        {
            loadReferencesObjects();
        }
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // The Include calls load the related rows in the same query so loadReferencesObjects
            // can wrap them; First throws InvalidOperationException when no row has this id.
            _entity = _context.norreza_AnswerCompanies.Include(NORREZA_Question.EntityName).Include(Responsible.EntityName).Include(NORREZA_Risk.EntityName).Include(NORREZA_ObservationType.EntityName).Where(item => item.IdAnswer == id).First();
            loadReferencesObjects();
        }
        private void createContextAndEntity(int IdQuest, int IdInsp)
        {
            _context = CreateCurrentContext();
            // With no ordering, if several rows match this question and inspection, whichever the
            // query returns first is used; none matching throws from First.
            _entity = _context.norreza_AnswerCompanies.Include(NORREZA_Question.EntityName).Include(Responsible.EntityName).Include(NORREZA_Risk.EntityName).Include(NORREZA_ObservationType.EntityName).Where(item => item.IdQuestion == IdQuest && item.IdInsp == IdInsp).First();
            loadReferencesObjects();
        }
        private void loadReferencesObjects()
        {
            // Each wrapper is built only when the related row is present; absent ones leave the
            // field null, which the name and text getters report as null.
            if (_entity.norreza_Question != null)
                _question = new NORREZA_Question(_entity.norreza_Question);
            if (_entity.norreza_Risk != null)
                _risk = new NORREZA_Risk(_entity.norreza_Risk);
            if (_entity.C_Responsible != null)
                ResponsibleCompany = new Responsible(_entity.C_Responsible);
            if (_entity.norreza_ObservationType != null)
                _type = new NORREZA_ObservationType(_entity.norreza_ObservationType);
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            // Returns a fresh, unattached instance backed by a new entity.
            return new NORREZA_AnswerObservCompany();
        }

        public static int GetActualCountForInsp(NORREZA_IPlannedInspection insp)
        {
            using (MainContext context = CreateCurrentContext())
                return context.norreza_AnswerCompanies.Where(item => item.IdInsp == insp.Id && item.Observation != null && item.ClosedDate == null).Count();
        }
        public static int GetCountForInsp(NORREZA_IPlannedInspection insp)
        {
            using (MainContext context = CreateCurrentContext())
                return context.norreza_AnswerCompanies.Where(item => item.IdInsp == insp.Id).Count();
        }

        public static ObservableCollection<NORREZA_IAnswer> GetAnswersForInspection(NORREZA_IPlannedInspection insp)
        {
            ObservableCollection<NORREZA_IAnswer> result = new ObservableCollection<NORREZA_IAnswer>();
            using (MainContext context = CreateCurrentContext())
                foreach (norreza_AnswerCompany item in context.norreza_AnswerCompanies.Include(NORREZA_Question.EntityName).Include(Responsible.EntityName).Include(NORREZA_Risk.EntityName).Include(NORREZA_ObservationType.EntityName).Where(item => item.IdInsp == insp.Id && item.IdQuestion != null))
                    result.Add(new NORREZA_AnswerObservCompany(item, context));
            return result;
        }
        public static ObservableCollection<NORREZA_IObservation> GetObservationsForInspection(NORREZA_IPlannedInspection insp)
        {
            ObservableCollection<NORREZA_IObservation> result = new ObservableCollection<NORREZA_IObservation>();
            List<DBServices.EDM.norreza_AnswerCompany> list;
            using (MainContext context = CreateCurrentContext())
                list = context.norreza_AnswerCompanies.Include(NORREZA_Question.EntityName).Include(Responsible.EntityName).Include(NORREZA_Risk.EntityName).Include(NORREZA_ObservationType.EntityName).Where(item => item.IdInsp == insp.Id && item.Observation != null).OrderBy(item=>item.IdAnswer).ToList();
            foreach (norreza_AnswerCompany item in list)
            {
                NORREZA_AnswerObservCompany obj = new NORREZA_AnswerObservCompany(item);
                result.Add(obj);
            }

            // LINQ OrderBy is stable, so items whose question IDs compare equal keep the IdAnswer
            // order set by the query.
            List<NORREZA_IObservation> resultOrder = result.OrderBy(item => item.ID, new QuestionInPartitionComparer()).ToList();

            result.Clear();
            foreach (NORREZA_IObservation obsv in resultOrder)
            {
                // Num is taken from the count before each add, so three observations are numbered
                // 1, 2 and 3 in the sorted order.
                obsv.Num = result.Count + 1;
                result.Add(obsv);
            }
            return result;
        }


        internal static ObservableCollection<NORREZA_IObservation> GetForInspector(int inspectorId, DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<NORREZA_IObservation> result = new ObservableCollection<NORREZA_IObservation>();
            // Keeps observations from this inspector whose inspection FactDate lies within the
            // range, including both endpoints, sorted by that date.
            using (MainContext context = CreateCurrentContext())
                foreach (norreza_AnswerCompany item in context.norreza_AnswerCompanies.Include(NORREZA_InspectionCompany.EntityName).Where(item => item.norreza_InspCompany.FactDate >= dateFrom && item.norreza_InspCompany.FactDate <= dateTo).Where(item => item.Observation != null).Where(item => item.norreza_InspCompany.IdInspector == inspectorId).OrderBy(item => item.norreza_InspCompany.FactDate).ToList())
                {
                    NORREZA_AnswerObservCompany obj = new NORREZA_AnswerObservCompany(item);
                    // The inspection wrapper goes straight into the field, so no PlannedInspection
                    // notification is raised.
                    obj._plannedInsp = new NORREZA_InspectionCompany(item.norreza_InspCompany);
                    result.Add(obj);
                }
            return result;
        }

        public bool Save()
        {
            // An answer without an observation must not keep observation details, so these columns
            // are cleared before the base save.
            if (!IsObservation)
                ClearObservationProperties();
            return base.Save();
        }
        public void Add()
        {
            // Applies the same clearing rule as Save before the row is added through the base
            // class's AddComplex.
            if (!IsObservation)
                ClearObservationProperties();
            base.AddComplex();
        }

        public void ClearObservationProperties()
        {
            // Each column is assigned only when it holds a value, so setters and their
            // notifications fire only for columns that actually change. Observation, Comment, the
            // answer itself and the cached Responsible, Risk and Type wrappers are left as they
            // are.
            if (BestPI != null)
                BestPI = null;
            if (Reason != null)
                Reason = null;
            if (CorrectAction != null)
                CorrectAction = null;
            if (Warning != null)
                Warning = null;
            if (IdResponsibleCompany != null)
                IdResponsibleCompany = null;
            if (IdRisk != null)
                IdRisk = null;
            if (ClosedTillDate != null)
                ClosedTillDate = null;
            if (ClosedDateCompany != null)
                ClosedDateCompany = null;
            if (IdType != null)
                IdType= null;
        }
    }
}

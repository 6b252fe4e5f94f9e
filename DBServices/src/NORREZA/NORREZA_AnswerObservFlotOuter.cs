/*
 * Wraps one stored answer row and exposes it both as an answer to a checklist question and as an
 * observation found during an inspection. The instance constructors load the row with its
 * question, risk and observation type in one query, and loadReferencesObjects turns those related
 * entities into wrapper objects. Property setters write straight into the underlying entity and
 * raise PropertyChanged for the property and for any computed property that depends on it. The
 * static methods query rows by inspection or inspector and return bindable collections. Save and
 * Add clear every observation detail field when the row has no observation text, and only then
 * hand the row to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices.NORREZA;
using System.Collections.ObjectModel;
using System.Data.Objects;
using DBServices.NORREZA.PlannedInspections;

namespace DBServices.NORREZA
{
    /// <summary>
    /// Data-access wrapper for one row of norreza_AnswerFlotOuters, serving both as an answer to a
    /// question and as an observation (finding). Company-side responsible and closing fields have
    /// no storage here, so they always read null and ignore writes.
    /// </summary>
    public class NORREZA_AnswerObservFlotOuter : MainEntity, NORREZA_IObservation, NORREZA_IAnswer
    {
        /// <summary>
        /// Question wrapper built by loadReferencesObjects from the included question entity, or
        /// assigned through Question. Answer, AnswerChoice, AnswerText, ID, QuestionText and
        /// Guideline all depend on it, and most of them fall back to null or None when it is
        /// absent.
        /// </summary>
        private NORREZA_Question _question;
        private NORREZA_Risk _risk;
        /// <summary>
        /// Filled through the PlannedInspection setter, or assigned directly by GetForInspector,
        /// which bypasses the change notification.
        /// </summary>
        private NORREZA_IPlannedInspection _plannedInsp;
        private NORREZA_ObservationType _type;
        /// <summary>
        /// Display position only; it has no column in the entity, so it is lost on reload.
        /// GetObservationsForInspection numbers it from 1.
        /// </summary>
        private int _numCollection;
        /// <summary>
        /// Typed view over the base class field _entityObj, so every property here reads and writes
        /// that shared object. The parameterless constructor creates a fresh entity, and the other
        /// constructors obtain it from a query or from the caller.
        /// </summary>
        private norreza_AnswerFlotOuter _entity 
        { 
          get
          {
            return (norreza_AnswerFlotOuter)_entityObj; 
          }
          set
          {
            _entityObj = value;
          }
        }

       #region Реализация интерфейса MainEntity
        /// <summary>
        /// Entity set name that each constructor passes to the base class; it matches the
        /// norreza_AnswerFlotOuters set queried below.
        /// </summary>
        internal static string EntitySetName  
        { 
            get 
            { 
                return "norreza_AnswerFlotOuters"; 
            } 
        } 

        internal static string EntityName
        { 
            get 
            { 
                return "norreza_AnswerFlotOuter"; 
            } 
        }
        public System.Data.Objects.DataClasses.EntityObject Entity { get { return _entity; } }

        /// <summary>
        /// The key is the IdAnswer column. No change notification is raised, unlike IdInsp.
        /// </summary>
        public override int Id
        {
            get
            {
                return _entity.IdAnswer;
            }
            set
            {
                _entity.IdAnswer = value;
            }
        }
        /// <summary>
        /// Together with Id, this is the lookup pair used by the (id, idShip) constructor. It also
        /// limits each per-inspection query to one ship.
        /// </summary>
        public int IdShip
        {
            get
            {
                return _entity.IdShip;
            }
            set
            {
                _entity.IdShip = value;
            }
        }
        public int IdInsp
        {
            get
            {
                return _entity.IdInsp;
            }
            set
            {
                _entity.IdInsp = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdInsp"));
            }
        }
        /// <summary>
        /// Reads and writes only _numCollection and never touches the entity.
        /// </summary>
        public int Num
        {
            get
            {
                return _numCollection;
            }
            set
            {
                _numCollection = value;
            }
        }
        #endregion

        #region Реализация интефейса NORREZA_IAnswer
        //Идентификатор вопроса
        int? NORREZA_IObservation.IdQuestion
        {
            get
            {
                return _entity.IdQuestion;
            }
            set
            {
                _entity.IdQuestion = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdQuestion"));
            }
        }
        int NORREZA_IAnswer.IdQuestion
        {
            get
            {
                // The non-nullable interface view maps a missing question id to -1. The
                // NORREZA_IObservation view keeps null.
                return _entity.IdQuestion.HasValue ? _entity.IdQuestion.Value : -1;
            }
            set
            {
                _entity.IdQuestion = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdQuestion"));
            }
        }
        //Текст ответа. Если на вопрос только 3-хвозможных ответа, то возвращается строковое представление этого перечисления
        public string Answer
        {
            get
            {
                if (Question == null || !Question.IsAnswerChoice)
                    return _entity.AnswerText;
                else
                    return _entity.AnswerChoice.HasValue ? ((AnswerChoice)_entity.AnswerChoice.Value).ToString() : _entity.AnswerText;
            }
        }
        //Ответ на вопрос
        public string AnswerText
        {
            get
            {
                return _entity.AnswerText;
            }
            // For choice questions the new text is dropped, yet both notifications still fire, so
            // the UI re-reads the unchanged stored text.
            set
            {
                if (Question == null || !Question.IsAnswerChoice)
                    _entity.AnswerText = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AnswerText"));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Answer"));
            }
        }
        //Выбор из 3-х возможных ответа
        public AnswerChoice AnswerChoice
        {
            // Returns None in three cases: the question is missing, it is not a choice question,
            // or no choice is stored. Callers therefore cannot tell "unanswered" apart from "not
            // applicable".
            get
            {
                if (Question == null)
                    return AnswerChoice.None;
                if (!Question.IsAnswerChoice)
                    return AnswerChoice.None;
                if (!_entity.AnswerChoice.HasValue)
                    return AnswerChoice.None;
                return (AnswerChoice)_entity.AnswerChoice.Value;
            }
            // The value is stored only when the question is a choice question.
            // IsObservationEnabled is notified too, because it is computed from this choice.
            set
            {
                if (Question.IsAnswerChoice)
                    _entity.AnswerChoice = (int)value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AnswerChoice"));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Answer"));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsObservationEnabled"));
            }
        }
        //Коментарий к ответу
        public string Comment
        {
            get
            {
                return _entity.AnswerComment;
            }
            set
            {
                _entity.AnswerComment = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Comment"));
            }
        }
        //Активны ли вкладки заполнения Observations
        public bool IsObservationEnabled
        {
            get
            {
                if (Question != null && Question.IsAnswerChoice)
                {
                    if (AnswerChoice == DBServices.AnswerChoice.No || AnswerChoice == DBServices.AnswerChoice.NS)
                        return true;
                    return false;
                }
                return true;
            }
        }
        //Текст наблюдения
        public string Observation
        {
            get
            {
                return _entity.Observation;
            }
            // Text made only of whitespace is stored as null; for example, "   " becomes null.
            // IsObservation then reads false, and the next Save or Add clears all observation
            // detail fields.
            set
            {
                if (value != null && value.Trim() == string.Empty)
                    _entity.Observation = null;
                else
                    _entity.Observation = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Observation"));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsObservation"));
            }
        }
        //Номер вопроса (используется в Inspections)
        public string ID
        {
            get
            {
                if (_question != null)
                    return _question.ID;
                return null;
            }
        }
        //Ответ только NS или No (используется в Inspections)
        public string AnswerChoiceNoNS
        {
            // Reuses the AnswerChoice getter, so it is null for non-choice questions and for
            // answers other than No and NS.
            get
            {
                if (AnswerChoice == DBServices.AnswerChoice.No || AnswerChoice == DBServices.AnswerChoice.NS)
                    return AnswerChoice.ToString();
                return null;
            }
        }
        //Текст вопроса
        public string QuestionText
        {
            get
            {
                if (_question != null)
                    return _question.QuestionText;
                return null;
            }
        }
        //Подсказки
        public string Guideline
        {
            get
            {
                if (_question != null)
                    return _question.Guideline;
                return null;
            }
        }
        //Причина
        public string Reason
        {
            get
            {
                return _entity.Reason;
            }
            set
            {
                _entity.Reason = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reason"));
            }
        }
        /// <summary>
        /// Plain pass-through to the CorrectAction column, with a change notification.
        /// ClearObservationProperties resets it.
        /// </summary>
        public string CorrectAction
        {
            set
            {
                _entity.CorrectAction = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CorrectAction"));
            }
            get
            {
                return _entity.CorrectAction;
            }
        }
        //Предупреждающие действия
        public string Warning
        {
            get
            {
                return _entity.Warning;
            }
            set
            {
                _entity.Warning = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Warning"));
            }
        }
        /// <summary>
        /// Plain pass-through to the BestPI column. It is cleared together with the other
        /// observation fields when there is no observation text.
        /// </summary>
        public string BestPI
        {
            get
            {
                return _entity.BestPI;
            }
            set
            {
                _entity.BestPI = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BestPI"));
            }
        }
        //Дата закрытия наблюдения, назначенная на Судне в будущем (следующим визитом инспектора)
        public DateTime? ClosedTillDate
        {
            get
            {
                return _entity.ClosedTillDate;
            }
            set
            {
                _entity.ClosedTillDate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ClosedTillDate"));
            }
        }
        //Идентификатор опасного фактора
        public int? IdRisk
        {
            get
            {
                return _entity.IdRisk;
            }
            set
            {
                _entity.IdRisk = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdRisk"));
            }
        }
        //Опасный фактор
        public string RiskName
        {
            // The text comes from the risk wrapper's ToString, so it follows Risk and not IdRisk.
            // The two are set independently and can disagree until the row is reloaded.
            get
            {
                if (Risk != null)
                    return Risk.ToString();
                return null;
            }
        }
        //Идентификатор должностного лица со стороны Компании, ответственного за проведение корректирующих действий
        public int? IdResponsibleCompany
        {
            get
            {
                return null;
            }
            set
            {}
        }
        //Имя должностного лица со стороны Компании, ответственного за проведение корректирующих действий
        public string ResponsibleNameCompany
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Ship-side responsible person, stored as free text in the Responsible column rather than
        /// as an id.
        /// </summary>
        public string ResponsibleNameShip
        {
            get
            {
                return _entity.Responsible;
            }
            set
            {
                _entity.Responsible = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ResponsibleNameShip"));
            }
        }
        public Responsible ResponsibleCompany
        {
            get
            {
                return null;
            }
            set
            {}
        }
        //Дата закрытия наблюдения со стороны Компании
        public DateTime? ClosedDateCompany
        {
            get
            {
                return null;
            }
            set
            {}
        }
        //Дата закрытия наблюдения со стороны Судна
        public DateTime? ClosedDateShip
        {
            // Maps to the entity's ClosedDate column. GetActualCountForInsp treats a null value
            // here as an open observation.
            get
            {
                return _entity.ClosedDate;
            }
            set
            {
                _entity.ClosedDate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ClosedDateShip"));
            }
        }
        /// <summary>
        /// The company closing date always reads null, so the current closing date is simply the
        /// ship-side date.
        /// </summary>
        public DateTime? CurrentClosedDate
        {
            get
            {
                return ClosedDateShip;
            }
        }
        /// <summary>
        /// Operational variants of Reason, CorrectAction and Warning, each stored in its own column
        /// and cleared together with the others by ClearObservationProperties.
        /// </summary>
        public string ReasonOper { get { return _entity.ReasonOper; } set { _entity.ReasonOper = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReasonOper")); } }
        public string CorrectActionOper { get { return _entity.CorrectActionOper; } set { _entity.CorrectActionOper = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CorrectActionOper")); } }
        public string WarningOper { get { return _entity.WarningOper; } set { _entity.WarningOper = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("WarningOper")); } }
        //Идентификатор класса наблюдения
        public int? IdType
        {
            // Maps to IdObservationType. Changing it does not rebuild the Type wrapper, so
            // TypeName keeps showing the previously loaded type.
            get
            {
                return _entity.IdObservationType;
            }
            set
            {
                _entity.IdObservationType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdType"));
            }
        }
        //Класс наблюдения
        public string TypeName
        {
            get
            {
                if (Type != null)
                    return Type.ToString();
                return null;
            }
        }
        /// <summary>
        /// NA and null are both stored as a null column, so a value written as NA reads back as
        /// null. Any other value is stored as its integer.
        /// </summary>
        public PICVariant? PIC { get { return _entity.PIC.HasValue ? (PICVariant)_entity.PIC.Value : (PICVariant?)null; } set { _entity.PIC = (value == null || value == PICVariant.NA) ? (int?)null : (int)value.Value; } }
        //Вопрос
        public NORREZA_Question Question
        {
            get
            {
                return _question;
            }
            // Assigning a wrapper does not change IdQuestion, and it does not notify Answer,
            // AnswerChoice or IsObservationEnabled, even though they are computed from Question.
            set
            {
                _question = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Question"));
            }
        }
        //Опасный фактор
        public NORREZA_Risk Risk
        {
            get
            {
                return _risk;
            }
            set
            {
                _risk = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Risk"));
            }
        }
        //Плановая проверка
        public NORREZA_IPlannedInspection PlannedInspection
        {
            get
            {
                return _plannedInsp;
            }
            set
            {
                _plannedInsp = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PlannedInspection"));
            }
        }
        //Класс наблюдения
        public NORREZA_ObservationType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Type"));
            }
        }
        public bool IsObservation
        {
            // A row counts as an observation exactly when Observation is non-null, and the setter
            // turns whitespace into null.
            get
            {
                return Observation != null;
            }
        }
        #endregion
        #region Конструкторы

        /// <summary>
        /// Creates a detached, empty entity with no context of its own. GetNewMainEntityObject uses
        /// this constructor.
        /// </summary>
        public NORREZA_AnswerObservFlotOuter(): base(EntitySetName)
        {
            _entity = new norreza_AnswerFlotOuter();
        }
        /// <summary>
        /// Loads one row by answer id and ship. The underlying First call throws when no row
        /// matches.
        /// </summary>
        public NORREZA_AnswerObservFlotOuter(int id, int idShip): base(EntitySetName)
        {
            createContextAndEntity(id, idShip);
        }
        /// <summary>
        /// Wraps an entity that was already loaded. Related wrappers are built only if the caller's
        /// query included the navigation properties.
        /// </summary>
        internal NORREZA_AnswerObservFlotOuter(norreza_AnswerFlotOuter entity): base(EntitySetName, entity)
        {
            loadReferencesObjects();
        }
        /// <summary>
        /// Loads the single answer for a question, inspection and ship. It also throws when no row
        /// matches, and it takes the first row if several match.
        /// </summary>
        public NORREZA_AnswerObservFlotOuter(int IdQuest, int IdInsp, int idShip)
            : base(EntitySetName)
        {
            createContextAndEntity(IdQuest, IdInsp, idShip);
        }
        /// <summary>
        /// Lets every wrapper built from one query share a single context, as
        /// GetAnswersForInspection does.
        /// </summary>
        internal NORREZA_AnswerObservFlotOuter(norreza_AnswerFlotOuter entity, MainContext CommonContextForObjectsList = null)
            : base(EntitySetName, entity, CommonContextForObjectsList, true)
        {
            loadReferencesObjects();
        }
        #endregion

        #region Методы
        /// <summary>
        /// A lookup by answer id alone is rejected; the class uses only the two overloads below,
        /// which always include the ship id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            throw new Exception("Not used");
        }
        //создать новый контекст подключения к базе и объект сущности по id и idShip
        private void createContextAndEntity(int id, int idShip)
        {
            // Opens a new context owned by this instance. The three Include calls bring the
            // question, risk and type in the same query so that loadReferencesObjects finds them
            // filled.
            _context = CreateCurrentContext();
            _entity =
                _context.norreza_AnswerFlotOuters.Include(NORREZA_Question.EntityName).Include(NORREZA_Risk.EntityName).Include(NORREZA_ObservationType.EntityName)
                .Where(item => item.IdAnswer == id && item.IdShip == idShip).First();
            loadReferencesObjects();
        }
        //создать новый контекст подключения к базе и объект сущности по IdQuest, IdInsp и idShip
        private void createContextAndEntity(int IdQuest, int IdInsp, int idShip)
        {
            // Same loading pattern, but keyed by question, inspection and ship instead of by
            // answer id.
            _context = CreateCurrentContext();
            _entity =
                _context.norreza_AnswerFlotOuters.Include(NORREZA_Question.EntityName).Include(NORREZA_Risk.EntityName).Include(NORREZA_ObservationType.EntityName)
                .Where(item => item.IdQuestion == IdQuest && item.IdInsp == IdInsp && item.IdShip == idShip).First();
            loadReferencesObjects();
        }

        //загрузка связанных свойств
        private void loadReferencesObjects()
        {
            // Each wrapper is created only when its navigation entity is present; otherwise the
            // field keeps its current value, which is null for a new instance.
            if (_entity.norreza_Question != null)
                _question = new NORREZA_Question(_entity.norreza_Question);
            if (_entity.norreza_Risk != null)
                _risk = new NORREZA_Risk(_entity.norreza_Risk);
            if (_entity.norreza_ObservationType != null)
                _type = new NORREZA_ObservationType(_entity.norreza_ObservationType);
        }
        /// <summary>
        /// Returns a blank instance of this class for the base class to use.
        /// </summary>
        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_AnswerObservFlotOuter();
        }
        /// <summary>
        /// Counts open observations for the inspection and its ship: rows with observation text
        /// whose ClosedDate is null, because default(DateTime?) is null. The context is disposed
        /// after the count.
        /// </summary>
        public static int GetActualCountForInsp(NORREZA_IPlannedInspection insp)
        {
            using (MainContext _context = CreateCurrentContext())
            {
                return _context.norreza_AnswerFlotOuters.Where(item => item.IdInsp == insp.Id && item.IdShip == insp.IdShip && item.Observation != null && item.ClosedDate == default(DateTime?)).Count();
            }
        }
        /// <summary>
        /// Counts every row for the inspection and ship, including rows that have no observation
        /// text.
        /// </summary>
        public static int GetCountForInsp(NORREZA_IPlannedInspection insp)
        {
            using (MainContext _context = CreateCurrentContext())
            {
                return _context.norreza_AnswerFlotOuters.Where(item => item.IdInsp == insp.Id && item.IdShip == insp.IdShip).Count();
            }
        }
        //Получить список ответов по текущей инспекции
        public static ObservableCollection<NORREZA_IAnswer> GetAnswersForInspection(NORREZA_IPlannedInspection insp)
        {
            // Returns only rows linked to a question. Rows without a question id are left out of
            // the answer list. The context is handed to every wrapper instead of being disposed
            // here.
            ObservableCollection<NORREZA_IAnswer> res = new ObservableCollection<NORREZA_IAnswer>();
            MainContext _context = CreateCurrentContext();
            var result = _context.norreza_AnswerFlotOuters.Include(NORREZA_Question.EntityName).Include(NORREZA_Risk.EntityName).Include(NORREZA_ObservationType.EntityName).Where(item => item.IdInsp == insp.Id &&  item.IdShip == insp.IdShip && item.IdQuestion != null);
            foreach (norreza_AnswerFlotOuter item in result)
                res.Add(new NORREZA_AnswerObservFlotOuter(item, _context));
            return res;
        }
        //Получить список наблюдений по текущей инспекции
        public static ObservableCollection<NORREZA_IObservation> GetObservationsForInspection(NORREZA_IPlannedInspection insp)
        {
            // Rows are loaded ordered by IdAnswer and materialized with ToList inside the using
            // block, so the wrappers are created after the context has been disposed.
            ObservableCollection<NORREZA_IObservation> res = new ObservableCollection<NORREZA_IObservation>();
            List<norreza_AnswerFlotOuter> list;
            using (MainContext _context = CreateCurrentContext())
            {
                list = _context.norreza_AnswerFlotOuters.Include(NORREZA_Question.EntityName).Include(NORREZA_Risk.EntityName).Include(NORREZA_ObservationType.EntityName)
                    .Where(item => item.IdInsp == insp.Id && item.IdShip == insp.IdShip && item.Observation != null)
                    .OrderBy(item => item.IdAnswer).ToList();
            }
            foreach (norreza_AnswerFlotOuter item in list)
            {
                NORREZA_AnswerObservFlotOuter observ = new NORREZA_AnswerObservFlotOuter(item);
                res.Add(observ);
            }
            // Re-sorts by question number with QuestionInPartitionComparer. OrderBy is stable, so
            // observations on the same question keep their IdAnswer order.
            List<NORREZA_IObservation> resortedList = res.OrderBy(item => item.ID, new QuestionInPartitionComparer()).ToList();
            res.Clear();
            foreach (NORREZA_IObservation observation in resortedList)
            {
                // The collection was just cleared, so Count + 1 gives 1-based positions; for
                // example, three observations get Num values 1, 2 and 3 in the sorted order.
                observation.Num = res.Count + 1;
                res.Add(observation);
            }
            return res;
        }
        //Получить список наблюдений по текущей инспектору
        internal static ObservableCollection<NORREZA_IObservation> GetForInspector(int inspectorId, DateTime dateFrom, DateTime dateTo)
        {
            // Selects observations whose inspection fact date lies within dateFrom and dateTo,
            // both ends inclusive, carried out by the given inspector, and orders them by that
            // date.
            ObservableCollection<NORREZA_IObservation> res = new ObservableCollection<NORREZA_IObservation>();
            List<norreza_AnswerFlotOuter> list;
            using (MainContext _context = CreateCurrentContext())
            {
                list = _context.norreza_AnswerFlotOuters.Include(NORREZA_InspectionFlotOuter.EntityName)
                    .Where(item => item.norreza_InspFlotOuter.FactDate >= dateFrom && item.norreza_InspFlotOuter.FactDate <= dateTo)
                    .Where(item => item.Observation != null)
                    .Where(item => item.norreza_InspFlotOuter.IdInspector == inspectorId)
                    .OrderBy(item => item.norreza_InspFlotOuter.FactDate).ToList();
                foreach (norreza_AnswerFlotOuter item in list)
                {
                    NORREZA_AnswerObservFlotOuter observ = new NORREZA_AnswerObservFlotOuter(item);
                    // The inspection wrapper is assigned to the field directly, and its ship is
                    // loaded inside the using block while the context is still open.
                    observ._plannedInsp = new NORREZA_InspectionFlotOuter(item.norreza_InspFlotOuter);
                    (observ._plannedInsp as NORREZA_InspectionFlotOuter).LoadShip();
                    res.Add(observ);
                }
            }
            return res;
        }

        /// <summary>
        /// Observation detail fields are cleared before the row is written whenever there is no
        /// observation text. The result is whatever the base Save returns.
        /// </summary>
        public bool Save()
        {
            if (!IsObservation)
                ClearObservationProperties();
            return base.Save();
        }

        /// <summary>
        /// Applies the same clearing rule as Save, then adds the row through the base AddComplex.
        /// </summary>
        public void Add()
        {
            if (!IsObservation)
                ClearObservationProperties();
            base.AddComplex();
        }

        /// <summary>
        /// Each setter runs only for a field that is not already null, so no change event is raised
        /// for empty fields. The company-side setters do nothing and their getters always return
        /// null, so those branches never run. The answer itself, the comment and the observation
        /// text are left untouched.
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
                ReasonOper =null;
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
        #endregion
    }
}

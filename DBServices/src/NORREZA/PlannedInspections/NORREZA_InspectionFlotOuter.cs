/*
 * Wraps one row of the external ship inspection entity set as a planned-inspection object that
 * raises PropertyChanged. Almost every scalar property reads and writes straight through to the
 * wrapped entity. The questionnaire, inspector, observations and answers are built lazily, from
 * navigation data when it is already loaded, and then cached. The static query methods each open a
 * short-lived context, filter and order the rows, and project each row into a new instance
 * together with counts of observations and overdue open answers. They call LoadShip on each result
 * before returning it. Status is derived from the plan and fact dates, NotifyDays and that overdue
 * count.
 */
using System;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.NORREZA.PlannedInspections
{
    /// <summary>
    /// "Внешняя судовая инспекция"
    /// </summary>
    public class NORREZA_InspectionFlotOuter : NORREZA_PlannedInspection, NORREZA_IPlannedInspection
    {
        #region Константы

        /// <summary>
        /// Name of the entity set passed to the base constructor by every constructor in this
        /// class.
        /// </summary>
        internal static string EntitySetName { get { return "norreza_InspFlotOuters"; } }
        internal static string EntityName { get { return "norreza_InspFlotOuter"; } }
        
        #endregion

        #region Свойства

        /// <summary>
        /// Typed view of the base field _entityObj, so the wrapped row is held in one place shared
        /// with the base class. Every pass-through property goes through this cast.
        /// </summary>
        private norreza_InspFlotOuter _entity { get { return (norreza_InspFlotOuter)_entityObj; } set { _entityObj = value; } }

        /// <summary>
        /// Primary Key
        /// </summary>
        public override int Id { get { return _entity.IdInsp; } set { _entity.IdInsp = value; } }

        /// <summary>
        /// Уникальный указатель на судно.
        /// </summary>
        public int? IdShip
        {
            get
            {
                return _entity.IdShip;
            }
            set
            {
                // The nullable value is cast to int before it is stored, and the change
                // notification fires after the entity has been updated.
                _entity.IdShip = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdShip"));
            }
        }

        /// <summary>
        /// Уникальный указатель на внутренний номер (код) инспекции, к которомй приязана данная.
        /// </summary>
        public int? IdInspName
        {
            // Required by the planned-inspection interface, but this entity has no such column.
            // Reads always give null and writes always throw.
            get
            {
                return null;
            }
            set
            {
                throw new Exception("У внешней судовой инспекций нет такого поля!");
            }
        }

        /// <summary>
        /// Уникальный указатель на код услуги инспекции по классификации НК РФ.
        /// </summary>
        public int? IdInspection
        {
            // Same pattern as IdInspName: interface member with no backing column, so reads always
            // give null and writes always throw.
            get
            {
                return null;
            }
            set
            {
                throw new Exception("У внешней судовой инспекций нет такого поля!");
            }
        }

        /// <summary>
        /// Свойство для доступа к внутреннему номеру (коду) инспекции, к которой приязана данная.
        /// </summary>
        public string TxtInspName
        {
            // Backed by the entity's free-text InspName column rather than by a link to an
            // inspection-name row.
            get { return _entity.InspName; }
            set
            {
                _entity.InspName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TxtInspName"));
            }
        }

        /// <summary>
        /// Свойство для доступа к коду услуги инспекции по классификации НК РФ.
        /// </summary>
        public string TxtInspection
        {
            get { return _entity.Insp; }
            set
            {
                _entity.Insp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TxtInspection"));
            }
        }

        /// <summary>
        /// Текстовое описание вида инспекции.
        /// </summary>
        public string TxtInspType { get { return _entity.norreza_InspectionTypeReference.IsLoaded ? _entity.norreza_InspectionType.TypeName : null; } }

        /// <summary>
        /// Свойство для доступа к виду инспекции.
        /// </summary>
        public int IdInspType
        {
            get
            {
                return _entity.IdInspType;
            }
            set
            {
                _entity.IdInspType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdInspType"));
            }
        }
        
        /// <summary>
        /// Backing store for Result, the number of answers that carry an observation. It is filled
        /// by the query projections and by RefreshResult, not computed on read.
        /// </summary>
        private int _result;

        /// <summary>
        /// Уникальный указатель на инспектора.
        /// </summary>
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

        /// <summary>
        /// Плановая дата проведения инспекции
        /// </summary>
        public DateTime PlanDate
        {
            get { return _entity.PlanDate; }
            set
            {
                _entity.PlanDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PlanDate"));
            }
        }

        /// <summary>
        /// Фактическая дата проведения инспекции
        /// </summary>
        public override DateTime? FactDate
        {
            get { return _entity.FactDate; }
            set
            {
                _entity.FactDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FactDate"));
            }
        }

        /// <summary>
        /// Число дней заранее, когда необходимо выдавать призак того, что инспекция подоходит к сроку.
        /// </summary>
        public int NotifyDays
        {
            get { return _entity.NotifyDays; }
            set
            {
                _entity.NotifyDays = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NotifyDays"));
            }
        }

        /// <summary>
        /// Возвращает состояние инспекции.
        /// </summary>
        public InspStatus Status
        {
            get
            {
                // The checks run in order and the first match wins. Example, with today as day D
                // and NotifyDays = 5: a PlanDate of D+6 is past D+5, so the result is None. A
                // PlanDate of D+3 lies in [D, D+5], so the result is Notification. A PlanDate of
                // D-1 is before D, so the result is Expired. All three cases need FactDate to be
                // null.
                if (FactDate == null && PlanDate > DateTime.Now.Date.AddDays(NotifyDays)) return InspStatus.None;
                // Both ends are inclusive, so an inspection planned for today, or exactly
                // NotifyDays ahead, counts as Notification.
                if (FactDate == null && PlanDate >= DateTime.Now.Date && PlanDate <= DateTime.Now.Date.AddDays(NotifyDays)) return InspStatus.Notification;
                if (FactDate == null && PlanDate < DateTime.Now.Date) return InspStatus.Expired;
                // _countBadObservations is filled only by GetAllActual, GetAllActualForShip,
                // GetAllActualForInspector, GetAllActualForShipAndInspector,
                // GetWithStatusRequiredAttention and GetClosed. In every other case it stays null, and both null
                // comparisons are false, so an inspection that has been carried out falls through to None.
                if (FactDate != null && _countBadObservations == 0) return InspStatus.MadeGood;
                // A count of 0 or more is only possible once a query has set the field. The value
                // is the number of answers still open (no ClosedDate) whose ClosedTillDate is
                // before the query day.
                if (FactDate != null && _countBadObservations > 0) return InspStatus.RequiredAttention;
                // Reached only when FactDate is set and the overdue count was never loaded.
                return InspStatus.None;
            }
        }

        /// <summary>
        /// Возвращает или устанавливает индентификатор вопросника с которым связана инспекция
        /// </summary>
        public int? IdQuestionnaire
        {
            get { return _entity.IdQuestionnaire; }
            set
            {
                // Raises both notifications because HasQuestionnaire and HasLinkWithQuestionnaire
                // are derived from this id. The cached Questionnaire object is not reset here;
                // Refresh is the method that clears it.
                _entity.IdQuestionnaire = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdQuestionnaire"));
                OnPropertyChanged(new PropertyChangedEventArgs("HasQuestionnaire"));
            }
        }

        /// <summary>
        /// Возвращает наличие вопросника у инспекции
        /// </summary>
        public bool HasQuestionnaire { get { return _entity.IdQuestionnaire != null; } }

        /// <summary>
        /// Возвращает или устанавливает признак закрытости инспекции
        /// </summary>
        public bool IsClosed
        {
            // Maps to the entity's Closed column. The instance method Closed() also sets this
            // column, but it writes to the entity directly and saves.
            get { return _entity.Closed; }
            set
            {
                _entity.Closed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsClosed"));
            }
        }

        /// <summary>
        /// Возвращает или устанавливает замечание к инспекции
        /// </summary>
        public string Notice
        {
            get { return _entity.Notice; }
            set
            {
                _entity.Notice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Notice"));
            }
        }

        /// <summary>
        /// Количество отмеченных наблюдений
        /// </summary>
        public int Result
        {
            get { return _result; }
            set
            {
                _result = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Result"));
            }
        }

        /// <summary>
        /// Порт
        /// </summary>
        public string Port { get { return _entity.Port; } set { _entity.Port = value; OnPropertyChanged(new PropertyChangedEventArgs("Port")); } }

        /// <summary>
        /// Необходимо ли экспортировать данную проверку
        /// </summary>
        public bool NeedExport { get { return _entity.NeedExport; } set { _entity.NeedExport = value; OnPropertyChanged(new PropertyChangedEventArgs("NeedExport")); } }

        /// <summary>
        /// Дата экспорта
        /// </summary>
        public DateTime? ExportDate { get { return _entity.ExportDate; } set { _entity.ExportDate = value; OnPropertyChanged(new PropertyChangedEventArgs("ExportDate")); } }

        /// <summary>
        /// Дата импорта
        /// </summary>
        public DateTime? ImportDate { get { return _entity.ImportDate; } set { _entity.ImportDate = value; OnPropertyChanged(new PropertyChangedEventArgs("ImportDate")); } }
        
        /// <summary>
        /// Комментарий компании к данному аудиту
        /// </summary>
        public string CompanyComment { get { return _entity.CompanyComment; } set { _entity.CompanyComment = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyComment")); } }

        /// <summary>
        /// Возвращает признак связи инспекции с вопросником
        /// </summary>
        public bool HasLinkWithQuestionnaire
        {
            // Gives the same answer as HasQuestionnaire, but reads through the IdQuestionnaire
            // property.
            get { return IdQuestionnaire != null; }
        }

        /// <summary>
        /// статус экспорта/импорта
        /// </summary>
        public string ExpotrState
        {
            get
            {
                // The export flag takes priority. A row marked for export reports the enum name
                // ReadySend even if it also has an ExportDate. Otherwise the export date is
                // formatted as a short date in the current culture, and null means neither
                // applies.
                if (NeedExport == true) return InspExportState.ReadySend.ToString();
                else if (ExportDate != null) return ExportDate.Value.ToShortDateString();
                return null;
            }
        }
        
        /// <summary>
        /// Флаг, разрешающий отобразить инспекцию в Sire или компании
        /// </summary>
        public NORREZA_Inspection.SpecialTypies? SireCompanyOther
        {
            // Stored code 0 maps to Sire and 1 maps to Company. Null or any other stored number
            // gives null. GetSireCompanyForShips filters on the same two codes.
            get { if (_entity.SireCompanyOther != null) switch (_entity.SireCompanyOther.Value) { case 0: return NORREZA_Inspection.SpecialTypies.Sire; case 1: return NORREZA_Inspection.SpecialTypies.Company; } return null; }
            // Stores the enum's underlying integer value directly and raises no change
            // notification.
            set { _entity.SireCompanyOther = (int)value; }
        }
        
        /// <summary>
        /// Строка вопросника
        /// </summary>
        private NORREZA_Questionnaire _questionnaire;
        /// <summary>
        /// Built at most once and then cached until Refresh or the setter clears it.
        /// </summary>
        public NORREZA_Questionnaire Questionnaire
        {
            get
            {
                // If the questionnaire row is already loaded through the navigation reference, it
                // is wrapped without another query. Otherwise the object is constructed from the
                // id. A null id leaves the property null.
                if (_questionnaire == null && IdQuestionnaire != null && _entity.norreza_QuestionnaireReference.IsLoaded == true) _questionnaire = new NORREZA_Questionnaire(_entity.norreza_Questionnaire);
                else if (_questionnaire == null && IdQuestionnaire != null) _questionnaire = new NORREZA_Questionnaire((int)IdQuestionnaire);
                return _questionnaire;
            }
            set { _questionnaire = value; OnPropertyChanged(new PropertyChangedEventArgs("Questionnaire")); }
        }

        /// <summary>
        /// Строка инспекции
        /// </summary>
        public NORREZA_InspectionName InspName
        {
            // Interface member with no backing data on this entity: reads always give null and
            // writes always throw.
            get
            {
                return null;
            }
            set
            {
                throw new Exception("У внешней судовой инспекций нет такого поля!");
            }
        }

        /// <summary>
        /// Filled only inside the query projections. Selecting these navigation values there makes
        /// each query return the related rows together with the inspection.
        /// </summary>
        private norreza_Inspector _norreza_Inspector;
        private norreza_InspectionType _eInspType;
        private norreza_Questionnaire _norreza_Questionnaire;
        private EntityCollection<norreza_AnswerFlotOuter> _eAnswersFlotOuter;

        /// <summary>
        /// Строка инспектора
        /// </summary>
        private NORREZA_Inspector _inspector;
        /// <summary>
        /// Built only from an already-loaded inspector reference. When the reference is not loaded
        /// this stays null even if IdInspector is set, and it is retried on the next read.
        /// </summary>
        public NORREZA_Inspector Inspector
        {

            get
            {
                // The result is cached, so later changes to IdInspector do not rebuild it unless
                // the setter is used.
                if (_inspector == null && _entity.norreza_InspectorReference.IsLoaded == true) _inspector = new NORREZA_Inspector(_entity.norreza_Inspector);
                return _inspector;
            }
            set { _inspector = value; OnPropertyChanged(new PropertyChangedEventArgs("Inspector")); }
        }

        /// <summary>
        /// Cache for Observations. Setting Answers resets it to null, so the next read rebuilds it.
        /// </summary>
        private ObservableCollection<NORREZA_IObservation> _observations;

        /// <summary>
        /// Записи обнаруженных несоответствий (встреченных наблюдений).
        /// </summary>
        public override ObservableCollection<NORREZA_IObservation> Observations
        {
            get
            {
                // When the answer collection is loaded, observations are the answers whose
                // Observation field is non-null. When it is not loaded, RefreshObservationList
                // fetches them through the setter, which also raises the change notification.
                if (_observations == null && _entity.norreza_AnswerFlotOuters.IsLoaded == true)
                {
                    _observations = new ObservableCollection<NORREZA_IObservation>();
                    // Answers with no Observation text are skipped here; the Answers property
                    // filters on IdQuestion instead, so the two lists can overlap.
                    foreach (norreza_AnswerFlotOuter observ in
                             _entity.norreza_AnswerFlotOuters.Where(obs => obs.Observation != null))
                        _observations.Add(new NORREZA_AnswerObservFlotOuter(observ));
                }
                else if (_observations == null) RefreshObservationList();
                // The result can still be null if RefreshObservationList returns null.
                return _observations;
            }
            set { _observations = value; OnPropertyChanged(new PropertyChangedEventArgs("Observations")); }
        }

        private ObservableCollection<NORREZA_IAnswer> _answers;

        /// <summary>
        /// Записи обнаруженных несоответствий (встреченных наблюдений).
        /// </summary>
        public override ObservableCollection<NORREZA_IAnswer> Answers
        {
            // Unlike Observations, there is no fallback fetch. When the answer collection is not
            // loaded, this returns null until a caller assigns it, for example through
            // LoadResultsWithQuestionnaire.
            get
            {
                // Only answers tied to a question (non-null IdQuestion) are included.
                if(_answers == null && _entity.norreza_AnswerFlotOuters.IsLoaded)
                {
                    _answers = new ObservableCollection<NORREZA_IAnswer>();
                    foreach (norreza_AnswerFlotOuter answ in
                             _entity.norreza_AnswerFlotOuters.Where(answ => answ.IdQuestion != null))
                        _answers.Add(new NORREZA_AnswerObservFlotOuter(answ));
                }
                return _answers;
            }
            set
            {
                // Observations is nulled after a new answer set is assigned, so the observation
                // list is rebuilt from fresh data on its next read.
                _answers = value;
                Observations = null;
                OnPropertyChanged(new PropertyChangedEventArgs("Answers"));
             }
    }

        /// <summary>
        /// Свойство ссылка на объект судна
        /// </summary>
        private Ship _ship;
        /// <summary>
        /// Not derived from IdShip on read. LoadShip fills it, and only when it is still null.
        /// </summary>
        public Ship Ship
        {
            get { return _ship; }
            set { _ship = value; OnPropertyChanged(new PropertyChangedEventArgs("Ship")); }
        }

        /// <summary>
        /// Набор всех сопоставленных вопросов и ответов которые даны по инспекции
        /// </summary>
        private ObservableCollection<NORREZA_AnswerObservFlotOuter> _answersObservations;
        public ObservableCollection<NORREZA_AnswerObservFlotOuter> AnswersObservetions
        {
            get
            {
                // Built once, only when the answer collection is already loaded; otherwise it
                // returns null. There is no setter, so the cache lasts as long as the instance.
                if (_answersObservations == null && _entity.norreza_AnswerFlotOuters.IsLoaded == true)
                {
                    // Every answer row is wrapped first into a temporary list, with no filter on
                    // question or observation, so the sort below can run over all of them.
                    var fires = new ObservableCollection<NORREZA_AnswerObservFlotOuter>();
                    _answersObservations = new ObservableCollection<NORREZA_AnswerObservFlotOuter>();
                    foreach (norreza_AnswerFlotOuter answObsFlotOuter in _entity.norreza_AnswerFlotOuters) fires.Add(new NORREZA_AnswerObservFlotOuter(answObsFlotOuter));
                    // Ordered by ID using QuestionInPartitionComparer rather than the default
                    // string or number order.
                    foreach (var item in fires.OrderBy(item => item.ID, new QuestionInPartitionComparer())) _answersObservations.Add(item);
                }
                return _answersObservations;
            }
        }

        /// <summary>
        /// Количество замечаний в вопроснике
        /// </summary>
        private int? _countBadObservations = null;
        
        #endregion

        #region Конструкторы

        /// <summary>
        /// Конструктор для создания новой записи
        /// </summary>
        public NORREZA_InspectionFlotOuter()
            : base(EntitySetName)
        {
            // The base constructor runs first with the entity set name, then a fresh unsaved
            // entity is created. The query projections also go through this constructor and then
            // replace _entity with the queried row.
            _entity = new norreza_InspFlotOuter();
        }
        /// <summary>
        /// Конструктор для создвния объекта по указателю.
        /// </summary>
        /// <param name="id">Указатель на отметку о проведении инспекции.</param>
        /// <param name="idShip">Указатель на судно</param>
        public NORREZA_InspectionFlotOuter(int id, int idShip) : base(EntitySetName) { createContextAndEntity(id, idShip); }
        /// <summary>
        /// Конструктор для создвния объекта по сущности.
        /// </summary>
        internal NORREZA_InspectionFlotOuter(norreza_InspFlotOuter entity) : base(EntitySetName, entity) { }

        #endregion

        #region Методы

        /// <summary>
        /// The single-id overload of the base method is not supported, because lookup here needs
        /// both the inspection id and the ship id.
        /// </summary>
        protected override void createContextAndEntity(int idInsp) { throw new Exception("Not used"); }

        /// <summary>
        /// Loads the row identified by both keys into a context that this instance then keeps in
        /// _context.
        /// </summary>
        private void createContextAndEntity(int idInsp, int idShip)
        {
            _context = MainEntity.CreateCurrentContext();
            // First() throws when no row matches the pair (IdInsp, IdShip). The projection
            // computes the observation count in the same query as the row itself.
            NORREZA_InspectionFlotOuter tempEntity = _context.norreza_InspFlotOuters.Include(NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName).
                Where(item => item.IdInsp == idInsp && item.IdShip == idShip).Select(item => new NORREZA_InspectionFlotOuter
                {
                    _entity = item,
                    _eInspType = item.norreza_InspectionType,
                    _norreza_Inspector = item.norreza_Inspector,
                    _norreza_Questionnaire = item.norreza_Questionnaire,
                    _result = item.norreza_AnswerFlotOuters.Where(observ => observ.Observation != null).Count()
                }).First();
            // Only the entity and the result count are copied from the temporary projected object.
            // Its other private fields are discarded.
            _entity = tempEntity._entity;
            _result = tempEntity._result;
            // Runs after _entity is set, because LoadShip reads IdShip. When Ship is already set,
            // nothing is reloaded.
            LoadShip();
        }

        /// <summary>
        /// Возвращает объект основного класса методом приведения данного класса к основному.
        /// </summary>
        /// <returns>Основной класс - "Инспекция".</returns>
        internal override MainEntity GetNewMainEntityObject() { return new NORREZA_InspectionFlotOuter(); }

        /// <summary>
        /// Метод, обновляющий данные инспекции.
        /// </summary>
        public void Refresh()
        {
            // Requires both Id and IdShip; a null IdShip makes the cast throw before any query
            // runs.
            createContextAndEntity((int)Id, (int)IdShip);
            // Only the questionnaire cache is cleared. Ship, Inspector, Observations and Answers
            // keep their cached objects.
            _questionnaire = null;
            // An empty property name tells bindings that every property may have changed.
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }

        /// <summary>
        /// Метод, обновляющий данные результата инспекции.
        /// </summary>
        public void RefreshObservationList()
        {
            // Fetches observations through NORREZA_AnswerObservFlotOuter and assigns them via the
            // setter, so bindings are notified.
            Observations = NORREZA_AnswerObservFlotOuter.GetObservationsForInspection(this);
        }

        /// <summary>
        /// Метод, обновляющий данные о количесстве встреченных наблюдений.
        /// </summary>
        public override void RefreshResult()
        {
            // Ensures the entity belongs to a context before its answer collection is read.
            if (_context == null) AttachEntityToNewContext(null);
            // Counts only answers that have Observation text; assigning through Result raises the
            // change notification.
            Result = _entity.norreza_AnswerFlotOuters.Where(observ => observ.Observation != null).Count();
        }

        /// <summary>
        /// Метод, который обновляет ссылку на объект судна
        /// </summary>
        public void LoadShip()
        {
            // Does nothing when there is no ship id or a Ship is already attached, so repeated
            // calls never replace an existing Ship.
            if (IdShip == null || Ship != null) return;
            Ship = new Ship((int)IdShip);
        }

        //Статические методы:
        public static ObservableCollection<NORREZA_IPlannedInspection> GetAllActual()
        {
            // Returns every unclosed inspection, regardless of date, ordered by PlanDate.
            ObservableCollection<NORREZA_IPlannedInspection> actPlInsps = new ObservableCollection<NORREZA_IPlannedInspection>();
            IQueryable<NORREZA_InspectionFlotOuter> planInspLF;
            // The day is captured once, before the query, so every row is compared with the same
            // date even if the query runs across midnight.
            DateTime today = DateTime.Now.Date;
            // The context is disposed at the end of this block, so the query has to be fully
            // enumerated inside it.
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Each row gets both counts. For example, three answers where two have Observation
                // text, one of which is still open with ClosedTillDate yesterday, give _result = 2
                // and _countBadObservations = 1.
                planInspLF = context.norreza_InspFlotOuters.Include(NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName).
                    Where(item => item.Closed == false).OrderBy(item => item.PlanDate).
                    Select(item => new NORREZA_InspectionFlotOuter
                    {
                        _entity = item,
                        _eInspType = item.norreza_InspectionType,
                        _norreza_Inspector = item.norreza_Inspector,
                        _norreza_Questionnaire = item.norreza_Questionnaire,
                        _result = item.norreza_AnswerFlotOuters.Where(observ => observ.Observation != null).Count(),
                        _countBadObservations =
                            item.norreza_AnswerFlotOuters.Where(observ => observ.ClosedDate == null && observ.ClosedTillDate < today).Count()
                    });
                // Enumerating here runs the IQueryable while the context is still open. LoadShip
                // then builds each Ship from its IdShip.
                foreach (NORREZA_InspectionFlotOuter planInsp in planInspLF) { planInsp.LoadShip(); actPlInsps.Add(planInsp); }
            }
            // Returns an empty collection when nothing matches.
            return actPlInsps;
        }

        /// <summary>
        /// Returns unclosed inspections not yet carried out (FactDate null) whose PlanDate lies in
        /// [dateFrom, dateTo], both ends included.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetScheduled(DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<NORREZA_IPlannedInspection> schedule = new ObservableCollection<NORREZA_IPlannedInspection>();
            IQueryable<NORREZA_InspectionFlotOuter> planInspLF;
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // The overdue count is not projected, but because FactDate is null on every row,
                // Status is still decided by the plan-date checks.
                planInspLF =
                    context.norreza_InspFlotOuters.Include(NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName).
                    Where(item => item.Closed == false && item.FactDate == null && item.PlanDate >= dateFrom && item.PlanDate <= dateTo).OrderBy(item => item.PlanDate).
                    Select(item => new NORREZA_InspectionFlotOuter
                    {
                        _entity = item,
                        _eInspType = item.norreza_InspectionType,
                        _norreza_Inspector = item.norreza_Inspector,
                        _norreza_Questionnaire = item.norreza_Questionnaire,
                        _result = item.norreza_AnswerFlotOuters.Where(observ => observ.Observation != null).Count()
                    });
                // LoadShip runs for each row while the context is still open.
                foreach (NORREZA_InspectionFlotOuter planInsp in planInspLF) { planInsp.LoadShip(); schedule.Add(planInsp); }
            }
            return schedule;
        }

        /// <summary>
        /// Same filter and projection as GetAllActual, restricted to one ship.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetAllActualForShip(Ship ship)
        {
            // A null ship means no ship filter, so the call is delegated to GetAllActual.
            if (ship == null) return GetAllActual();
            ObservableCollection<NORREZA_IPlannedInspection> actPlInsps = new ObservableCollection<NORREZA_IPlannedInspection>();
            List<NORREZA_InspectionFlotOuter> planInspLF;
            DateTime today = DateTime.Now.Date;
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // ToList materialises the rows before the context is disposed, and ship.Id is
                // captured as a query parameter.
                planInspLF =
                    context.norreza_InspFlotOuters.Include(NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName).
                    Where(item => item.Closed == false && item.IdShip == ship.Id).OrderBy(item => item.PlanDate).
                    Select(item => new NORREZA_InspectionFlotOuter
                    {
                        _entity = item,
                        _eInspType = item.norreza_InspectionType,
                        _norreza_Inspector = item.norreza_Inspector,
                        _norreza_Questionnaire = item.norreza_Questionnaire,
                        _result = item.norreza_AnswerFlotOuters.Where(observ => observ.Observation != null).Count(),
                        _countBadObservations =
                            item.norreza_AnswerFlotOuters.Where(observ => observ.ClosedDate == null && observ.ClosedTillDate < today).Count()
                    }).ToList();
                // At this point the rows are already in memory; only LoadShip runs per row.
                foreach (NORREZA_InspectionFlotOuter planInsp in planInspLF) { planInsp.LoadShip(); actPlInsps.Add(planInsp); }
            }
            return actPlInsps;
        }
        
        /// <summary>
        /// Same filter and projection as GetAllActual, restricted to one inspector.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetAllActualForInspector(NORREZA_Inspector inspector)
        {
            // A null inspector means no inspector filter, so the call is delegated to
            // GetAllActual.
            if (inspector == null) return GetAllActual();
            ObservableCollection<NORREZA_IPlannedInspection> actPlInsps = new ObservableCollection<NORREZA_IPlannedInspection>();
            List<NORREZA_InspectionFlotOuter> planInspLF;
            DateTime today = DateTime.Now.Date;
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                planInspLF =
                context.norreza_InspFlotOuters.Include(NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName).
                Where(item => item.Closed == false && item.IdInspector == inspector.Id).OrderBy(item => item.PlanDate).
                Select(item => new NORREZA_InspectionFlotOuter
                {
                    _entity = item,
                    _eInspType = item.norreza_InspectionType,
                    _norreza_Inspector = item.norreza_Inspector,
                    _norreza_Questionnaire = item.norreza_Questionnaire,
                    _result = item.norreza_AnswerFlotOuters.Where(observ => observ.Observation != null).Count(),
                    _countBadObservations =
                        item.norreza_AnswerFlotOuters.Where(observ => observ.ClosedDate == null && observ.ClosedTillDate < today).Count()
                }).ToList();
                foreach (NORREZA_InspectionFlotOuter planInsp in planInspLF) { planInsp.LoadShip(); actPlInsps.Add(planInsp); }
            }
            return actPlInsps;
        }

        /// <summary>
        /// Filters on both ship and inspector, falling back to the single-filter versions when
        /// either argument is null.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetAllActualForShipAndInspector(Ship ship, NORREZA_Inspector inspector)
        {
            // The inspector is checked first. When both arguments are null, this goes to
            // GetAllActualForShip, which then delegates to GetAllActual.
            if (inspector == null) return GetAllActualForShip(ship);
            if (ship == null) return GetAllActualForInspector(inspector);
            ObservableCollection<NORREZA_IPlannedInspection> actPlInsps = new ObservableCollection<NORREZA_IPlannedInspection>();
            List<NORREZA_InspectionFlotOuter> planInspLF;
            DateTime today = DateTime.Now.Date;
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Both ids have to match, and only unclosed rows are returned, ordered by
                // PlanDate.
                planInspLF =
                    context.norreza_InspFlotOuters.Include(NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName).
                    Where(item => item.Closed == false && item.IdShip == ship.Id && item.IdInspector == inspector.Id).OrderBy(item => item.PlanDate).
                    Select(item => new NORREZA_InspectionFlotOuter
                    {
                        _entity = item,
                        _eInspType = item.norreza_InspectionType,
                        _norreza_Inspector = item.norreza_Inspector,
                        _norreza_Questionnaire = item.norreza_Questionnaire,
                        _result = item.norreza_AnswerFlotOuters.Where(observ => observ.Observation != null).Count(),
                        _countBadObservations =
                            item.norreza_AnswerFlotOuters.Where(observ => observ.ClosedDate == null && observ.ClosedTillDate < today).Count()
                    }).ToList();
                foreach (NORREZA_InspectionFlotOuter planInsp in planInspLF) { planInsp.LoadShip(); actPlInsps.Add(planInsp); }
            }
            return actPlInsps;
        }

        /// <summary>
        /// Returns unclosed inspections not carried out whose PlanDate lies in [dateFrom, dateTo]
        /// and is also before today. A range that ends after today is effectively cut off at
        /// yesterday.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetWithStatusExpired(DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<NORREZA_IPlannedInspection> schedule = new ObservableCollection<NORREZA_IPlannedInspection>();
            DateTime today = DateTime.Now.Date;
            List<NORREZA_InspectionFlotOuter> planInspLF;
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // No overdue count is projected; FactDate is null on every returned row, so Status
                // comes out as Expired without it.
                planInspLF =
                    context.norreza_InspFlotOuters.Include(NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName).
                    Where(item => item.Closed == false && item.PlanDate >= dateFrom && item.PlanDate <= dateTo && item.FactDate == null && item.PlanDate < today).OrderBy(item => item.PlanDate).
                    Select(item => new NORREZA_InspectionFlotOuter
                    {
                        _entity = item,
                        _eInspType = item.norreza_InspectionType,
                        _norreza_Inspector = item.norreza_Inspector,
                        _norreza_Questionnaire = item.norreza_Questionnaire,
                        _result = item.norreza_AnswerFlotOuters.Where(observ => observ.Observation != null).Count()
                    }).ToList();
                foreach (NORREZA_InspectionFlotOuter planInsp in planInspLF) { planInsp.LoadShip(); schedule.Add(planInsp); }
            }
            return schedule;
        }

        /// <summary>
        /// Returns unclosed inspections carried out between dateFrom and dateTo (inclusive) that
        /// have at least one answer still open past its ClosedTillDate. Results are ordered by
        /// FactDate.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetWithStatusRequiredAttention(DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<NORREZA_IPlannedInspection> schedule = new ObservableCollection<NORREZA_IPlannedInspection>();
            List<NORREZA_InspectionFlotOuter> planInspLF;
            using (var context = MainEntity.CreateCurrentContext())
            {
                // Captured once inside the context block and used by both the filter and the
                // projection, so the two agree on which answers are overdue.
                DateTime today = DateTime.Now.Date;
                // The filter uses a correlated count over the answer set joined by IdInsp. The
                // projection repeats the same condition through the navigation collection, so
                // every returned row has a count above zero and Status gives RequiredAttention.
                planInspLF =
                    context.norreza_InspFlotOuters.Include(NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName).
                    Where(item => item.Closed == false && item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo &&
                       context.norreza_AnswerFlotOuters.Where(observ => observ.IdInsp == item.IdInsp && observ.ClosedDate == null && observ.ClosedTillDate < today).Count() > 0
                    ).OrderBy(item => item.FactDate).
                    Select(item => new NORREZA_InspectionFlotOuter
                    {
                        _entity = item,
                        _eInspType = item.norreza_InspectionType,
                        _norreza_Inspector = item.norreza_Inspector,
                        _norreza_Questionnaire = item.norreza_Questionnaire,
                        _result = item.norreza_AnswerFlotOuters.Where(observ => observ.Observation != null).Count(),
                        _countBadObservations =
                            item.norreza_AnswerFlotOuters.Where(observ => observ.ClosedDate == null && observ.ClosedTillDate < today).Count()
                    }).ToList();
                foreach (NORREZA_InspectionFlotOuter planInsp in planInspLF) { planInsp.LoadShip(); schedule.Add(planInsp); }
            }
            return schedule;
        }

        /// <summary>
        /// Возвращает коллекцию аудитов которые необходимо проверить (учитывает только тех суда,
        /// которые спускает себе в компании)
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetSireCompanyForShips(List<Ship> ships, DateTime dateFrom, DateTime dateTo)
        {
            // Returns carried-out inspections for the given ships, dated within [dateFrom, dateTo]
            // and flagged Sire or Company. The Closed flag is not filtered, so both open and
            // closed rows are returned.
            ObservableCollection<NORREZA_IPlannedInspection> schedule = new ObservableCollection<NORREZA_IPlannedInspection>();
            List<NORREZA_InspectionFlotOuter> planInspLF;
            // Nullable so that Contains can be compared with the nullable SireCompanyOther column.
            // The codes 0 and 1 are the two that the SireCompanyOther getter maps to Sire and
            // Company.
            int?[] inspIds = { 0, 1 };
            // Ship ids are taken out before the query so that Contains becomes an id list in the
            // query. An empty ships list matches nothing.
            int[] shipIds = ships.Select(item => item.Id).ToArray();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // No overdue count is projected, so rows returned here have FactDate set but a
                // null count, and Status does not give MadeGood or RequiredAttention for them.
                planInspLF =
                context.norreza_InspFlotOuters.Include(NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName).
                Where(item => item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo &&
                    inspIds.Contains(item.SireCompanyOther) && shipIds.Contains((int)item.IdShip)).OrderBy(item => item.FactDate).
                    Select(item => new NORREZA_InspectionFlotOuter
                    {
                        _entity = item,
                        _eInspType = item.norreza_InspectionType,
                        _norreza_Inspector = item.norreza_Inspector,
                        _norreza_Questionnaire = item.norreza_Questionnaire,
                        _result = item.norreza_AnswerFlotOuters.Where(observ => observ.Observation != null).Count()
                    }).ToList();
                // The list is already materialised; each row gets its Ship while the context is
                // still open.
                foreach (NORREZA_InspectionFlotOuter planInsp in planInspLF) { planInsp.LoadShip(); schedule.Add(planInsp); }
            }
            return schedule;
        }



        /// <summary>
        /// Returns closed inspections whose FactDate lies in [dateFrom, dateTo], ordered by
        /// FactDate. Rows with no FactDate fail the range comparison and are left out.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetClosed(DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<NORREZA_IPlannedInspection> schedule = new ObservableCollection<NORREZA_IPlannedInspection>();
            IQueryable<NORREZA_InspectionFlotOuter> planInspLF;
            DateTime today = DateTime.Now.Date;
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Same two counts as GetAllActual, so Status on these rows distinguishes MadeGood
                // from RequiredAttention.
                planInspLF =
                    context.norreza_InspFlotOuters.Include(NORREZA_InspectionType.EntityName).Include(NORREZA_Inspector.EntityName).Include(NORREZA_Questionnaire.EntityName).
                    Where(item => item.Closed == true && item.FactDate >= dateFrom && item.FactDate <= dateTo).OrderBy(item => item.FactDate).
                    Select(item => new NORREZA_InspectionFlotOuter
                    {
                        _entity = item,
                        _eInspType = item.norreza_InspectionType,
                        _norreza_Inspector = item.norreza_Inspector,
                        _norreza_Questionnaire = item.norreza_Questionnaire,
                        _result = item.norreza_AnswerFlotOuters.Where(observ => observ.Observation != null).Count(),
                        _countBadObservations =
                            item.norreza_AnswerFlotOuters.Where(observ => observ.ClosedDate == null && observ.ClosedTillDate < today).Count()
                    });
                // The query is an IQueryable, so it is executed by this loop, which must stay
                // inside the using block.
                foreach (NORREZA_InspectionFlotOuter planInsp in planInspLF) { planInsp.LoadShip(); schedule.Add(planInsp); }
            }
            return schedule;
        }

        /// <summary>
        /// Проверяет имеются указанный инспектор с какми-либо инспекциями
        /// </summary>
        internal static bool InspectorHasInspections(NORREZA_Inspector inspector)
        {
            // Counts rows for the inspector whatever their state, closed or not. The name of the
            // local does not affect the result.
            bool ship_has_inspections = false;
            // The context lives only for this single count query.
            using (MainContext context = MainEntity.CreateCurrentContext()) ship_has_inspections = context.norreza_InspFlotOuters.Where(item => item.IdInspector == inspector.Id).Count() > 0;
            return ship_has_inspections;
        }

        #region Перекрытые методы

        /// <summary>
        /// Part of the shared inspection interface. This inspection type rejects the call
        /// unconditionally, whatever the arguments.
        /// </summary>
        public void SaveIdQuestionnaire(int idQuestionnaire, bool saveForInspNameAsDefault)
        {
            throw new Exception("Вопросник задаётся на судне! Компания менять не может данное поле.");
        }

        #endregion

        /// <summary>
        /// Marks the inspection closed and saves immediately, writing to the entity directly, so no
        /// IsClosed change notification is raised.
        /// </summary>
        public void Closed()
        {
            // An instance built by a static query has no context of its own, so the entity is
            // first attached to a new one.
            if (_context == null) AttachEntityToNewContext(null);
            _entity.Closed = true;
            // Saves every pending change tracked by _context, not only the Closed flag.
            _context.SaveChanges();
        }

        /// <summary>
        /// Loads answers first and then the questionnaire contents for this inspection.
        /// </summary>
        public void LoadResultsWithQuestionnaire()
        {
            // Going through the Answers setter also clears the Observations cache.
            Answers = NORREZA_AnswerObservFlotOuter.GetAnswersForInspection(this);
            // Reads the Questionnaire property, which creates and caches the object from
            // IdQuestionnaire if needed before Load is called.
            Questionnaire.Load(this);
        }

        /// <summary>
        /// Uses the caller's context and does not dispose it; the caller owns it. Only rows for the
        /// given ship whose ids appear in idInsp are returned.
        /// </summary>
        public static ObservableCollection<NORREZA_InspectionFlotOuter> GetForImport(MainContext context, Ship ship, List<int> idInsp)
        {
            ObservableCollection<NORREZA_InspectionFlotOuter> insps = new ObservableCollection<NORREZA_InspectionFlotOuter>();
            // The id list becomes a Contains filter in the query. An empty list yields no rows.
            var norreza_Insps = context.norreza_InspFlotOuters.Where(item => item.IdShip == ship.Id && idInsp.Contains(item.IdInsp));
            // The projection pulls each inspection's answer collection in the same query. The loop
            // enumerates the query, so the context must still be open here.
            foreach (NORREZA_InspectionFlotOuter item in norreza_Insps.Select(
                item => new NORREZA_InspectionFlotOuter
                {
                    _entity = item,
                    _eAnswersFlotOuter = item.norreza_AnswerFlotOuters
                })) insps.Add(item);
            // Instances returned here have no Ship loaded and no counts set.
            return insps;
        }

        /// <summary>
        /// Возвращает вопросники которые нужно экспортировать (определяется стоящей галкой на уровне "компании", не смотря на то, что она может не менять сопоставление на уровне самого вопросника!)
        /// </summary>
        public static ObservableCollection<NORREZA_InspectionFlotOuter> GetForExport(Ship ship, MainContext context)
        {
            // Like GetForImport, this runs on a context supplied and owned by the caller.
            ObservableCollection<NORREZA_InspectionFlotOuter> insps = new ObservableCollection<NORREZA_InspectionFlotOuter>();
            // Selects the ship's inspections flagged NeedExport, whatever their Closed state or
            // dates.
            var norreza_Insps = context.norreza_InspFlotOuters.Where(item => item.NeedExport == true && item.IdShip == ship.Id);
            // The inspection type, inspector and answers are projected together with the row, so
            // they come back in one query.
            foreach (NORREZA_InspectionFlotOuter item in norreza_Insps.Select(
                item => new NORREZA_InspectionFlotOuter
                {
                    _entity = item,
                    _eInspType = item.norreza_InspectionType,
                    _norreza_Inspector = item.norreza_Inspector,
                    _eAnswersFlotOuter = item.norreza_AnswerFlotOuters
                })) insps.Add(item);
            return insps;
        }
        
        #region Методы которе пригодятся в будущем

        /// <summary>
        /// Creates a fresh context, returns it through the out parameter and attaches every
        /// observation's entity to it. The caller owns that context and should pair this with
        /// DetachObservationFromListContext.
        /// </summary>
        internal override void AttachObservationToListContext(out MainContext ListContext)
        {
            ListContext = MainEntity.CreateCurrentContext();
            // Reading Observations may trigger a fetch. Every element must be a
            // NORREZA_AnswerObservFlotOuter, or the cast in the foreach throws.
            foreach (NORREZA_AnswerObservFlotOuter answObsFO in Observations)
            {
                // Each observation is attached to the same shared list context.
                answObsFO.AttachEntityToNewContext(ListContext);
            }
        }

        /// <summary>
        /// Reverses AttachObservationToListContext by detaching each observation's entity. It does
        /// not dispose the list context that was handed out.
        /// </summary>
        internal override void DetachObservationFromListContext()
        {
            foreach (NORREZA_AnswerObservFlotOuter answObsFO in Observations)
            {
                // Passing null leaves the choice of context to the observation's own
                // DetachEntityFromContext.
                answObsFO.DetachEntityFromContext(null);
            }
        }

        /// <summary>
        /// Explicit interface implementation that lets callers holding the interface reach the
        /// class's RefreshProperties.
        /// </summary>
        void NORREZA_IPlannedInspection.RefreshProperties() 
        { 
            // Simply forwards the call; there is no extra logic on this path.
            RefreshProperties(); 
        }
        #endregion

        #endregion
    }
}

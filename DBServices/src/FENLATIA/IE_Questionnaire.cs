using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Data.Objects.DataClasses;

namespace DBServices.FENLATIA
{
    /// <summary>
    /// Высокоуровневый класс
    /// Позволяет создавать и загружать анкету, а также работать с элементами анкеты через разделы анкеты.
    /// </summary>
    public class IE_Questionnaire : Entity
    {
        #region Properties (9 properties)
        /// <summary>
        /// Возвращает идентификатор анкеты.
        /// </summary>
        public override int Id
        {
            get { return _entity.IdQuestionnaire; }
        }

        /// <summary>
        /// Возвращает или задает внешний ID анкеты <para />
        /// Может быть <see langword="null"/>
        /// </summary>
        public string IDQ
        {
            get { return _entity.IDQ; }
            set { _entity.IDQ = value; }
        }

        /// <summary>
        /// Возвращает или задает имя анкеты.
        /// </summary>
        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;

                // A new questionnaire takes its name as IDQ and version "1.0" when those are not
                // set yet.
                if (_entity.IDQ == null)
                    _entity.IDQ = value;

                if (_entity.Version == null)
                    _entity.Version = "1.0";
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }
        /// <summary>
        /// Возвращает или задает полное имя анкеты <para />
        /// Если значение если полное имя не установлено, то возвращает <see cref="Name"/>
        /// </summary>
        public string FullName
        {
            // FullName falls back to Name while it is null.
            get { return ((_entity.FullName != null) ? _entity.FullName : _entity.Name); }
            set
            {
                _entity.FullName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FullName"));
            }
        }
        /// <summary>
        /// Возвращает или задает версию анкеты.
        /// </summary>
        public string Version
        {
            get { return _entity.Version; }
            set
            {
                _entity.Version = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Version"));
            }
        }
        /// <summary>
        /// Возвращает или задает активность анкеты.
        /// </summary>
        public bool IsActive
        {
            get { return _entity.IsActive; }
            set
            {
                _entity.IsActive = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsActive"));
            }
        }
        /// <summary>
        /// Возвращает или задает временный текст который будет отображается в заглавной части отчета.
        /// </summary>
        public string ReportTitleText
        {
            get { return _entity.ReportTitleText; }
            set
            {
                _entity.ReportTitleText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReportTitleText"));
            }
        }

        /// <summary>
        /// Возвращает или задает тип проверки, которая будет проводиться по данной анкете
        /// </summary>
        public InspectionType InspType
        {
            get { return (InspectionType)_entity.InspectType; }
            set
            {
                _entity.InspectType = (int)value;
                // A company audit is not tied to a ship type, so the ship type is cleared.
                if (value == InspectionType.CompanyAudit)
                    _entity.IdShipType = default(int?);
                OnPropertyChanged(new PropertyChangedEventArgs("InspType"));
            }
        }
        /// <summary>
        /// Возвращает или задает идентификатор типа судна для заполнения перечня проверок, проводимых на судне.
        /// </summary>
        public int? IdShipType
        {
            get { return _entity.IdShipType; }
            set
            {
                // Setting the ship type works only for ship inspections; for other types the value
                // is ignored without error.
                if (InspType == InspectionType.ShipInspection)
                {
                    _entity.IdShipType = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IdShipType"));
                }
            }
        }

        /// <summary>
        /// Возвращает название типа судна.
        /// </summary>
        public string ShipTypeName
        {
            get { return ((ShipType != null) ? ShipType.Type : null); }
        }

        /// <summary>
        /// Возвращает тип судна для заполнения перечня проверок, проводимых на судне.
        /// </summary>
        public IE_ShipType ShipType
        {
            get
            {
                // The wrapper is built once and only when the reference is loaded; until then the
                // property returns null.
                if (_shipType == null && IdShipType != null && _entity.ShipTypeReference.IsLoaded)
                {
                    _shipType = new IE_ShipType(_entity.ShipType);
                }
                return _shipType;
            }
        }

        private IE_ShipType _shipType;

        #endregion

        #region Collections (1 collection)
        /// <summary>
        /// Возвращает коллекцию всех инспекций в данной анкете
        /// </summary>
        public ObservableCollection<IE_QuestionnairePartition> Partitions
        {
            get
            {
                // Returns null until the partitions are loaded or Load is called; the list is then
                // cached.
                if (_partitions == null && _entity.QuestionnairePartitions.IsLoaded)
                {
                    _partitions = new ObservableCollection<IE_QuestionnairePartition>();
                    foreach (var item in _entity.QuestionnairePartitions)
                    {
                        _partitions.Add(new IE_QuestionnairePartition(item));
                    }
                }

                return _partitions;
            }
            set
            {
                _partitions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Partitions"));
            }
        }
        /// <summary>
        /// Возвращает коллекцию всех вопросов в данной анкете
        /// </summary>
        public ObservableCollection<IE_Question> Questions
        {
            get
            {
                // Built once from the partitions; later partition changes do not refresh this
                // list.
                if (_questions == null && Partitions != null)
                {
                    var questions = Partitions.SelectMany(item => item.Questions);
                    _questions = new ObservableCollection<IE_Question>();
                    foreach (var item in questions)
                    {
                        _questions.Add(item);
                    }
                }
                return _questions;
            }
        }
        #endregion

        #region Entitys (1 entity)
        private ObservableCollection<IE_QuestionnairePartition> _partitions;
        private System.Data.Objects.DataClasses.EntityCollection<QuestionnairePartition> ePartitions;
        private ObservableCollection<IE_Question> _questions;
        #endregion

        #region Not used now entitys (2 entity)
        /// <summary>
        /// Возвращает проверку, для которой загружена анкета.
        /// </summary>
        public IE_Inspection Inspection
        {
            get { return _inspection; }
        }
        private IE_Inspection _inspection;
        #endregion

        public int QuestionCount
        {
            get
            {
                // Throws when Partitions and Questions are still null.
                return Questions.Count;
            }
        }
        /// <summary>
        /// Возвращает значение, указывающее была ли загружена анкета с ответами на вопросы
        /// </summary>
        public bool? IsLoadedViewMode
        {
            get
            {
                return _IsLoadForView;
            }
        }
        /// <summary>
        /// Null means not loaded yet, true means loaded for view, false means loaded for filling
        /// in.
        /// </summary>
        private bool? _IsLoadForView = null;

        /// <summary>
        /// Конструктор. Создает анкету.
        /// </summary>
        public IE_Questionnaire()
            : base(EntitySetName)
        {
            _entity = new Questionnaire();
        }
        /// <summary>
        /// Конструктор. Загружает анкету.
        /// </summary>
        /// <param name="id">id загружаемой анкеты.</param>
        public IE_Questionnaire(int id)
            : base(EntitySetName, id)
        {
        }
        internal IE_Questionnaire(Questionnaire entity)
            : base(EntitySetName, entity)
        {
        }
        // Protected Methods
        protected override void createContextAndEntity(int id)
        {
            _context = new IE_Context(_connect);
            // First throws when there is no questionnaire with this id; the ship type is loaded
            // eagerly for ShipType.
            _entity = _context.Questionnaires.Include(IE_ShipType.EntityName).Where(item => item.IdQuestionnaire == id).First();
        }
        // Public Methods
        /// <summary>
        /// Загружает все активные анкеты.
        /// </summary>
        public static ObservableCollection<IE_Questionnaire> GetAllActive()
        {
            var questionnaires = new ObservableCollection<IE_Questionnaire>();
            using (IE_Context c = new IE_Context(_connect))
            {
                // Entities are read while the context is open and then kept after it is disposed;
                // only the eagerly loaded ship type is reachable afterwards.
                var allActiveObj = c.Questionnaires.Include(IE_ShipType.EntityName)
                                                            .Where(item => item.IsActive == true)
                                                            .OrderBy(item => item.Name);
                foreach (var item in allActiveObj)
                    questionnaires.Add(new IE_Questionnaire(item));
            }
            return questionnaires;
        }
        /// <summary>
        /// Получает количество анкет для выбранного типа
        /// </summary>
        /// <param name="shipType">Выбранный тип анкет</param>
        /// <returns>Количество</returns>
        public static int GetCountByShipType(IE_ShipType shipType)
        {
            using (var c = new IE_Context(_connect))
            {
                // Throws when shipType is null.
                var count = c.Questionnaires.Where(item => item.IdShipType == shipType.Id).Count();
                return count;
            }
        }

        /// <summary>
        /// true если анкета участвовала в каких-либо проверках.
        /// </summary>
        public bool HasInspections()
        {
            using (var c = new IE_Context(_connect))
            {
                return c.Inspections.Where(item => item.IdQuestionnaire == this.Id).Count() > 0;
            }
        }
        /// <summary>
        /// Удаляет анкету из Бд.
        /// </summary>
        public new void Delete()
        {
            // A questionnaire used in inspections is only made inactive so those inspections keep
            // their reference; otherwise its row is deleted.
            if (HasInspections())
            {
                if (_context == null)
                    AttachEntityToNewContext();
                IsActive = false;
                this.Save();
            }
            else
                base.Delete();
        }

        /// <summary>
        /// Возвращает название анкеты.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Сравнивает две анкеты
        /// </summary>
        /// <returns>True - если анкеты одинаковые</returns>
        public bool Equals(IE_Questionnaire Obj)
        {
            if (Obj == null)
                return false;
            else
                return ((this.Id == Obj.Id && this.Name.CompareTo(Obj.Name) == 0 &&
                            this.InspType == Obj.InspType &&
                            this.IdShipType == Obj.IdShipType &&
                            (this.ReportTitleText == null ? Obj.ReportTitleText == null : this.ReportTitleText.CompareTo(Obj.ReportTitleText) == 0)
                                ) ? true : false);
        }

        /// <summary>
        /// Загружает анкету в просморте (для отображения)
        /// </summary>
        public void Load()
        {
            _partitions = IE_QuestionnairePartition.GetAllForQuestionnaire(this);
            foreach (IE_QuestionnairePartition p in _partitions)
                p.Questions_Answers = IE_Question_Answer.GetQuestion_AnswerCollection(null, p, p.Questions);
            _IsLoadForView = true;
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }
        /// <summary>
        /// Загружает анкету для заполнения
        /// </summary>
        public void Load(IE_Inspection inspection)
        {
            _partitions = IE_QuestionnairePartition.GetAllForQuestionnaire(this);
            _inspection = inspection;
            foreach (IE_QuestionnairePartition p in _partitions)
                p.Questions_Answers = IE_Question_Answer.GetQuestion_AnswerCollection(inspection, p, p.Questions);
            _IsLoadForView = false; 
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }

        /// <summary>
        /// Добавление раздела анкеты в коллекцию с очисткой контекста (Избегает ошибки - "Невозможно превратить сущность в другую для группы или при извлечении данных")
        /// </summary>
        public void AddToPartitionList(IE_QuestionnairePartition Obj)
        {
            // Rebuilding the list keeps partitions sorted by Number; binding clients get a new
            // collection instance.
            _partitions.Add(Obj);
            var sortedListPartition = _partitions.OrderBy(item => item.Number);
            _partitions = new ObservableCollection<IE_QuestionnairePartition>();
            foreach (IE_QuestionnairePartition p in sortedListPartition)
                _partitions.Add(p);
            OnPropertyChanged(new PropertyChangedEventArgs("Partitions"));
        }
        /// <summary>
        /// Обновление раздела анкеты в коллекции с очисткой контекста (Избегает ошибки - "Невозможно превратить сущность в другую для группы или при извлечении данных")
        /// </summary>
        public void RefreshToPartitionList(IE_QuestionnairePartition Obj)
        {
            // First throws when no partition with that Id is in the list.
            IE_QuestionnairePartition itemToReplace = _partitions.Where(item => item.Id == Obj.Id).First();
            _partitions.Remove(itemToReplace);
            AddToPartitionList(Obj);
        }
        #region Static (2 Static variables)

        internal static string EntitySetName
        {
            get { return "Questionnaires"; }
        }
        internal static string EntityName
        {
            get { return "Questionnaire"; }
        }

        #endregion Static

        #region low level entity property

        private Questionnaire _entity
        {
            // The cast fails if _entityObj is not a Questionnaire.
            get { return (Questionnaire)(_entityObj); }
            set { _entityObj = value; }
        }
        #endregion
    }
}

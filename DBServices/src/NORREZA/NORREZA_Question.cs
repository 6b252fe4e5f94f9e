/*
 * Wraps a questionnaire-question database entity and reads and writes its fields through the
 * shared MainEntity base. It treats the question code as a dotted "partition.number" string,
 * splits it lazily into cached parts, and rebuilds it whenever either part is set. A second class,
 * NORREZA_ContextCompanyImportManager, creates one shared context in its constructor. Its Load
 * methods fill collections of questionnaires, inspectors and inspections, and the add and delete
 * helpers stage answer observations in that context. SaveImportResults then stamps the import date
 * on the inspections and commits everything with a single SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Collections.ObjectModel;

using DBServices;
using DBServices.EDM;

namespace DBServices.NORREZA
{
  public class NORREZA_Question : MainEntity
  {
    /// <summary>
    /// Caches of the two halves of ID, filled by CutID; null means not yet split, or ID could not
    /// be split.
    /// </summary>
    private int? _PartitionNum;
    private string _Number;

    internal static string EntitySetName
    {
      get { return "norreza_Questions"; }
    }

    internal static string EntityName
    {
      get { return "norreza_Question"; }
    }

    #region EDM_wrapper
    /// <summary>
    /// Получение и изменение сущности norreza_Question из EDM-модели
    /// </summary>
    private norreza_Question _entity
    {
      get { return (norreza_Question)this._entityObj; }
      set { this._entityObj = value; }
    }

    /// <summary>
    /// Получение внутреннего числового кода вопроса
    /// </summary>
    public override int Id
    {
      get { return _entity.IdQuestion; }
      // Assignments are ignored, so the key always comes from the underlying entity.
      set { }
    }

    /// <summary>
    /// Получение и изменение Id раздела анкеты
    /// </summary>
    public int IdPartition
    {
      get { return _entity.IdQuestPartition; }
      set
      {
        _entity.IdQuestPartition = value;
      }
    }

    /// <summary>
    /// Получение и изменение текста вопроса
    /// </summary>
    public string QuestionText
    {
      get { return _entity.Question; }
      set { _entity.Question = value; }
    }

    /// <summary>
    /// Получение и изменение кода вопроса
    /// </summary>
    public string ID
    {
      get { return _entity.ID; }
      set { _entity.ID = value; }
    }

    /// <summary>
    /// Partition part of the dotted ID, e.g. 3 for "3.12"; reads as 0 when ID is null, has no '.',
    /// or its first part is not an integer.
    /// </summary>
    public int PartitionNum
    {
      get
      {
        if (_PartitionNum == null)
          CutID();

        return _PartitionNum.HasValue ? _PartitionNum.Value : 0;
      }
      set
      {
        // Split first so Number keeps the value already in ID; for example, with ID "3.12",
        // setting 5 gives "5.12". If ID has no '.', Number stays null and the result is "5.".
        if (_Number == null)
          CutID();

        _PartitionNum = value;
        ID = string.Format("{0}.{1}", value, Number);

        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PartitionNum"));
      }
    }

    public string Number
    {
      get
      {
        if (_Number == null)
          CutID();

        return _Number;
      }
      set
      {
        // Split first so PartitionNum keeps its current value; with no usable ID it reads as 0, so
        // setting "7" gives "0.7".
        if (_PartitionNum == null)
          CutID();

        _Number = value;
        ID = string.Format("{0}.{1}", PartitionNum, _Number);

        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Number"));
      }
    }

    /// <summary>
    /// Получение и изменение информации для аудиторов
    /// </summary>
    public string Guideline
    {
      get { return _entity.Guidelines; }
      set { _entity.Guidelines = value; }
    }

    public bool IsAnswerChoice
    {
      get { return _entity.IsAnswerChoice; }
      set { _entity.IsAnswerChoice = value; }
    }

    public QuestionType QuestionType
    {
      get{ return IsAnswerChoice ? QuestionType.Choice : QuestionType.Text; }
      set
      {
        // Values other than Text and Choice leave IsAnswerChoice unchanged, but both notifications
        // are still raised.
        switch (value)
        {
          case QuestionType.Text:
            _entity.IsAnswerChoice = false;
            break;
          case QuestionType.Choice:
            _entity.IsAnswerChoice = true;
            break;
        }
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QuestionType"));
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsAnswerChoice"));
      }
    }
    #endregion EDM_wrapper
    
    private NORREZA_QuestionnairePartition _partition;
    /// <summary>
    /// Cached wrapper of the parent partition; it is built only when the entity's reference is
    /// already loaded, and this getter never triggers a load itself.
    /// </summary>
    public NORREZA_QuestionnairePartition Partition
    {
      get 
      {
        if (_partition == null && _entity.norreza_QuestionnairePartitionReference.IsLoaded)
            _partition = new NORREZA_QuestionnairePartition(_entity.norreza_QuestionnairePartition);

        return _partition;
      }
      set
      {
        // Only the cache changes; IdPartition and the entity's reference are not updated here.
        _partition = value;

        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Partition"));
      }
    }

    /// <summary>
    /// Создает новый, не привязанный к контексту вопрос.
    /// </summary>
    public NORREZA_Question() : base(EntitySetName)
    {
      // The new entity is not attached to any context, so Save cannot be used until one is
      // assigned.
      this._entity = new norreza_Question();
    }

    public NORREZA_Question(int id) : base(EntitySetName, id)
    {

    }

    internal NORREZA_Question(norreza_Question entity)
      : base(EntitySetName, entity)
    {

    }

    #region Abstract_методы
    protected override void createContextAndEntity(int id)
    {
      this._context = CreateCurrentContext();
      // First throws if no question has this id.
      this._entity
          = this._context.norreza_Questions.Where(item => item.IdQuestion == id).First();
    }

    internal override MainEntity GetNewMainEntityObject()
    {
      return new NORREZA_Question();
    }
    #endregion Abstract_методы

    #region Вычисляемые_свойства_и_методы
    /// <summary>
    /// Splits ID on '.' into _PartitionNum and the rest as _Number; for example, "3.12.1" gives 3
    /// and "12.1". A null ID or one without '.' leaves both caches unset, so the getters retry the
    /// split on every read.
    /// </summary>
    private void CutID()
    {
      if (ID == null)
        return;

      // Делим id на части
      var IDparts = ID.Split('.');

      if (IDparts.Length < 2)
        return;

      int num;
      // A non-numeric first part yields 0, because the TryParse result is ignored.
      int.TryParse(IDparts[0], out num);
      _PartitionNum = num;

      _Number = IDparts[1];

      // Если в номере используется разделитель '.', добавляем к номеру остальные части
      for (int i = 2; i < IDparts.Length; i++)
        _Number = string.Format("{0}.{1}", _Number, IDparts[i]);
    }

    /// <summary>
    /// Метод для получения всех вопросов заданного раздела (partition)
    /// </summary>
    public static ObservableCollection<NORREZA_Question> GetAllForPartition(int idQPartition)
    {
      var questions = new ObservableCollection<NORREZA_Question>();

      using (MainContext cont = CreateCurrentContext())
      {
        // Materialized with ToList before sorting, because the custom comparer runs in memory and
        // cannot be translated into a store query.
        var dbQuestions = cont.norreza_Questions
          .Where(item => item.IdQuestPartition == idQPartition).ToList();

        // The wrappers are built from entities of a context that is disposed when this block ends.
        foreach (var dbq in dbQuestions.OrderBy(q => q.ID, new QuestionInPartitionComparer()))
          questions.Add(new NORREZA_Question(dbq));
      }

      return questions;
    }
    #endregion Вычисляемые_свойства_и_методы

    #region Методы_работы_с_контекстом_сущностью_и_сохранением
    /// <summary>
    /// With SaveOptions.None, changes are not accepted after saving, so the tracked entities stay
    /// modified and a later SaveChanges writes them again.
    /// </summary>
    public void Save(bool AlwaysSaveInDB = false)
    {
      if (AlwaysSaveInDB)
        this._context.SaveChanges(SaveOptions.None);
      else
        this._context.SaveChanges();
    }

    public override string ToString()
    {
      // Returns null when the question has no text.
      return QuestionText;
    }
    #endregion
  }

  #region Классы_для_работы_с_перечнями
  public class NORREZA_ContextCompanyImportManager
  {
    private ObservableCollection<NORREZA_Questionnaire> _questionnaires;
    private ObservableCollection<NORREZA_Inspector> _inspectors;
    private ObservableCollection<DBServices.NORREZA.PlannedInspections.NORREZA_InspectionFlotInner> _inspectionsFlotInner;
    private ObservableCollection<DBServices.NORREZA.PlannedInspections.NORREZA_InspectionFlotOuter> _inspectionsFlotOuter;

    /// <summary>
    /// Single context shared by the outer-inspection, inner-inspection and answer-observation
    /// operations, and committed only by SaveImportResults.
    /// </summary>
    private MainContext _commonContext;
    private DBServices.UsualEntity.Ship _ship;


    public ObservableCollection<NORREZA_Questionnaire> Questionnaires { get { return _questionnaires; } }
    public ObservableCollection<NORREZA_Inspector> Inspectors { get { return _inspectors; } }
    public ObservableCollection<DBServices.NORREZA.PlannedInspections.NORREZA_InspectionFlotInner> InspectionsFlotInner { get { return _inspectionsFlotInner; } }
    public ObservableCollection<DBServices.NORREZA.PlannedInspections.NORREZA_InspectionFlotOuter> IspectionsFlotOuter { get { return _inspectionsFlotOuter; } }

    public NORREZA_ContextCompanyImportManager(DBServices.UsualEntity.Ship ship)
    {
      _commonContext = MainEntity.CreateCurrentContext();
      _ship = ship;
    }

    public bool LoadQuestionnaires(List<NORREZA_Questionnaire> questionnaires, out List<NORREZA_Questionnaire> notExistQuestionnaires)
    {
      // Reset before the empty check, so an empty request still clears earlier results.
      _questionnaires = new ObservableCollection<NORREZA_Questionnaire>();
      notExistQuestionnaires = null;

      if (questionnaires == null || questionnaires.Count == 0)
        return true;

      // Загружаем для перечня
      using (MainContext context = DBServices.NORREZA.NORREZA_Questionnaire.CreateCurrentContext())
      {
        NORREZA_Questionnaire newItem;
        // Reads every questionnaire in the database and filters in memory with
        // QuestionnaireComparer, instead of querying only the requested ones.
        foreach (var dbItem in context.norreza_Questionnaires)
        {
          newItem = new NORREZA_Questionnaire(dbItem);
          if (!questionnaires.Contains(newItem, new QuestionnaireComparer()))
            continue;

          // Only matched questionnaires are fully loaded.
          newItem.Load(true);

          _questionnaires.Add(newItem);
        }
      }

      // Если загружены для перечня не все - формируем перечень отсутствующих
      if (questionnaires.Count > _questionnaires.Count)
      {
        // The caller's list itself becomes the result and has the loaded entries removed from it;
        // a loaded item with no IDQ and Version match removes nothing.
        notExistQuestionnaires = questionnaires;

        // Исключаем загруженные записи
        foreach (var q in _questionnaires)
          notExistQuestionnaires.Remove(notExistQuestionnaires.Where(item => item.IDQ == q.IDQ && item.Version == q.Version).FirstOrDefault());
      }

      // True when the request was empty or every requested questionnaire was found.
      return (notExistQuestionnaires == null || notExistQuestionnaires.Count == 0);
    }

    public void LoadInspectors(List<string> inspectorsNum, out ObservableCollection<NORREZA_Inspector> notExistInspectors)
    {
      notExistInspectors = new ObservableCollection<NORREZA_Inspector>();

      _inspectors = new ObservableCollection<NORREZA_Inspector>();

      // Any earlier notExistInspectors collection is already replaced by an empty one at this
      // point.
      if (inspectorsNum == null || inspectorsNum.Count == 0) 
        return;

      // Загружаем для перечня
      using (MainContext context = MainEntity.CreateCurrentContext())
      {
        // Contains over the number list becomes a set-membership query in the database.
        foreach (var dbItem in context.norreza_Inspectors.Where(item => inspectorsNum.Contains(item.Num)))
          _inspectors.Add(new NORREZA_Inspector(dbItem));
      }

      if (inspectorsNum.Count > _inspectors.Count)
      {
        NORREZA_Inspector aInspector;
        foreach (var num in inspectorsNum)
        {
          // Unknown numbers get placeholder inspectors that carry only Num. These go into both
          // collections, and a repeated number gets only one placeholder because the first one is
          // already in _inspectors.
          if (_inspectors.Where(item => item.Num == num).FirstOrDefault() == null)
          {
            aInspector = new NORREZA_Inspector() {Num = num};
            _inspectors.Add(aInspector);
            notExistInspectors.Add(aInspector);
          }
        }
      }
    }

    public void LoadOuterInspections(List<int> inspections)
    {
      // On empty input, _inspectionsFlotOuter keeps its previous value, which may be null.
      if (inspections == null || inspections.Count == 0)
        return;

      _inspectionsFlotOuter = DBServices.NORREZA.PlannedInspections.NORREZA_InspectionFlotOuter.GetForImport(_commonContext, _ship, inspections);


      // Создаем отсутствующие проверки в общем контексте
      // Они потом (при окончательном сохранении в контексте пакета) сохранятся в БД, незначительно забив её мусором
      if (inspections.Count > _inspectionsFlotOuter.Count)
      {
        DBServices.NORREZA.PlannedInspections.NORREZA_InspectionFlotOuter newPlannedInspection;
        foreach (var id in inspections)
        {
          // An id with no loaded inspection gets a new entity with that Id and the current ship,
          // staged in the shared context so SaveImportResults inserts it.
          if (_inspectionsFlotOuter.Where(item => item.Id == id).FirstOrDefault() == null)
          {
            newPlannedInspection = new DBServices.NORREZA.PlannedInspections.NORREZA_InspectionFlotOuter() { Id = id, IdShip = _ship.Id };
            newPlannedInspection.AddEntityToContext(_commonContext);

            _inspectionsFlotOuter.Add(newPlannedInspection);
          }
        }
      }
    }

    public void LoadInnerInspections(List<int> inspections)
    {
      // Unlike the outer variant, no null or empty check happens here, and missing ids are not
      // created.
      _inspectionsFlotInner = DBServices.NORREZA.PlannedInspections.NORREZA_InspectionFlotInner.GetForImport(_commonContext, inspections);
    }

    /// <summary>
    /// Stages the observation in the shared context; nothing is written until SaveImportResults.
    /// </summary>
    public void AddAnswObservation(NORREZA_AnswerObservFlotOuter AnswerObserv)
    {
      //Добавляем сущность
      AnswerObserv.AddEntityToContext(_commonContext);
    }

    /// <summary>
    /// Works on the shared context; the result persists only with SaveImportResults.
    /// </summary>
    public void DeleteAnswObservation(NORREZA_AnswerObservFlotOuter AnswerObserv)
    {
      //Удаляем сущность
      AnswerObserv.CheckForDelete(_commonContext);
    }

    public void SaveImportResults(DateTime importDate)
    {
      // A collection stays null when its Load method was never called or returned early, so it is
      // skipped.
      if (_inspectionsFlotInner != null)
      {
        foreach (var insp in _inspectionsFlotInner)
        {
          insp.ImportDate = importDate;
        }
      }

      if (_inspectionsFlotOuter != null)
      {
        foreach (var insp in _inspectionsFlotOuter)
        {
          insp.ImportDate = importDate;
        }
      }

      // Commits everything staged in the shared context in a single SaveChanges: date stamps,
      // created outer inspections, and added or deleted observations.
      _commonContext.SaveChanges();
    }
  }
  #endregion

}

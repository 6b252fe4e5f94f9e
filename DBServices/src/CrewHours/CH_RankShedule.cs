/*
 * Wraps one ch_RankShedule database record so that callers work with it as a CH_RankShedule
 * object. Id, IdRank and Name read and write through the wrapped record, and IdRank and Name raise
 * change notifications. The object also holds a GraphList of CH_RankGraph child objects. The
 * transaction overrides pass the schedule's Id down to each child before adding it. GetAllForRank
 * loads every schedule of one rank and wraps each record.
 */
using System;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Collections.Generic;


using DBServices.EDM;
using System.Collections.ObjectModel;

namespace DBServices.CrewHours
{
  /// <summary>
  /// Класс графика
  /// </summary>
  public class CH_RankShedule : MainEntity
  {
    /// <summary>
    /// Nothing in this class fills this list, and when it stays null both transaction methods skip
    /// child graphs.
    /// </summary>
    private ObservableCollection<CH_RankGraph> _GraphList;

    internal static string EntitySetName { get { return "ch_RankShedules"; } }
    internal static string EntityName { get { return "ch_RankShedule"; } }

    private ch_RankShedule _entity
    {
      get
      {
        // The record is kept in the base class field and cast back here, so that field must hold a
        // ch_RankShedule.
        return (ch_RankShedule) this._entityObj;
      }
      set
      {
        this._entityObj = value;
      }
    }

    /// <summary>
    /// Unlike IdRank and Name, setting Id raises no change notification.
    /// </summary>
    public override int Id
    {
      get
      {
        return this._entity.Id;
      }
      set
      {
        this._entity.Id = value;
      }
    }
    public int IdRank
    {
      get
      {
        return this._entity.IdRank;
      }
      set
      {
        this._entity.IdRank = value;
        this.RaisePropertyChanged<int>((System.Linq.Expressions.Expression<Func<int>>)(() => this.IdRank));
      }
    }
    /// <summary>
    /// Название
    /// </summary>
    public string Name
    {
      get
      {
        return this._entity.Name;
      }
      set
      {
        this._entity.Name = value;
        
        this.RaisePropertyChanged<string>((System.Linq.Expressions.Expression<Func<string>>)(() => this.Name));
      }
    }
    /// <summary>
    /// Список графиков сотрудников
    /// </summary>
    public ObservableCollection<CH_RankGraph> GraphList
    {
      get
      {
        return _GraphList;
      }
      set
      {
        _GraphList = value;
        RaisePropertyChanged(() => GraphList);
      }
    }
    public CH_RankShedule() : base(EntitySetName) 
    {
      // A new, unsaved record starts with default values, so its Id is 0 until it is stored.
      _entity = new ch_RankShedule();
    }
    /// <summary>
    /// Конструктор по Id записи из базы
    /// </summary>
    public CH_RankShedule(int id) : base(EntitySetName, id)
    {
    }

    /// <summary>
    /// Конструктор по Entity записи базы
    /// </summary>
    protected internal CH_RankShedule(ch_RankShedule entity)
      : base(EntitySetName, entity)
    {
    }

    /// <summary>
    /// Создание контекста и ENTITY
    /// </summary>
    protected override void createContextAndEntity(int id)
    {
      _context = CreateCurrentContext();
      // Single throws when no row, or more than one row, has this id.
      _entity = _context.ch_RankShedules.Single(item => item.Id == id);
    }

    /// <summary>
    /// Создает новый объект в рамках данной сущности (для создания через рефлексию)
    /// </summary>
    internal override MainEntity GetNewMainEntityObject()
    {
      return new CH_RankShedule();
    }
    protected internal static List<ch_RankShedule> getAllForRank(int idRank)
    {
      List<ch_RankShedule> result;

      using (MainContext context = CreateCurrentContext())
      {
        var entityContext = context.ch_RankShedules;
        // ToList runs the query while the context is still open; the using block then disposes the
        // context. An idRank with no schedules gives an empty list.
        result = entityContext.Where(item => item.IdRank == idRank).OrderBy(item => item.Name).ToList();
      }

      return result;
    }
    #region Методы для транзакций
    /// <summary>
    /// Добавляет данные в контекст вз транзакции
    /// </summary>
    /// <param name="listUsedContext">Список сущностей с транзакциями</param>
    internal override void AddInTransact(ref List<UsedContext> listUsedContext)
    {
      // The base step runs first, so each child copies the Id the schedule holds after that step.
      base.AddInTransact(ref	listUsedContext);
      if (GraphList == null)
        return;
      foreach (var g in GraphList)
      {
        g.IdRankShedule = Id;
        g.AddInTransact(ref listUsedContext);
      }
    }
    /// <summary>
    /// Сохраняет запись в транзакции
    /// </summary>
    /// <param name="listUsedContext">Список сущностей с транзакциями</param>
    internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
    {
      bool isSaved = base.SaveInTransact(ref	listUsedContext);
      if (GraphList != null)
      {
        // Only children with Id 0 are added, and children that already have an Id are left as they
        // are. For example, with three children whose Ids are 5, 0 and 0, two are added and
        // isSaved becomes true even if the base save returned false.
        foreach (var g in GraphList.Where(g => g.Id == 0))
        {
          g.IdRankShedule = Id;
          g.AddInTransact(ref listUsedContext);
          isSaved = true;
        }
      }
      return isSaved;
    }

    #endregion
    #region Методы для БД
    /// <summary>
    /// Получить все графики для данного разряда
    /// </summary>
    /// <param name="idRank">ID Разряда</param>
    /// <returns>Коллекцию объектов CH_RankShedule</returns>
    public static ObservableCollection<CH_RankShedule> GetAllForRank(int idRank)
    {
      ObservableCollection<CH_RankShedule> result = new ObservableCollection<CH_RankShedule>();
      List<ch_RankShedule> entities = getAllForRank(idRank);
      foreach (var item in entities)
        result.Add(new CH_RankShedule(item));
      return result;
    }
    #endregion

    public override string ToString()
    {
      // This returns null when Name has not been set.
      return Name;
    }
  }
}

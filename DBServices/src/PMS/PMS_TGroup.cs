using System.Linq;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq.Expressions;
using DBServices.EDM;
using System.Data.Objects.DataClasses;
using BaseLib;

namespace DBServices.PMS
{
  /// <summary>
  /// Группа шаблонов бланков пожаробезопасности
  /// </summary>
  public class PMS_TGroup : MainEntity
  {
    #region Описание сущности
      internal static string EntitySetName { get { return DBServices.EDM.pms_TGroup.EntitySetName; } }
      internal static string EntityName { get { return DBServices.EDM.pms_TGroup.EntityName; } }
      // объект сущности
      // перекрываем тип объекта сущности
      private DBServices.EDM.pms_TGroup _entity
      {
          // The cast assumes the base field always holds a pms_TGroup; assigning any other entity
          // type makes every property accessor throw InvalidCastException.
          get { return (DBServices.EDM.pms_TGroup)_entityObj; }
          set { _entityObj = value; }
      }
    #endregion

    #region Поля, соответствующие таковым в объекте сущности
        /// <summary>
        /// Наименование группы
        /// </summary>
        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                RaisePropertyChanged(() => Name);
            }
        }
    #endregion

    #region Конструкторы
    public override int Id
    {
        get { return _entity.Id; }
        set { _entity.Id = value; }
    }

    /// <summary>
    /// Конструктор без параметров
    /// </summary>
    public PMS_TGroup() : base(EntitySetName) { _entity = new DBServices.EDM.pms_TGroup();}
    /// <summary>
    /// Создает объект для сущности с данным идентификатором id
    /// </summary>
    /// <param name="id">Идентификатор, для которого создается объект</param>
    public PMS_TGroup(int id) : base(EntitySetName, id) {}

    /// <summary>
    /// создает объект класса, соответствующий объекту entity, который должен быть из _context
    /// </summary>
    /// <param name="entity"></param>
    internal PMS_TGroup(DBServices.EDM.pms_TGroup entity) : base(EntitySetName, entity) { }
    internal PMS_TGroup(DBServices.EDM.pms_TGroup entity, DBServices.EDM.MainContext context) : base(EntitySetName, entity, context, false) { }
    #endregion

    #region MainEntity overrides

      protected override void createContextAndEntity(int id)
      {
          _context = CreateCurrentContext();
          // First() throws InvalidOperationException when no group has this id, so the id
          // constructor fails rather than yielding an empty object.
          _entity = _context.pms_TGroups.Where(item => item.Id == id).First();
      }

      internal override MainEntity GetNewMainEntityObject()
      {
          return new PMS_TGroup();
      }
     #endregion

     /*********************** PMS_TGroup ***********************************************/
    #region PMS_TGroup Members
    /// <summary>
    /// Получает все группы шаблонов
    /// </summary>
    /// <returns></returns>
    public static List<PMS_TGroup> GetAll()
    {
        List<PMS_TGroup> result = new List<PMS_TGroup>();
        using (MainContext Context = CreateCurrentContext())
        {
            // The list is ordered by Name, so callers get groups alphabetically; entities are
            // wrapped inside the using block while the context is still open.
            foreach (var item in Context.pms_TGroups.OrderBy(item => item.Name))
                result.Add(new PMS_TGroup(item));
        }
        // The context is disposed here, so returned objects must not rely on lazy loading through
        // it.
        return result;
    }
    /// <summary>
    /// Проверяет есть ли ссылающиеся на данный объект шаблоны
    /// </summary>
    /// <returns></returns>
    public bool HasTemplates()
    {
        // Uses its own short-lived context, so the answer reflects saved data only, not unsaved
        // template changes.
        using (MainContext Context = CreateCurrentContext())
        {
            return Context.pms_Templates.Where(item => item.IdTGroup == Id).Any();
        }
    }
    #endregion
    public override string ToString()
    {
        // Returns null when Name is null, which some binding code shows as an empty item.
        return Name;
    }
  }
}

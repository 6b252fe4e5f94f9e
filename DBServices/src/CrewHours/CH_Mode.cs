using System;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Collections.Generic;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.CrewHours
{
  /// <summary>
  /// Справочник режимов работы
  /// </summary>
  public class CH_Mode : ChangingEntity<ch_Mode>
  {
      #region Описание сущности
      internal static string EntitySetName { get { return DBServices.EDM.ch_Mode.EntitySetName; } }
      internal static string EntityName { get { return DBServices.EDM.ch_Mode.EntityName; } }

      #endregion

    #region Поля, соответствующие таковым в объекте сущности
        /// <summary>
        /// Название режима на русском языке
        /// </summary>
        public string Name_ru
        {
            get { return _entity.Name_ru; }
            set
            {
                _entity.Name_ru = value;
                RaisePropertyChanged(() => Name_ru);
            }
        }
        /// <summary>
        /// Название режима на английском языке
        /// </summary>
        public string Name_en
        {
            get { return _entity.Name_en; }
            set
            {
                _entity.Name_en = value;
                RaisePropertyChanged(() => Name_en);
            }
        }
        /// <summary>
        /// Номер режима
        /// </summary>
        public int Num
        {
            get { return _entity.Num; }
            set
            {
                _entity.Num = value;
                RaisePropertyChanged(() => Num);
            }
        }
    #endregion

    #region Конструкторы
      internal override ChangingEntitySpecificity Specificity
      {
          get
          {
              // Managed by the company and exported one way only, so ships receive modes but never
              // send them back.
              return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company,
                                                      ChangingEntitySpecificity.ExportImportType.OneWay,
                                                      false
                                                      );
          }
      }

      public override EntityTypeVariant EntityType
      {
          get { return EntityTypeVariant.Directory; }
      }
    /// <summary>
    /// Конструктор без параметров
    /// </summary>
    public CH_Mode() : base(EntitySetName) { }
    /// <summary>
    /// Создает объект для сущности с данным идентификатором id
    /// </summary>
    /// <param name="id">Идентификатор, для которого создается объект</param>
    public CH_Mode(int id) : base(EntitySetName, id) {}

    /// <summary>
    /// создает объект класса, соответствующий объекту entity, который берется из entity.relationshipManager.
    /// если объект не был загружен из базы, выходит исключение.
    /// </summary>
    /// <param name="entity"></param>
    public CH_Mode(ch_Mode entity)
      : base(EntitySetName, entity) { }
      /// <summary>
      /// создает объект класса, соответствующий объекту entity и контексту context, который должен быть его контекстом.
      /// контекст создается вызывающей стороной явно перед вызовом конструктора
      /// </summary>
      internal CH_Mode(ch_Mode entity, MainContext context)
      : base(EntitySetName, entity, context)
      { }
    #endregion

    #region MainEntity overrides
    protected override void createContextAndEntity(int id)
    {
        _context = CreateCurrentContext();
        // Change info is loaded eagerly together with the mode; First() throws when the id is
        // missing.
        _entity = _context.ch_Modes.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
    }
      internal override ChangingEntity<ch_Mode> GetNewChangingIC_EntityObject()
      {
          return new CH_Mode();
      }
    #endregion

      protected static List<ch_Mode> getAll()
      {
          using (MainContext Context = CreateCurrentContext())
          {
              // Sorted by Num, then Id, so modes with equal numbers still come in a fixed order.
              var result = Context.ch_Modes.OrderBy(item => item.Num).ThenBy(item => item.Id);

              // ToList runs the query before the context is disposed.
              return result.ToList();
          }
      }

      protected static ch_Mode getModeForShipByDay(int? shipId, DateTime day)
      {
          using (MainContext Context = CreateCurrentContext())
          {
              IQueryable<ch_ModeUsedInDay> modelUsageStore = Context.ch_ModeUsedInDays;
              // A null shipId turns off the ship filter, so the first match on that day from any
              // ship is returned.
              if (shipId!=null)
                  modelUsageStore=modelUsageStore.Where(item=>item.IdShip==shipId);
              // Day is compared exactly, so the time part of the date has to match the stored
              // value; returns null when nothing is recorded.
              var result = modelUsageStore.Where(item => item.Day == day).Select(item=>item.ch_Mode).FirstOrDefault();

              return result;
          }
      }

  }
}

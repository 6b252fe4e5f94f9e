using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace DBServices.PMS
{
  /// <summary>
  ///     Класс связи - "Зап. часть" для ТРефератом Объекта для работы с данными полученными из БД. 
  /// </summary>
	public class PMS_TObject_Spare : PMS_TEntity_Spare
	{
		internal static string EntitySetName { get { return "pms_TObject_Spares"; } }
    internal static string EntityName { get { return "pms_TObject_Spare"; } }



    /// <summary>
    /// The wrapped EF entity is held by the base class; this casts it back and yields null if the
    /// base holds some other entity type.
    /// </summary>
    private pms_TObject_Spare _entity { get { return _entityObj as pms_TObject_Spare; } set { _entityObj = value; } }
    private PMS_SpareLib _Spare;
    private ChangeInfoRecord _ChangeInfo;

    #region PROPERTIES

    /// <summary>
    /// ИД
    /// </summary>
    public override int Id
    {
      get { return _entity.Id; }
      // Id is assigned by the database, so writes are silently ignored.
      set { return; }
    }


    /// <summary>
    /// ИД Объекта
    /// </summary>
    public override int IdSpareOwner
    {
      get { return _entity.IdTObject; }
      set { _entity.IdTObject = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdSpareOwner")); }
    }


    /// <summary>
    /// ИД Справ. Лістка
    /// </summary>
    public override int IdSpareLib
    {
      get { return _entity.IdSpareLib; }
      set { _entity.IdSpareLib = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdSpareLib")); }
    }



    /// <summary>
    ///     Требуемое количество
    /// </summary>
    public override decimal RequiredNumber
    {
      get { return _entity.RequiredNumber; }
      set { _entity.RequiredNumber = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RequiredNumber")); }
    }


    /// <summary>
    ///     ID записи в таблице ТОвнесений (информация внесения)
    /// </summary>
    public override int IdChangeInfo
    {
      get { return _entity.IdChangeInfo; }
      set { _entity.IdChangeInfo = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdChangeInfo")); }
    }


    /// <summary>
    ///     Запись о справочнике к которой относиться запись о связи.
    /// </summary>
    public override DBServices.PMS.PMS_SpareLib SpareLib
    {
      get
      {
        // Builds the wrapper only when the navigation was eagerly loaded, so this returns null if
        // the entity came from a query without the SpareLib include. Once built, the wrapper is
        // cached and is not rebuilt if the entity's reference changes later.
        if (_Spare == null && _entity.pms_SpareLibReference.IsLoaded)
          _Spare = new PMS_SpareLib(_entity.pms_SpareLib);

        return _Spare;
      }
      set
      {
        // The event name is "Spare", not "SpareLib", so bindings on SpareLib are not notified.
        // Setting this changes only the cached wrapper, not IdSpareLib.
        _Spare = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Spare"));
      }
    }




    /// <summary>
    ///     Информация о внесении записи (необходимо подгружать)
    /// </summary>
    public override ChangeInfoRecord ChangeInfo
    {
      get
      {
        // Returns null unless the change-info reference was loaded with the entity. The caller has
        // to include it in the query.
        if (_ChangeInfo == null && _entity.C_ChangeInfoReference.IsLoaded)
          _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);

        return _ChangeInfo;
      }
      set { _ChangeInfo = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ChangeInfo")); }
    }

    #endregion





    #region CONSTRUCTORS

    public PMS_TObject_Spare()
      : base(EntitySetName)
    {
      // A fresh entity with no context, for records that are not yet in the database.
      _entity = new pms_TObject_Spare();
    }


    public PMS_TObject_Spare(int id) : base(EntitySetName, id) { }

    internal PMS_TObject_Spare(pms_TObject_Spare entity)
      : base(EntitySetName, entity) { }

    internal PMS_TObject_Spare(pms_TObject_Spare entity, MainContext context)
      : base(EntitySetName, (EntityObject)entity, context) { }


    /// <summary>
    ///     Конструктор с возможностью указания необходимости загрузки объекта PMS_SpareLib в свойстве Spare связи
    /// </summary>
    /// <param name="id">ИД требуемой записи</param>
    /// <param name="loadSpare">True - грузим, false - нет</param>
    public PMS_TObject_Spare(int id, bool loadSpare)
      : base(EntitySetName)
    {
      // Uses the base constructor without an id, so the loading is done here and can skip the
      // catalogue includes.
      createContextAndEntity(id, loadSpare);
    }


    /// <summary>
    ///     Конструктор полученных копий из вне
    /// </summary>
    /// <param name="copyFromObj">Объект копирования - в нем есть данные</param>
    internal PMS_TObject_Spare(PMS_TObject_Spare copyFromObj)
      : this()
    {

      // Only the link data is copied. Id and IdChangeInfo stay unset, so the copy is a new record
      // and gets its own change info when it is saved.
      IdSpareLib = copyFromObj.IdSpareLib;
      IdSpareOwner = copyFromObj.IdSpareOwner;
      RequiredNumber = copyFromObj.RequiredNumber;
    }
    #endregion

      #region DEFERRED LOADERS

    protected override void createContextAndEntity(int id)
		{
      _context = MainEntity.CreateCurrentContext();
			// Eagerly loads the link's change info, the spare-lib record with its change info, and
			// its catalogue section and catalogue. First throws if no row has this id.
			_entity = _context.pms_TObject_Spares.Include(ChangeInfoRecord.EntityName)
                                          .Include(string.Format("{0}.{1}", PMS_SpareLib.EntityName, ChangeInfoRecord.EntityName))
                                          .Include(string.Format("{0}.{1}.{2}", PMS_SpareLib.EntityName, PMS_MaterialCatalogueSection.EntityName, PMS_MaterialCatalogue.EntityName))
                                          .Where(item => item.Id == id).First();
		}

    /// <summary>
    ///     Создание (запрос) нью объекта сущности и конекста  с возможностью указать необходимость подгрузки сущности Spare
    /// </summary>
    /// <param name="id">ИД требуемой записи</param>
    /// <param name="loadSpare">True - грузим, false - нет</param>
    protected  void createContextAndEntity(int id, bool loadSpare)
    {
      // A full load goes through the override. A plain load skips every include, so SpareLib and
      // ChangeInfo return null afterwards.
      if (loadSpare) //если грузит, бросаем в общий конструктор
        createContextAndEntity(id);
      else
      {
        //а нет - грузим самое необходимое
        _context = MainEntity.CreateCurrentContext();
        // First throws when the id is absent.
        _entity = _context.pms_TObject_Spares.Where(item => item.Id == id).First();
      }
    }

    #endregion

    /// <summary>
    /// Used by generic base code to get a blank instance of the concrete type.
    /// </summary>
    public override T SelfConstructor<T>()
    {
      return new PMS_TObject_Spare() as T;
    }


    #region INTERFACE METHODS


    /// <summary>
    ///     Возвращает все связи Справочников требований для заданного Штат.Ресурса с данным об источнике в объекте справочника
    /// </summary>
    /// <param name="tObject">Штат.Ресурс</param>
    /// <param name="LoadSpareWithCatalogInfo">Если true - будет загружаться еще и объект записи о каталожной информации для Сущности - ***</param>
    /// <returns></returns>
    public static ObservableCollection<PMS_IRefSpare> GetAllForTObjectWithSpareLibInfo(PMS_TObject tObject, bool LoadSpareWithCatalogInfo)
    {
      var result = new ObservableCollection<PMS_IRefSpare>();
      // The context is disposed on return, so the results are detached. Only the navigations
      // included here are usable later.
      using (var conn = MainEntity.CreateCurrentContext())
      {
        // The spare-lib change info is always loaded. The link's own change info is not, so
        // ChangeInfo on these items stays null.
        ObjectQuery<pms_TObject_Spare> query = conn.pms_TObject_Spares
                                  .Include(string.Format("{0}.{1}", PMS_SpareLib.EntityName, ChangeInfoRecord.EntityName));
        if (LoadSpareWithCatalogInfo)
          query = query.Include(string.Format("{0}.{1}.{2}", PMS_SpareLib.EntityName, PMS_MaterialCatalogueSection.EntityName, PMS_MaterialCatalogue.EntityName));

        // Sorted by spare-lib name. Items come back as links wrapped in the shared interface type.
        foreach (pms_TObject_Spare s in query.Where(item => item.IdTObject == tObject.Id)
                                                      .OrderBy(item => item.pms_SpareLib.Name))
          result.Add(new PMS_TObject_Spare(s));
      }
      return result;
    }


    /// <summary>
    ///     Метод возвращает запросом коллекцию связей ОБЪЕКТ - СПРАВОЧНИК, но ОБЪЕКТЫ СВЯЗЕЙ (справочников) - ЛОКАЛЬНЫЕ (ПРИНАДЛЕЖАТ НОВОМУ КОНТЕКСТУ)
    /// </summary>
    /// <param name="TObject">Объект - для которого выбирать связи с справочниками "Требований"</param>
    /// <returns>Коллекция связей</returns>
    public static ObservableCollection<PMS_SpareLib> GetAllSpareLibForTObject(PMS_TObject tObject)
    {
      ObservableCollection<PMS_SpareLib> result = new ObservableCollection<PMS_SpareLib>();
      using (MainContext context = MainEntity.CreateCurrentContext())
      {
        // The projection returns the change info with each spare lib, so it can be attached before
        // the context closes.
        var q = context.pms_TObject_Spares.Where(item => item.IdTObject == tObject.Id)
                                         .Select(s => new { spare = s.pms_SpareLib, changeInfo = s.pms_SpareLib.C_ChangeInfo })
                                         .OrderBy(item => item.spare.Name);

        foreach (var iteration in q)
        {
          var addRes = new PMS_SpareLib(iteration.spare);
          addRes.ChangeInfo = new ChangeInfoRecord(iteration.changeInfo);
          result.Add(addRes);
        }
      }

      return result;
    }


    /// <summary>
    ///     Метод запросом выбирает все связи с параметрами для отдельно заданного штат. ресурса.
    ///     Объект Штат.Ресурса здесь не присутствует - т.к. он и задает условие выборки.
    /// </summary>
    /// <param name="tObject">Заданный штат. ресурс для которого выбирать</param>
    /// <param name="loadWithSpareLibFiles">Список связей загружается с указанием необходимости загружать связанные файлы в связи "Справочник - Файл"</param>
    /// <returns></returns>
    public static ObservableCollection<PMS_TObject_Spare> GetAllForTObject(PMS_TObject tObject, bool loadWithSpareLibFiles)
    {
      ObservableCollection<PMS_TObject_Spare> result = new ObservableCollection<PMS_TObject_Spare>();
      using (MainContext context = MainEntity.CreateCurrentContext())
      {
        // Without the flag nothing is included, so SpareLib on each result stays null.
        ObjectQuery<pms_TObject_Spare> query = context.pms_TObject_Spares;
        //подгружаем связные сущности
        if (loadWithSpareLibFiles)
          query = query.Include(string.Format("{0}.{1}", PMS_SpareLib.EntityName, PMS_SpareLib_File.EntitySetName));

        // The result is unordered, and order follows the database.
        foreach (pms_TObject_Spare spare in query.Where(item => item.IdTObject == tObject.Id))
          result.Add(new PMS_TObject_Spare(spare));
      }
      return result;
    }



    /// <summary>
    ///     Проверяет - возможно ли вносить связь заданного объекта с заданным справочником.
    ///     Нельзя внести связь если она уже существует
    /// </summary>
    /// <param name="tObject">Объект</param>
    /// <param name="spare">Справочник</param>
    /// <returns></returns>
    public static bool IsAlreadyExistRelationWithSpare(PMS_TObject tObject, PMS_SpareLib spare)
    {
      using (MainContext context = MainEntity.CreateCurrentContext())
      {
        // Checks the exact object-to-spare-lib pair. Returns true when this exact link already
        // exists.
        return context.pms_TObject_Spares.Where(item => item.IdTObject == tObject.Id && item.IdSpareLib == spare.Id).Any();
      }
    }


    /// <summary>
    ///     Проверяет, есть ли заданного объекте-справочник - связи (для любого объекта и для данного) с заданным артикулом
    /// </summary>
    /// <param name="tObject">Объект</param>
    /// <param name="spare">Справочник</param>
    /// <returns></returns>
    public static bool IsAlreadyExistRelationWithSpareSpecificCatalogNum(PMS_TObject tObject, PMS_SpareLib spare)
    {
      // Other links of the same object whose spare lib has the same catalogue number. The given
      // spare lib itself is excluded, so editing a link does not collide with itself.
      using (MainContext context = MainEntity.CreateCurrentContext())
        return context.pms_TObject_Spares
                      .Where(item => item.IdTObject == tObject.Id)
                      .Where(item => item.IdSpareLib != spare.Id) //исключаем сравниаем все записи заданного объекта КРОМЕ заданного справочника...
                      .Where(item => item.pms_SpareLib.CatalogueNumber == spare.CatalogueNumber)
                      .Any();
    }



    /// <summary>
    ///     Проверяет, имеется ли в БД запись о использовании специф. справочника (кроме указаного искл. связи - прим. чтобы проверять возможно ли изменения) любой объект.
    /// </summary>
    /// <param name="spare">Спарвочник - для которого проверяются связи</param>
    /// <param name="exclusionRelation">Исключить указанную запись связи - из подсчета.</param>
    /// <returns>True - связи есть, false - их нет</returns>
    public static bool IsExistOtherRelationsWithThisSpare(PMS_SpareLib spare, PMS_TObject_Spare exclusionRelation = null)
    {
      using (MainContext context = MainEntity.CreateCurrentContext())
      {
        IQueryable<pms_TObject_Spare> query = context.pms_TObject_Spares.Where(item => item.IdSpareLib == spare.Id);
        // Passing the link being edited excludes it from the count, so the check can ask "is
        // anyone else using this spare lib".
        if (exclusionRelation != null)
          query = query.Where(item => item.Id != exclusionRelation.Id);

        return query.Any();
      }
    }


    /// <summary>
    /// Ивают ли вообще какие - либо связи которые ссылаются на эту связь "Объект - СПравочник"
    /// </summary>
    /// <returns></returns>
    public override bool IsExistRefSparesUsedThisTRefSpare()
    {
      // Asks whether per-object links that reference this type-level link exist. This gates edits
      // and deletion.
      return PMS_Object_Spare.IsExistRefSparesUsedThisTRefSpare(this);
    }


    public override List<PMS_Entity_Spare> GetRefSparesUsedThisTRefSpare(bool inCommonContext)
    {
      // Cast to the shared base type so callers can handle links of either level the same way.
      return PMS_Object_Spare.GetRefSparesUsedThisTRefSpare(this, inCommonContext).Cast<PMS_Entity_Spare>().ToList(); //инициализируем список запросом с типом объекта "Родительским"
    }


    /// <summary>
    ///     Метод создает копию вызывающего объекта
    /// </summary>
    /// <returns></returns>
    public PMS_TObject_Spare CreateCopy()
    {
      PMS_TObject_Spare result = new PMS_TObject_Spare(this);
      return result;
    }


    /// <summary>
    ///     Вставляем копию сущности в заданный объект
    /// </summary>
    /// <param name="TObjOwner">Объект для которого вносим копию связи</param>
    public void PasteCopyTo(PMS_TObject TObjOwner)
    {
      // The owner must be set before AddComplex so the inserted record belongs to the target
      // object. The same instance is reused, so call this on a CreateCopy result, not on a stored
      // link.
      IdSpareOwner = TObjOwner.Id;
      AddComplex();
    }

    #endregion

  }
}

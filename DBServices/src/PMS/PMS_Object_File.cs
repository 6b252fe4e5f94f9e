using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
	/// <summary>
	/// Связь объекта и файла в нём прикреплённого [pms_Object_File]
	/// </summary>
	public class PMS_Object_File : PMS_Entity_File, PMS_IRequiredAcceptByCompanyInFact, PMS_IIsOwnedByShip, IChangingEntity<pms_Object_File>, IChangingLogRecord<pms_Object_File>, IChangingEntity
	{
		internal static string EntitySetName
		{
			get { return "pms_Object_Files"; }
		}

		internal static string EntityName
		{
			get { return "pms_Object_File"; }
		}

		// внутри слоя используется только строгая ссылка на сущности БД
		private pms_Object_File _entity
		{
			get { return (pms_Object_File)_entityObj; }
			set { _entityObj = value; }
		}

		#region сохраняемые свойства
		/// <summary>
		/// ИД [Id]
		/// </summary>
		public override int Id
		{
			get { return _entity.Id; }
			set { _entity.Id = value; }
		}

		/// <summary>
		/// ИД Объекта [IdObject]
		/// </summary>
		public override int IdFileOwner
		{
			get { return _entity.IdObject; }
			// The change notification uses the base property name IdFileOwner, not the column name
			// IdObject, so bindings to the base type keep working.
			set { _entity.IdObject = value; base.OnPropertyChanged(new PropertyChangedEventArgs("IdFileOwner")); }
		}

		/// <summary>
		/// ИД FileInfo_Ship [IdShipFileInfo]
		/// </summary>
		public override int IdShipFileInfo 
		{
			get { return _entity.IdShipFileInfo; }
			set { _entity.IdShipFileInfo = value; base.OnPropertyChanged(new PropertyChangedEventArgs("IdShipFileInfo")); }
		}

		/// <summary>
		/// ИД Типового документа [IdTObject_File]
		/// </summary>
		public override int? IdTEntity_File
		{
			get { return _entity.IdTObject_File; }
			set { _entity.IdTObject_File = value; base.OnPropertyChanged(new PropertyChangedEventArgs("IdTEntity_File")); }
		}


		/// <summary>
		/// ИД Внешняя связь [IDOuter]
		/// </summary>
		public override int? IDOuter
		{
			get { return _entity.IDOuter; }
			set { _entity.IDOuter = value; base.OnPropertyChanged(new PropertyChangedEventArgs("IDOuter")); }
		}

		/// <summary>
		/// ИД информации об изменениях [IdChangeInfo]
		/// </summary>
		public override int IdChangeInfo
		{
			get { return _entity.IdChangeInfo; }
			set { _entity.IdChangeInfo = value; base.OnPropertyChanged(new PropertyChangedEventArgs("IdChangeInfo")); }
		}
		#endregion

		#region доступ к основным свойствам и ссылкам
		private ChangeInfoRecord _ChangeInfo;
		private PMS_FileLibInfo _File;
		private PMS_FileInfo_Ship _FileInfo_Ship;
		private PMS_Object _Object;

		/// <summary>
		/// [Object: navigation property]
		/// </summary>
		public PMS_Object Object
		{
			get
			{
				// The wrapper is built once, and only after the reference has been loaded. Until
				// then the getter returns null instead of triggering a lazy load.
				if (((_Object == null) && _entity.pms_ObjectReference.IsLoaded))
				{
					_Object = new PMS_Object(_entity.pms_Object);
				}
				return _Object;
			}
			set
			{
				_Object = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("Object"));
			}
		}

		/// <summary>
		/// Привязка загруженного исходного файла [FileInfo_Ship: navigation property]
		/// </summary>
		public override PMS_FileInfo_Ship FileInfo_Ship
		{
			get
			{
				if (((_FileInfo_Ship == null) && _entity.pms_FileInfo_ShipReference.IsLoaded))
				{
					_FileInfo_Ship = new PMS_FileInfo_Ship(_entity.pms_FileInfo_Ship);
				}
				return _FileInfo_Ship;
			}
			set
			{
				_FileInfo_Ship = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("FileInfo_Ship"));
			}
		}

		/// <summary>
		/// Тип сущности [obj]
		/// </summary>
		public override EntityTypeVariant EntityType
		{
			get 
			{
				return EntityTypeVariant.Object_File;
			}
		}

		/// <summary>
		/// История изменений [ChangeInfo: navigation property]
		/// </summary>
		public override ChangeInfoRecord ChangeInfo
		{
			get
			{
				if (((_ChangeInfo == null) && _entity.C_ChangeInfoReference.IsLoaded))
				{
					_ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
				}
				return _ChangeInfo;
			}
			set
			{
				_ChangeInfo = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfo"));
			}
		}

		/// <summary>
		/// Сведения о файле [File: navigation property]
		/// </summary>
		public override PMS_FileLibInfo File
		{
			get
			{
				// This reads through pms_FileInfo_Ship only once that reference is loaded, so it
				// returns null unless the entity came from a query that
				// included FileInfo_Ship and its FileLibInfo.
				if (((_File == null) && _entity.pms_FileInfo_ShipReference.IsLoaded && _entity.pms_FileInfo_Ship.pms_FileLibInfoReference.IsLoaded))
				{
					_File = new PMS_FileLibInfo(_entity.pms_FileInfo_Ship.pms_FileLibInfo);
				}
				return _File;
			}
			set
			{
				_File = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("File"));
			}
		}
		#endregion

		#region конструкторы класса
		/// <summary>
		/// Создаёт новый экземпляр объекта (для добавления)
		/// </summary>
		public PMS_Object_File() : base(EntitySetName)
		{
			_entity = new pms_Object_File();
		}

		/// <summary>
		/// Создаёт экземпляр объекта, представляющий существующую запись
		/// </summary>
		/// <param name="id">ИД записи [Id]</param>
		public PMS_Object_File(int id) : base(EntitySetName, id)
		{
		}

		/// <summary>
		/// Обязательный конструктор для всех объектов, представляющих отдельные строки таблиц БД
		/// (обеспечивает работу менеджера объектов контекста)
		/// </summary>
		internal PMS_Object_File(pms_Object_File entity)
			: base(EntitySetName, entity)
		{ }

		/// <summary>
		/// Обязательный конструктор для всех объектов, представляющих отдельные строки таблиц БД
		/// (обеспечивает работу менеджера объектов переданного контекста)
		/// </summary>
		internal PMS_Object_File(pms_Object_File entity, MainContext context)
			: base(EntitySetName, entity, context)
		{ }

		/// <summary>
		/// полностью перегрузить метод для задачи полной инициализации объекта!
		/// </summary>
		protected override void createContextAndEntity(int id)
		{
			_context = MainEntity.CreateCurrentContext();
			// These includes load the change info and the file chain down to the library file's
			// change info and file data, so ChangeInfo and File work straight after construction.
			// First throws if no record has this id.
			_entity = _context.pms_Object_Files.Include(ChangeInfoRecord.EntityName)
				.Include(PMS_FileInfo_Ship.EntityName + "." + PMS_FileLibInfo.EntityName + "." + ChangeInfoRecord.EntityName)
				.Include(PMS_FileInfo_Ship.EntityName + "." + PMS_FileLibInfo.EntityName + "." + ChangeInfoRecord.EntityName_FileData)
				.Where(item => item.Id == id).First();
		}

		// перегружать для возможности правильного использования базового класса
		public override T SelfConstructor<T>()
		{
			// A fresh empty instance is returned so that base-class code can create new records of
			// this exact type. The as cast gives null when T is not a compatible type.
			return new PMS_Object_File() as T;
		}

		#endregion

		#region методы класса
		/// <summary>
		/// получить список всех связей для заданного объекта с полным доступом к возможной подробной информации связи
		/// </summary>
		/// <param name="onlyWithComfirmStates">выбрать связи только с информацией подтверждённой на соединения с судном</param>
		public static ObservableCollection<PMS_IRefFile> GetAllForObjectWithFullInfo(PMS_Object obj, bool onlyWithComfirmStates)
		{
			var collection = new ObservableCollection<PMS_IRefFile>();
			using (var context = MainEntity.CreateCurrentContext())
			{
				var res = context.pms_Object_Files.Include(ChangeInfoRecord.EntityName)
					.Include(PMS_FileInfo_Ship.EntityName + "." + PMS_FileLibInfo.EntityName + "." + ChangeInfoRecord.EntityName)
					.Include(PMS_FileInfo_Ship.EntityName + "." + PMS_FileLibInfo.EntityName + "." + ChangeInfoRecord.EntityName_FileData)
					.Where(item => item.IdObject == obj.Id);
				// Agreed and InWork are treated as the states confirmed for the link with the
				// ship; every other state is dropped.
				if (onlyWithComfirmStates) res = res.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Normal || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyUse);
				// The sorting by file name needs the FileInfo_Ship and FileLibInfo join. The items
				// are wrapped without a context because the using block disposes it.
				foreach (var item in res.OrderBy(item => item.pms_FileInfo_Ship.pms_FileLibInfo.FileName)) collection.Add(new PMS_Object_File(item));
			}
			return collection;
		}

		/// <summary>
		/// получить список связей для заданного объекта
		/// </summary>
		/// <param name="onlyWithComfirmStates">выбрать связи только с информацией подтверждённой на соединения с судном</param>
		public static List<PMS_Object_File> GetAllForObject(PMS_Object obj, bool withFileInfo_Ship, bool onlyWithComfirmStates, MainContext context = null)
		{
			// When no context is passed, a new one is created and never disposed here. The
			// returned links are bound to it through the two-argument constructor, so they can be
			// edited and saved in that same context.
			if (context == null) context = MainEntity.CreateCurrentContext();
			var collection = new List<PMS_Object_File>();
			var res = context.pms_Object_Files.Include(ChangeInfoRecord.EntityName);
			if (withFileInfo_Ship) res = res.Include(PMS_FileInfo_Ship.EntityName);
			var res2 = res.Where(item => item.IdObject == obj.Id);
			if (onlyWithComfirmStates) res2 = res2.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Normal || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyUse);
			// The results are not ordered, and FileInfo_Ship is loaded only when withFileInfo_Ship
			// is true.
			foreach (var item in res2) collection.Add(new PMS_Object_File(item, context));
			return collection;
		}

		/// <summary>
		/// получить список связей для заданного файла
		/// </summary>
		public static List<PMS_Object_File> GetAllForFile(PMS_FileInfo_Ship file)
		{
			using (var context = MainEntity.CreateCurrentContext())
			{
				var list = new List<PMS_Object_File>();
				var res = context.pms_Object_Files.Where(item => item.IdShipFileInfo == file.Id);
				foreach (var item in res) list.Add(new PMS_Object_File(item));
				return list;
			}
		}

		/// <summary>
		/// получить коллекцию всех ожидающих подтверждения обновлений на переданное судно по отдельному разделу обоснования или по всем доступным
		/// </summary>
		/// <param name="shipId">ид судна на которое отбираются оновления</param>
		/// <param name="partition">раздел отбираемых обновлений: все, без раздела или конкретный</param>
		/// <param name="availablePartitions">рзделы доступные для приёма по языку и по ролям</param>
		public static ObservableCollection<PMS_Object_File> GetWaitingForShip(int? shipId, EntityItem<PMS_Partition> partition, List<int> availablePartitions)
		{
			var list = new ObservableCollection<PMS_Object_File>();
			using (var context = MainEntity.CreateCurrentContext())
			{
				var res = context.pms_Object_Files.Include(ChangeInfoRecord.EntityName)
					.Include(PMS_Object.EntityName + "." + PMS_TObject.EntityName)
					.Include(PMS_Object.EntityName + "." + PMS_TObject.EntityNameSubLink)
					.Include(PMS_FileInfo_Ship.EntityName + "." + PMS_FileLibInfo.EntityName)
					.AsQueryable();
				// A null shipId leaves the query open to every ship.
				if (shipId.HasValue) res = res.Where(item => item.pms_Object.IdShip == shipId);
				switch (partition.Type)
				{
					// For All, a null availablePartitions means no partition filter at all, while
					// an empty list keeps only objects without a partition. Objects with no
					// partition always pass, whatever the list holds.
					case TypeItem.All: { if (availablePartitions != null) res = res.Where(item => item.pms_Object.IdPartition == null || availablePartitions.Contains(item.pms_Object.IdPartition.Value)); break; }
					case TypeItem.None: { res = res.Where(item => item.pms_Object.IdPartition == null); break; }
					case TypeItem.Specific: { res = res.Where(item => item.pms_Object.IdPartition == partition.IdItem); break; }
				}
				res = res.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Waiting);
				foreach (var item in res)
				{
					PMS_Object_File newItem = new PMS_Object_File(item);
					// Only Prepared links are kept, and each one gets its exchange packages loaded
					// here while the context is still open. This relies on the ChangeInfo include
					// above having filled the reference, because otherwise the ChangeInfo property
					// returns null.
					newItem.ChangeInfo.LoadExImPackages();
					list.Add(newItem);
				}
			}
			return list;
		}

		/// <summary>
		/// подсчитать количество всех ожидающих подтверждения обновлений на переданное судно по отдельному разделу обоснования или по всем доступным
		/// </summary>
		/// <param name="shipId">ид судна на которое отбираются оновления</param>
		/// <param name="availablePartitions">рзделы доступные для приёма по языку и по ролям</param>
		public static int GetCountOfWaitingForShip(int? shipId, List<int> availablePartitions)
		{
			using (var context = MainEntity.CreateCurrentContext())
			{
				var res = context.pms_Object_Files.AsQueryable();
				if (shipId.HasValue) res = res.Where(item => item.pms_Object.IdShip == shipId);
				// Unlike GetWaitingForShip, there is no partition argument here, so this count
				// always matches the All case of that method for the same ship and list.
				if (availablePartitions != null) res = res.Where(item => item.pms_Object.IdPartition == null || availablePartitions.Contains(item.pms_Object.IdPartition.Value));
				return res.Where(item => item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Waiting).Count();
			}
		}

		/// <summary>
		/// получить связи для экземпляра объекта только с типовым присоединённым документом, не связанным с описателем из файла
		/// даже загруженный шаблон иметь не может
		/// </summary>
		public static List<PMS_Object_File> GetOnlyTemplForObject(PMS_Object obj, MainContext context = null)
		{
			if (context == null) context = MainEntity.CreateCurrentContext();
			var collection = new List<PMS_Object_File>();
			// Only links that have a standard-document template id are returned, whether or not a
			// ship file is attached.
			var res = context.pms_Object_Files.Include(ChangeInfoRecord.EntityName).Where(item => item.IdObject == obj.Id && item.IdTObject_File != null);
			foreach (var item in res) collection.Add(new PMS_Object_File(item, context));
			return collection;
		}

		/// <summary>
		/// проверить есть ли уже связь переданного файла и объекта
		/// </summary>
		public static bool IsAlreadyExistRelationWithFile(PMS_Object obj, PMS_FileLibInfo file)
		{
			using (var context = MainEntity.CreateCurrentContext())
			{
				// The match is made through the ship file's IdFileInfo, so a library file linked
				// through any ship file record counts as already linked.
				return context.pms_Object_Files.Where(item => item.IdObject == obj.Id && item.pms_FileInfo_Ship.IdFileInfo == file.Id).Any();
			}
		}

		/// <summary>
		/// определить существует ли использование переданного добавленного типового документа
		/// </summary>
		public static bool IsExistRefFilesUsedThisTRefFile(PMS_TObject_File tRefFile)
		{
			using (var context = MainEntity.CreateCurrentContext())
			{
				return context.pms_Object_Files.Where(item => item.IdTObject_File == tRefFile.Id).Any();
			}
		}

		/// <summary>
		/// получить объекты-владельцы связанных referenceFiles c определённым переданным добавленным типовым документом
		/// возможно использование переданного контекста и тогда и владельцы будут с этим же контекстом
		/// или с разными контекстами чтобы можно было отдельно редактировать их
		/// </summary>
		public static List<PMS_Object_File> GetRefFilesUsedThisTRefFile(PMS_TObject_File tRefFile, bool inCommonContext)
		{
			var list = new List<PMS_Object_File>();
			// The context is disposed only when each link gets its own. In the common-context case
			// it stays open and is shared by every returned item and its Owner, so editing them
			// together stays in one context.
			var context = MainEntity.CreateCurrentContext();
			foreach (var item in context.pms_Object_Files.Include(PMS_Object.EntityName).Include(ChangeInfoRecord.EntityName)
				.Where(item => item.IdTObject_File == tRefFile.Id))
			{
				var newItem = inCommonContext ? new PMS_Object_File(item, context) : new PMS_Object_File(item);
				// Owner is built from the pms_Object loaded by the include above, so it never
				// needs a separate query.
				newItem.Owner = new PMS_Object(item.pms_Object);
				list.Add(newItem);
			}
			if (!inCommonContext) context.Dispose();
			return list;
		}
		#endregion
	}
}

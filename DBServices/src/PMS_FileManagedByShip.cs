/*
 * Wraps the EDM row that stores a ship-managed file's bytes and pairs it with a
 * PMS_FileInfoManagedByShip whose change-info fields act as its own. Constructors create a fresh
 * row, wrap a loaded one, or pass an id to the base. Static GetFileData reads only the byte
 * column.
 */
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;

namespace DBServices
{
	public class PMS_FileManagedByShip : PMS_IFileContent, PMS_INotRequiredAcceptByCompany, PMS_IIsOwnedByShip, PMS_ICanExportToCompany
	{
		/// <summary>
		/// Evaluates to "pms_FileManagedByShips".
		/// </summary>
		internal static string EntitySetName { get; } = nameof(pms_FileManagedByShip) + "s";

		internal static string EntityName { get; } = nameof(pms_FileManagedByShip);

		private EDM.pms_FileManagedByShip _entity
		{
			// The base class holds the entity as an untyped object, and this cast gives typed
			// access to it.
			get { return (EDM.pms_FileManagedByShip) _entityObj; }
			set { _entityObj = value; }
		}

		public override int Id
		{
			get => _entity.Id;
			set => _entity.Id = value;
		}

		public override byte[] Data
		{
            get { return _entity.Data; }
            set { _entity.Data = value; RaisePropertyChanged(() => Data); }
		}

		public override int IdChangeInfo
		{
			get => FileInfo.IdChangeInfoFileData;
			set {FileInfo.IdChangeInfoFileData = value; RaisePropertyChanged(() => IdChangeInfo); }
		}

		public override ChangeInfoRecord ChangeInfo
		{
			get => FileInfo?.ChangeInfoFileData;
			// With no FileInfo the value is dropped, but the change notification is still raised.
			set { if (FileInfo != null) FileInfo.ChangeInfoFileData = value; RaisePropertyChanged(() => ChangeInfo); }
		}

		public override int? IDOuter { get => null; set { } }

		public bool IsFileDataUploaded => Data != null;

		public PMS_FileInfoManagedByShip FileInfo { get; set; }


		public override EntityTypeVariant EntityType => EntityTypeVariant.FileManagedByShip;
		public int? IdShip { get; set; }

		public PMS_FileManagedByShip() : base(EntitySetName)
		{
			_entity = new EDM.pms_FileManagedByShip();
		}

        public PMS_FileManagedByShip(int id) : base(EntitySetName, id) { }

		public PMS_FileManagedByShip(PMS_FileInfoManagedByShip fileInfo) : base(EntitySetName)
		{
			_entity = new EDM.pms_FileManagedByShip();
			FileInfo = fileInfo;
		}

		internal PMS_FileManagedByShip(EDM.pms_FileManagedByShip entity, PMS_FileInfoManagedByShip fileInfo) : base(EntitySetName, entity)
		{
			FileInfo = fileInfo;
		}

		protected override void createContextAndEntity(int id)
		{
			_context = MainEntity.CreateCurrentContext();
			// Single throws if no row, or more than one row, has this id.
			_entity = _context.pms_FileManagedByShips.Single(item => item.Id == id);
		}

		public override T SelfConstructor<T>() => new PMS_FileManagedByShip() as T;

		public static byte[] GetFileData(PMS_FileInfoManagedByShip fileInfo)
		{
            using (var dbContext = MainEntity.CreateCurrentContext())
                return dbContext.pms_FileManagedByShips.Where(item => item.Id == fileInfo.IdFile).Select(item => item.Data).FirstOrDefault();
		}

        public static byte[] GetFileData(int idFileInfo)
        {
            using (var dbContext = MainEntity.CreateCurrentContext())
                return dbContext.pms_FileInfoManagedByShips.Where(item => item.Id == idFileInfo).Select(item => item.pms_FileManagedByShip.Data).FirstOrDefault();
        }
	}
}

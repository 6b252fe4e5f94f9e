/*
 * Wraps one pms_FileLib row holding raw file bytes and pairs it with a PMS_FileLibInfo. The base
 * class keeps the untyped entity object and its context, and the typed _entity property casts
 * through them. Instances come from a new empty row, from an id loaded by createContextAndEntity,
 * or from the static queries, which open a short-lived context, load the row and dispose the
 * context. Change tracking for the data is stored on the linked file info, so IdChangeInfo and
 * ChangeInfo read and write that object, and ChangeInfo yields null when FileInfo is unset.
 */
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;

using DBServices.UsualEntity;
using DBServices.EDM;

namespace DBServices
{
    public class PMS_FileData : PMS_IFileContent
    {
        #region Fields
        /// <summary>
        /// Backs FileInfo; it stays null until a constructor or the setter supplies it.
        /// </summary>
        private PMS_FileLibInfo act = null;

        #endregion
        
        #region Properties
        internal static string EntitySetName { get { return "pms_FileLibs"; } }
        internal static string EntityName { get { return "pms_FileLib"; } }

        /// <summary>
        /// Typed view over the base's _entityObj; the cast throws if the base holds an entity of
        /// another type.
        /// </summary>
        private pms_FileLib _entity
        {
            get { return (pms_FileLib)_entityObj; }
            set { _entityObj = value; }
        }
        public override int Id
        {
            get { return _entity.Id; }
            set
            {
                _entity.Id = value;
            }
        }
        public override byte[] Data
        {
            get { return _entity.Data; }
            set
            {
                _entity.Data = value;
                RaisePropertyChanged(() => Data);
            }
        }
        /// <summary>
        /// The id is kept on the linked file info, so setting it changes that object, not this row.
        /// </summary>
        public override int IdChangeInfo
        {
            get { return FileInfo.IdChangeInfoFileData; }
            set
            {
                FileInfo.IdChangeInfoFileData = value;
                RaisePropertyChanged(() => IdChangeInfo);
            }
        }
        /// <summary>
        /// True once any byte array is present, so an empty array still counts as uploaded.
        /// </summary>
        public bool IsFileDataUploaded
        {
            get { return Data != null; }
        }
        public override ChangeInfoRecord ChangeInfo
        {
            get { return this.FileInfo != null ? this.FileInfo.ChangeInfoFileData : null; }
            set
            {
                if (this.FileInfo != null) this.FileInfo.ChangeInfoFileData = value;
                RaisePropertyChanged(() => ChangeInfo);
            }
        }

        public PMS_FileLibInfo FileInfo { get { return act; } set { act = value; } }
        /// <summary>
        /// File data has no outer owner id, so reads give null and writes are ignored.
        /// </summary>
        public override int? IDOuter { get { return null; } set { } }
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.Library; } }
        #endregion

        #region ctors        
        public PMS_FileData() : base(EntitySetName)
        { }
        public PMS_FileData(PMS_FileLibInfo fileInfo)
            :base(EntitySetName)
        {
            // Starts from a fresh, unsaved row whose Id stays at its default until it is stored.
            this._entity = new pms_FileLib();
            this.FileInfo = fileInfo;
        }
        public PMS_FileData(int id) : base(EntitySetName, id)
        { }
        internal PMS_FileData(pms_FileLib entity, PMS_FileLibInfo fileInfo) : base(EntitySetName, entity)
        {
            this.FileInfo = fileInfo;
        }
        #endregion
        #region Methods
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // First throws if no row has this id.
            this._entity = _context.pms_FileLibs.Where(item => item.Id == id).First();
        }
        public override T SelfConstructor<T>()
        {
            return (new PMS_FileData()) as T;
        }
        /// <summary>
        /// Before a transaction commits, attaches the change record to the given context, or to
        /// this object's own context when none is passed, and marks it Normal. Nothing happens when
        /// ChangeInfo is null, and updateChangeInfo is not read here.
        /// </summary>
        internal override void CheckForAcceptInTransact(PMS.PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            if (context == null) context = _context;
            if (this.ChangeInfo != null && !this.ChangeInfo.TryFindEntityInContext(context))
                this.ChangeInfo.AttachEntityToNewContext(context);
            if (this.ChangeInfo != null)
            {
                this.ChangeInfo.State = UsualEntity.EntityState.Normal;
            }
        }
        #endregion
        #region static query methods
        public static PMS_FileData GetFileData(PMS_FileLibInfo fileInfo)
        {
            using (var ctx = MainEntity.CreateCurrentContext())
            {
                // Looks the row up by the info's IdFile; First throws when no row matches.
                var value = ctx.pms_FileLibs.Where(item => item.Id == fileInfo.IdFile).First();
                return new PMS_FileData(value, fileInfo);
            }
        }
        public static byte[] GetFileData(int idFileInfo_Ship)
        {
            using (var ctx = MainEntity.CreateCurrentContext())
            {
                // Follows the ship link to the file info and then to the file row, projecting only
                // the bytes so the rest of the row is not loaded; throws when the link id is
                // absent.
                var res = ctx.pms_FileInfo_Ships.Where(item => item.Id == idFileInfo_Ship).Select(item => item.pms_FileLibInfo.pms_FileLib.Data).First();

                return res;
            }
        }
        #endregion
    }
}

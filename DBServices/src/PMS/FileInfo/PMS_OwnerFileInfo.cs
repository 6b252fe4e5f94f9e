/*
 * Generic base for a file-info record (pms_FileInfo with pms_File data) that belongs to an owner
 * through a separate link entity of type IC_RefFileInfoEntity. Subclasses supply the link rows
 * through the two getCollection overloads. One overload reads the entity's navigation collection
 * and the other queries the database set. The class uses them to find the owner link lazily, to
 * write a new link when the record is added in a transaction, and to check the link before
 * deletion. File bytes are created and read through PMS_FileInfoData.
 */
using BaseLib;
using DBServices.EDM;
using DBServices.Files;
using System.Linq;
using System.Collections.Generic;

namespace DBServices.PMS.FileInfo
{
    public abstract class PMS_OwnerFileInfo<IC_RefFileInfoEntity> : ChangingEntityFileInfo<pms_FileInfo, pms_File>, IOwnerFile
        where IC_RefFileInfoEntity : class, IC_RefFileInfo, new()
    {
        private RefFileInfo<IC_RefFileInfoEntity> _refFile;
        /// <summary>
        /// Built lazily from the first link in the entity's navigation collection; if that
        /// collection is null or empty the property stays null and the lookup is retried on the
        /// next access. Any further links are ignored.
        /// </summary>
        protected internal RefFileInfo<IC_RefFileInfoEntity> refFile
        {
            get
            {
                if (_refFile == null)
                {
                    ICollection<IC_RefFileInfoEntity> collection = getCollection(_entity);
                    if (collection != null && collection.Any())
                    {
                        _refFile = createRefByEntity(collection.First());
                    }
                }

                return _refFile;
            }
        }
        public abstract int? IDOuterOwner { get; }

        protected internal abstract IQueryable<IC_RefFileInfoEntity> getCollection(MainContext context);
        protected internal abstract ICollection<IC_RefFileInfoEntity> getCollection(pms_FileInfo entityFileInfo);

        internal static string EntitySetName { get { return "pms_FileInfos"; } }
        internal static string EntityName { get { return "pms_FileInfo"; } }

        private int _IdOwner;
        public int IdOwner
        {
            // An explicitly set non-zero value wins; otherwise the owner comes from the link.
            // Example: _IdOwner is 0 and the link has IdOwner 7, so 7 is returned; with no link
            // either, 0 is returned.
            get { return (_IdOwner == 0 && refFile != null) ? refFile.IdOwner : _IdOwner; }
            set { _IdOwner = value; }
        }

        public PMS_OwnerFileInfo()
        {

        }

        public PMS_OwnerFileInfo(int id)
            : base(id)
        {

        }

        internal PMS_OwnerFileInfo(pms_FileInfo entity)
            : base(entity)
        {

        }

        internal PMS_OwnerFileInfo(pms_FileInfo entity, MainContext context)
            : base(entity, context)
        {

        }

        protected override void loadEntityById(int id)
        {
            // Single throws when no pms_FileInfo has this id.
            _entity = _context.pms_FileInfos.Single(item => item.Id == id);
        }

        protected internal RefFileInfo<IC_RefFileInfoEntity> createRefByEntity(IC_RefFileInfoEntity entity)
        {
            return new RefFileInfo<IC_RefFileInfoEntity>(entity);
        }
        protected internal RefFileInfo<IC_RefFileInfoEntity> createRef()
        {
            return new RefFileInfo<IC_RefFileInfoEntity>();
        }
        protected internal override FileData<pms_File> createFileData(byte[] data)
        {
            // A data object built from raw bytes; the int overload below builds one that refers to
            // existing data by id.
            return new PMS_FileInfoData() { Data = data };
        }
        protected internal override FileData<pms_File> createFileData(int id)
        {
            return new PMS_FileInfoData() { Id = id };
        }

        internal override void AddInTransact(ref System.Collections.Generic.List<UsedContext> listUsedContext)
        {
            // The base record is added first; the new link then takes this object's Id and
            // IdOwner, which is 0 if no owner was set and no link exists yet.
            base.AddInTransact(ref listUsedContext);

            var r = createRef();
            r.IdFileInfo = Id;
            r.IdOwner = IdOwner;
            r.AddInTransact(ref listUsedContext);
        }

        internal override void CheckForDelete(MainContext context = null)
        {
            // The context is taken from the argument, then the object's current context, and only
            // then from a newly created one.
            if (context == null)
                context = _currentContext;
            if (context == null)
                context = MainContext.CreateCurrentContext();
            RefFileInfo<IC_RefFileInfoEntity> refDbs = refFile;
            if (refDbs == null)
            {
                // When the navigation collection gave no link, the database set is queried for a
                // link pointing at this Id; FirstOrDefault leaves refDbs null if none exists.
                var databaseRef = getCollection(context).Where(r => r.IdFileInfo == Id).FirstOrDefault();
                if (databaseRef != null)
                    refDbs = createRefByEntity(databaseRef);
            }
            if (refDbs != null)
                refDbs.CheckForDelete(context);

            base.CheckForDelete(context);
        }
        public override void LoadFileData()
        {
            // Stores the bytes in FileData, whereas GetFileData below returns them without
            // storing.
            FileData = PMS_FileInfoData.GetFileData((IChangingEntityFileInfo)this);
        }

        public override byte[] GetFileData()
        {
            return PMS_FileInfoData.GetFileData((IChangingEntityFileInfo)this);
        }
    }
}

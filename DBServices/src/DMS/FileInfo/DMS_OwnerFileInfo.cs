/*
 * Base for file info records that belong to an owner through a separate link record, whose type
 * and collections each subclass supplies. The owner id comes from an explicit value when one is
 * set, or else lazily from the first link on the loaded entity. Adding in a transaction first adds
 * the file info and then a new link carrying its Id and owner. The delete check handles the link
 * before the base file info. File bytes come from the DMS_FileInfoData helpers, which use this
 * object's IdFile.
 */
using DBServices.EDM;
using DBServices.Files;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.DMS.FileInfo
{
    public abstract class DMS_OwnerFileInfo<IC_RefFileInfoEntity>: ChangingEntityFileInfo<dms_FileInfo, dms_File>, IOwnerFile where IC_RefFileInfoEntity: class, IC_RefFileInfo, new()
    {
        /// <summary>
        /// Cached link wrapper, built on first access to refFile; it stays null when the entity has
        /// no links, so each later access looks again.
        /// </summary>
        private RefFileInfo<IC_RefFileInfoEntity> _refFile;
        /// <summary>
        /// Explicitly set owner id; 0 means not set, and IdOwner then falls back to the link.
        /// </summary>
        private Int32 _IdOwner;

        public abstract Int32? IDOuterOwner { get; }

        protected internal abstract IQueryable<IC_RefFileInfoEntity> getCollection(MainContext context);

        protected internal abstract ICollection<IC_RefFileInfoEntity> getCollection(dms_FileInfo entityFileInfo);

        internal static string EntitySetName => "dms_FileInfos";
        internal static string EntityName => "dms_FileInfo";

        protected internal RefFileInfo<IC_RefFileInfoEntity> refFile
        {
            get
            {
                if (_refFile == null)
                {
                    // Uses the entity's own link collection, not a query; when several links
                    // exist, only the first is used.
                    ICollection<IC_RefFileInfoEntity> collection = getCollection(_entity);
                    if (collection != null && collection.Any())
                    {
                        _refFile = createRefByEntity(collection.First());
                    }
                }
                return _refFile;
            }
        }

        public Int32 IdOwner
        {
            get
            {
                // Example: _IdOwner 0 and a link with IdOwner 7 gives 7; after setting 5 it gives
                // 5, whatever the link holds.
                return (_IdOwner == 0 && refFile != null) ? refFile.IdOwner : _IdOwner;
            }
            set
            {
                _IdOwner = value;
            }
        }

        public DMS_OwnerFileInfo(): base()
        {
            // Gives a new instance an empty entity so the property setters have something to write
            // into.
            _entity = new dms_FileInfo();
        }

        public DMS_OwnerFileInfo(int id) : base(id) { }
        internal DMS_OwnerFileInfo(dms_FileInfo entity) : base(entity) { }
        internal DMS_OwnerFileInfo(dms_FileInfo entity, MainContext context) : base(entity, context) { }

        protected override void loadEntityById(int id)
        {
            _entity = _context.dms_FileInfos.Single(item => item.Id == id);
        }

        protected internal RefFileInfo<IC_RefFileInfoEntity> createRefByEntity(IC_RefFileInfoEntity entity)
        {
            return new RefFileInfo<IC_RefFileInfoEntity>(entity);
        }

        protected internal RefFileInfo<IC_RefFileInfoEntity> createRef()
        {
            return new RefFileInfo<IC_RefFileInfoEntity>();
        }

        protected internal override FileData<dms_File> createFileData(Byte[] data)
        {
            return new DMS_FileInfoData() { Data = data };
        }

        protected internal override FileData<dms_File> createFileData(int id)
        {
            return new DMS_FileInfoData() { Id = id };
        }

        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            // The base add runs first, so the link below takes this.Id as it stands after that
            // step.
            base.AddInTransact(ref listUsedContext);

            RefFileInfo<IC_RefFileInfoEntity> tmpRefFile = createRef();
            tmpRefFile.IdFileInfo = this.Id;
            tmpRefFile.IdOwner = this.IdOwner;
            tmpRefFile.AddInTransact(ref listUsedContext);
        }

        internal override void CheckForDelete(MainContext context = null)
        {
            // Context fallback order: the argument, then the current context, then a freshly
            // created one.
            if (context == null)
                context = _currentContext;
            if (context == null)
                context = MainContext.CreateCurrentContext();
            
            RefFileInfo<IC_RefFileInfoEntity> refFileForDelete = refFile;
            if (refFileForDelete == null)
            {
                // With no link on the loaded entity, queries the link table by this file info's
                // Id, taking the first match only.
                IC_RefFileInfoEntity tmpEntity = getCollection(context).Where(r => r.IdFileInfo == this.Id).FirstOrDefault();
                if (tmpEntity != null)
                    refFileForDelete = createRefByEntity(tmpEntity);
            }
            if (refFileForDelete != null)
                refFileForDelete.CheckForDelete(context);

            base.CheckForDelete(context);
        }

        public override void LoadFileData()
        {
            // Stores the fetched bytes on FileData; GetFileData below returns them without
            // storing.
            this.FileData = DMS_FileInfoData.GetFileData(this);
        }

        public override Byte[] GetFileData()
        {
            return DMS_FileInfoData.GetFileData(this);
        }        
    }
}

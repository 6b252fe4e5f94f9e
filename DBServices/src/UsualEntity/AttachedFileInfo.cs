/*
 * Wraps a C_AttachedFileInfo entity as an IAttachedFile. Its scalar properties read and write the
 * wrapped entity and raise change notifications, including for the derived FileFullName. The file
 * bytes live in a separate field that LoadFileData fills through AttachedFileContent.
 * IsFileDataUploaded and IsFileDateLoaded tell an uploaded file apart from a loaded one. Factory
 * overrides return fresh AttachedFileInfo and AttachedFileContent instances.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects.DataClasses;


using DBServices.EDM;
using DBServices.UsualEntity;


namespace DBServices.UsualEntity
{
    public class AttachedFileInfo : IAttachedFile
    {
        internal static string EntitySetName { get { return "C_AttachedFileInfos"; } }
        internal static string EntityName { get { return "C_AttachedFileInfo"; } }

        /// <summary>
        /// Typed view of the base's stored entity object; the cast fails if it holds another type.
        /// </summary>
        private C_AttachedFileInfo _entity { get { return (C_AttachedFileInfo)_entityObj; } set { _entityObj = value; } }

        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }
        public override string FileName
        {
            get { return _entity.FileName; }
            set
            {
                _entity.FileName = value;
                // FileFullName is derived from FileName, so its change is raised too. The
                // FileExtension setter does the same.
                RaisePropertyChanged(() => FileName);
                RaisePropertyChanged(() => FileFullName);
            }
        }
        public override string Description
        {
            get { return _entity.Description; }
            set
            {
                _entity.Description = value;
                RaisePropertyChanged(() => Description);
            }
        }
        public override int? FileSize
        {
            get { return _entity.FileSize; }
            set
            {
                _entity.FileSize = value;
                RaisePropertyChanged(() => FileSize);
            }
        }
        public override string FileExtension
        {
            get { return _entity.FileExtension; }
            set
            {
                _entity.FileExtension = value;
                RaisePropertyChanged(() => FileExtension);
                RaisePropertyChanged(() => FileFullName);
            }
        }
        public override int IdFile
        {
            get { return _entity.IdFile; }
            set
            {
                _entity.IdFile = value;
                RaisePropertyChanged(() => IdFile);
            }
        }
        public override string FileFullName
        {
            get
            {
                // Joins name and extension with no separator, so "report" and ".pdf" give
                // "report.pdf". A null part becomes empty.
                return String.Format("{0}{1}", FileName, FileExtension);
            }
        }
        /// <summary>
        /// Uploaded is judged by FileSize having a value, loaded by the bytes being in memory, so a
        /// file can be uploaded but not loaded.
        /// </summary>
        public override Boolean IsFileDataUploaded { get { return FileSize != null; } }
        public override Boolean IsFileDateLoaded { get { return FileData != null; } }

        /// <summary>
        /// Held only on this wrapper, not on the entity, and no property change is raised when it
        /// is set.
        /// </summary>
        byte[] _fileData;

        public override byte[] FileData { get { return _fileData; } set { _fileData = value; } }

        
        public AttachedFileInfo()
            : base(EntitySetName)
        {
            // A new entity, not yet in any context.
            _entity = new C_AttachedFileInfo();
        }

        public AttachedFileInfo(int id)
            : base(EntitySetName, id)
        {
        }

        internal AttachedFileInfo(C_AttachedFileInfo entity)
            : base(EntitySetName, entity)
        {
        }

        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // Single throws when no row, or more than one row, has this id.
            _entity = _context.C_AttachedFileInfos.Single(item => item.Id == id);
        }

        internal override C_Entity GetNewC_EntityObject()
        {
            return new AttachedFileInfo();
        }

        protected internal override IAttachedFile createAttachedFile()
        {
            return new AttachedFileInfo();
        }
        protected internal override IFileContent createAttachedFileContent(byte[] data)
        {
            return new AttachedFileContent() { Data = data };
        }

        protected internal override IFileContent createAttachedFileContent(int id)
        {
            return new AttachedFileContent() { Id = id };
        }

        public override IAttachedFile ReloadFile()
        {
            // Returns a new instance read by id and leaves this instance as it is.
            return new AttachedFileInfo(this.Id);
        }
        public override void LoadFileData()
        {
            // Fills FileData by passing this wrapper to AttachedFileContent.GetFileData.
            FileData = AttachedFileContent.GetFileData(this);
        }

    }
}

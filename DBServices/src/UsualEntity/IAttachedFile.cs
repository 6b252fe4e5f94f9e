/*
 * Defines the shared base for an entity whose file bytes live in a separate content record, linked
 * through IdFile. Subclasses supply the concrete content objects through the
 * createAttachedFileContent factories, either from raw bytes or from an existing id. Adding in a
 * transaction stores the content first and then the attachment, and records both contexts in the
 * caller's list. Saving writes any loaded FileData into the linked content, and the delete check
 * covers both records in one context.
 */
using System.Collections.Generic;
using DBServices.EDM;
using BaseLib;

namespace DBServices.UsualEntity
{
    public abstract class IAttachedFile : C_Entity, IFile
    {
        #region Properties
        public abstract string FileName { get; set; }

        public abstract string Description { get; set; }

        public abstract int? FileSize { get; set; }

        public abstract string FileExtension { get; set; }

        public abstract int IdFile { get; set; }

        public abstract byte[] FileData { get; set; }

        public abstract string FileFullName { get; }

        public abstract bool IsFileDataUploaded { get; }

        public abstract bool IsFileDateLoaded { get; }

        #endregion Properties

        #region Methods

        public abstract void LoadFileData();

        /// <summary>
        /// Builds a new content object from bytes; AddInTransact uses it to create the content
        /// record.
        /// </summary>
        protected internal abstract IFileContent createAttachedFileContent(byte[] data);

        /// <summary>
        /// Builds a content object for an existing record by id; Save and CheckForDelete use it.
        /// </summary>
        protected internal abstract IFileContent createAttachedFileContent(int id);

        protected internal abstract IAttachedFile createAttachedFile();

        public abstract IAttachedFile ReloadFile();

        #endregion Methods

        #region Constructors
        protected IAttachedFile(string EntitySetName)
            : base(EntitySetName)
        {
        }

        protected IAttachedFile(string EntitySetName, int id)
            : base(EntitySetName, id)
        {
        }

        protected internal IAttachedFile(string EntitySetName, System.Data.Objects.DataClasses.EntityObject entity)
            : base(EntitySetName, entity)
        {
        }
        #endregion Constructors

        #region override methods
        /// <summary>
        /// The content must be added first so that its Id exists to be copied into IdFile before
        /// this entity is added.
        /// </summary>
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            IFileContent context = createAttachedFileContent(this.FileData);
            context.AttachEntityToNewContext();
            context.Add();
            listUsedContext.Add(new UsedContext(context._context, true));
            this.IdFile = context.Id;
            this.Add();
            listUsedContext.Add(new UsedContext(this._context, true));
        }

        internal override void CheckForDelete(C_Context context = null)
        {
            // Without a context given, the attachment and its content are both checked in this
            // entity's current context, or in a new one when it has none.
            if (context == null) context = this._currentContext;
            if (context == null) context = C_Entity.CreateCurrentContext();
            base.CheckForDelete(context);
            var fileContent = this.createAttachedFileContent(IdFile);
            fileContent.CheckForDelete(context);
        }

        public override bool Save()
        {
            // When FileData is null, only the attachment's own fields are saved and its content
            // record is left as it is.
            if (this.FileData != null)
            {
                var fileContent = createAttachedFileContent(this.IdFile);
                // The content joins this entity's current context before base.Save runs.
                fileContent.AttachEntityToNewContext(this._currentContext);
                fileContent.Data = this.FileData;
            }
            return base.Save();
        }
        #endregion override methods
        public IAttachedFile CreateCopyFromThis()
        {
            // The subclass factory gives the concrete type, and IFileManager then copies the
            // fields into it.
            IAttachedFile newInstance = createAttachedFile();
            IFileManager.CopyFrom(this, newInstance);
            return newInstance;
        }

        public void CopyFrom<TFile>(TFile file)
            where TFile : IAttachedFile
        {
            // Copies from the given file into this instance, the reverse of CreateCopyFromThis.
            IFileManager.CopyFrom<IAttachedFile>(file, this);
        }
    }
}

/*
 * Wraps the link between stored files and documents as a changeable entity, using
 * dms_Document_File as the link row type of the generic owner-file base. The overrides give the
 * base the link rows in two ways: as a queryable set from a context, or as the collection on one
 * file-info entity. They also give it a factory for blank instances. A static helper loads every
 * file linked to one document through a short-lived context and wraps each file-info entity.
 */
using BaseLib;
using DBServices.DMS.FileInfo;
using DBServices.EDM;
using System.Collections.Generic;
using System.Linq;

namespace DBServices.DMS
{
    public class DMS_DocumentFileInfo : DMS_OwnerFileInfo<dms_Document_File>
    {
        #region DB

        /// <summary>
        /// Name of the entity set that holds the document–file link rows; RefEntityName below is
        /// the name of a single row entity.
        /// </summary>
        internal static string RefEntitySetName
        {
            get { return "dms_Document_Files"; }
        }

        internal static string RefEntityName
        {
            get { return "dms_Document_File"; }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns null when no file is loaded or the file's entity has no linked document;
        /// otherwise returns the IDOuter of that document.
        /// </summary>
        public override int? IDOuterOwner
        {
            get 
            {
                if (refFile == null ||
                    refFile._entity.dms_Document == null ||
                    refFile._entity.dms_Document == null)
                    return null;
                else
                    return refFile._entity.dms_Document.IDOuter; 
            }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.dms_DocumentFileInfo; }
        }

        public override ChangingEntitySpecificity Specificity
        {
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship, ChangingEntitySpecificity.ExportImportType.TwoWay, true); }
        }

        #endregion

        #region Constructors

        public DMS_DocumentFileInfo()
            : base()
        {
        }

        public DMS_DocumentFileInfo(int id)
            : base(id)
        {

        }

        internal DMS_DocumentFileInfo(dms_FileInfo entity)
            : base(entity)
        { }

        internal DMS_DocumentFileInfo(dms_FileInfo entity, MainContext context)
            : base(entity, context)
        { }

        #endregion

        #region Override

        /// <summary>
        /// Returns a new empty instance of this same class, so base code that makes blank copies
        /// keeps the document-file type.
        /// </summary>
        internal override ChangingEntity<dms_FileInfo> GetNewChangingIC_EntityObject()
        {
            return new DMS_DocumentFileInfo();
        }

        protected internal override IQueryable<dms_Document_File> getCollection(EDM.MainContext context)
        {
            return context.dms_Document_Files;
        }


        /// <summary>
        /// Unlike the overload above, reads the link rows already attached to one file-info entity
        /// instead of querying the whole set.
        /// </summary>
        protected internal override ICollection<dms_Document_File> getCollection(dms_FileInfo entityFileInfo)
        {
            return entityFileInfo.dms_Document_Files;
        }

        #endregion

        /// <summary>
        /// Метод возвращает все объекты DMS_DocumentFileInfo, связанные с указанным документом
        /// </summary>
        /// <param name="idDocument">Id документа, по которому осуществляется фильтрация.</param>
        /// <returns>Result</returns>
        public static List<DMS_DocumentFileInfo> GetFilesForDocument(int idDocument)
        {
            var result = new List<DMS_DocumentFileInfo>();

            using (var db = MainContext.CreateCurrentContext())
            {
                // Fetches the change-info record in the same query as each file while the context
                // is still open; the wrappers outlive the context that is disposed after the loop.
                var files = (db.dms_Document_Files.Where(f => f.IdDocument == idDocument)
                                    .Select(f => new { file = f.dms_FileInfo, ch = f.dms_FileInfo.C_ChangeInfo })).ToList();

                foreach (var i in files)
                    result.Add(new DMS_DocumentFileInfo(i.file));
            }

            return result;
        }
    }
}

/*
 * Links file records (pms_FileInfo) to person documents through prs_PersonDocument_File rows. It
 * supplies the document-specific overrides of PMS_OwnerFileInfo: the link row collections, the
 * owning document's IDOuter, the change-tracking settings and an instance factory.
 * GetFilesForDocument reads all files of one document and returns them wrapped.
 */
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.PMS.FileInfo;
using System.Transactions;
using System.Linq.Expressions;

namespace DBServices.PERSONAL
{
    /// <summary>
    /// Данные класса хранятся в OwnerDB
    /// </summary>
    public class PRS_PersonDocument_File : PMS_OwnerFileInfo<prs_PersonDocument_File>
    {
        #region Свойства для работы с Entity Framework
        internal static string RefEntitySetName
        {
            get
            {
                return "prs_PersonDocument_Files";
            }
        }
        internal static string RefEntityName
        {
            get
            {
                return "prs_PersonDocument_File";
            }
        }
        #endregion
        #region Переопределение абстрактных свойств
        /// <summary>
        /// Reaches the document through refFile and returns its IDOuter. The result is null if
        /// refFile is null or the link row has no document.
        /// </summary>
        public override int? IDOuterOwner
        {
            get
            {
                int? result;
                if (refFile == null || refFile._entity.prs_PersonDocument == null)
                    result = null;
                else
                    result = refFile._entity.prs_PersonDocument.IDOuter;
                return result;
            }
        }
        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                // Creates a fresh instance each time: manager Company, export/import type None and
                // the last flag true. The contract file type passes false here.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.None, true);
            }
        }
        public override EntityTypeVariant EntityType
        {
            get
            {
                return EntityTypeVariant.prs_PersonDocument_File;
            }
        }
        #endregion
        #region Загрузка и сохранение
        public PRS_PersonDocument_File()
            : base()
        {
        }

        public PRS_PersonDocument_File(int id)
            : base(id)
        {
        }

        internal PRS_PersonDocument_File(pms_FileInfo entity)
            : base(entity)
        {
        }

        internal PRS_PersonDocument_File(pms_FileInfo entity, MainContext context)
            : base(entity, context)
        {
        }
        #endregion
        /// <summary>
        /// Creates an empty object of this concrete subclass.
        /// </summary>
        internal override ChangingEntity<pms_FileInfo> GetNewChangingIC_EntityObject()
        {
            return new PRS_PersonDocument_File();
        }
        /// <summary>
        /// All document link rows in the given context.
        /// </summary>
        protected internal override IQueryable<prs_PersonDocument_File> getCollection(MainContext context)
        {
            return context.prs_PersonDocument_Files;
        }
        /// <summary>
        /// Only the document link rows that belong to the given file record.
        /// </summary>
        protected internal override ICollection<prs_PersonDocument_File> getCollection(pms_FileInfo entityFileInfo)
        {
            return entityFileInfo.prs_PersonDocument_Files;
        }
        #region Внешние методы
        /// <summary>
        /// Filters link rows by IdPersonDocument, selects their pms_FileInfo and calls ToList
        /// inside the using block, so the data is in memory before the context is disposed. Each
        /// record is wrapped without a context. A document with no files gives an empty list.
        /// </summary>
        public static List<PRS_PersonDocument_File> GetFilesForDocument(int idDocument)
        {
            List<PRS_PersonDocument_File> result = new List<PRS_PersonDocument_File>();
            List<pms_FileInfo> listFileInfo;
            using (MainContext _context = MainContext.CreateCurrentContext())
            {
                listFileInfo = (from ff in _context.prs_PersonDocument_Files
                                      where ff.IdPersonDocument == idDocument
                                      select ff.pms_FileInfo).ToList();
                foreach (pms_FileInfo fileInfoCurrent in listFileInfo)
                    result.Add(new PRS_PersonDocument_File(fileInfoCurrent));
            }
            return result;
        }
        #endregion
    }
}

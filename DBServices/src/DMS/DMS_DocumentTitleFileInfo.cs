/*
 * Wraps a file record that is linked to a document title through a dms_DocumentTitle_File row,
 * plugging it into the generic owner-file base. The subclass supplies the link set to query, the
 * link collection on a file entity, its entity type tag and its change-tracking specificity. The
 * static lookup opens its own context, follows the link rows for one title to their file entities
 * and wraps each one.
 */
using DBServices.DMS.FileInfo;
using DBServices.DMS.RMDocument.Defect;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace DBServices.DMS
{
    public class DMS_DocumentTitleFileInfo : DMS_OwnerFileInfo<dms_DocumentTitle_File>
    {
        internal static string RefEntitySetName { get { return "dms_DocumentTitle_Files"; } }
        internal static string RefEntityName { get { return "dms_DocumentTitle_File"; } }
        public override int? IDOuterOwner
        {
            get
            {
                // The null-conditional chain yields null when no link row is loaded or the link
                // has no title; otherwise it yields that title's IDOuter.
                return refFile?._entity.dms_DocumentTitle?.IDOuter;
            }
        }
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.dms_DocumentTitleFileInfo; } }
        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                // A new specificity is built on every read: company-managed, one-way
                // export/import, with the final flag false.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false);
            }
        }
        public DMS_DocumentTitleFileInfo() : base()
        {
        }
        public DMS_DocumentTitleFileInfo(int id) : base(id)
        {
        }
        internal DMS_DocumentTitleFileInfo(dms_FileInfo entity) : base(entity)
        {
        }
        internal DMS_DocumentTitleFileInfo(dms_FileInfo entity, MainContext context) : base(entity, context)
        {
        }
        /// <summary>
        /// Hands the base a blank instance of this concrete subclass rather than of the generic
        /// base type.
        /// </summary>
        internal override ChangingEntity<dms_FileInfo> GetNewChangingIC_EntityObject()
        {
            return new DMS_DocumentTitleFileInfo();
        }
        protected internal override IQueryable<dms_DocumentTitle_File> getCollection(MainContext context)
        {
            return context.dms_DocumentTitle_Files;
        }
        protected internal override ICollection<dms_DocumentTitle_File> getCollection(dms_FileInfo entityFileInfo)
        {
            return entityFileInfo.dms_DocumentTitle_Files;
        }
        public static List<DMS_DocumentTitleFileInfo> GetFilesForDocumentTitle(int idDocumentTitle)
        {
            var files = new List<DMS_DocumentTitleFileInfo>();
            List<dms_FileInfo> dbItems;
            using (var dbContext = MainContext.CreateCurrentContext())
            {
                // The projection to dms_FileInfo runs inside the query, and ToList materialises it
                // before the context is disposed. Each file is also wrapped inside the using
                // block. An id with no link rows gives an empty list, not null.
                dbItems = dbContext.dms_DocumentTitle_Files.Where(f => f.IdDocumentTitle == idDocumentTitle).Select(f => f.dms_FileInfo).ToList();
                foreach (var item in dbItems)
                    files.Add(new DMS_DocumentTitleFileInfo(item));
            }
            return files;
        }
    }
}

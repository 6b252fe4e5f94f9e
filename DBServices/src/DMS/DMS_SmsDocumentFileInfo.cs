/*
 * Wraps a file record attached to an SMS document through a dms_smsDocument_File link row, and
 * fits it into the generic owner-file base. The subclass supplies that link set and the matching
 * collection on a file entity, along with its type tag and specificity. GetFilesForDocument opens
 * a short-lived context, selects the file entities linked to one SMS document and wraps each one.
 */
using DBServices.DMS.FileInfo;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace DBServices.DMS
{
    public class DMS_SmsDocumentFileInfo : DMS_OwnerFileInfo<dms_smsDocument_File>
    {
        internal static string RefEntitySetName { get { return "dms_smsDocument_Files"; } }
        internal static string RefEntityName { get { return "dms_smsDocument_File"; } }
        public override int? IDOuterOwner
        {
            get
            {
                // Returns null if the link row or its SMS document is missing; otherwise returns
                // that document's IDOuter.
                return refFile?._entity.dms_smsDocument?.IDOuter;
            }
        }
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.dms_smsDocumentFileInfo; } }
        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                // Same settings as the document-title file variant: company-managed, one-way,
                // final flag false.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false);
            }
        }
        public DMS_SmsDocumentFileInfo() : base()
        {
        }
        public DMS_SmsDocumentFileInfo(int id) : base(id)
        {
        }
        internal DMS_SmsDocumentFileInfo(dms_FileInfo entity) : base(entity)
        {
        }
        internal DMS_SmsDocumentFileInfo(dms_FileInfo entity, MainContext context) : base(entity, context)
        {
        }
        internal override ChangingEntity<dms_FileInfo> GetNewChangingIC_EntityObject()
        {
            // Lets the base create fresh objects that keep this concrete type.
            return new DMS_SmsDocumentFileInfo();
        }
        protected internal override IQueryable<dms_smsDocument_File> getCollection(MainContext context)
        {
            return context.dms_smsDocument_Files;
        }
        protected internal override ICollection<dms_smsDocument_File> getCollection(dms_FileInfo entityFileInfo)
        {
            return entityFileInfo.dms_smsDocument_Files;
        }
        public static List<DMS_SmsDocumentFileInfo> GetFilesForDocument(int idSmsDocument)
        {
            var files = new List<DMS_SmsDocumentFileInfo>();
            List<dms_FileInfo> dbItems;
            using (var dbContext = MainContext.CreateCurrentContext())
            {
                // Rows are filtered by IdSmsDocument and projected to their file entities. The
                // list is materialised, and every wrapper is built before the context is disposed.
                // If the document has no files, the result is empty.
                dbItems = dbContext.dms_smsDocument_Files.Where(f => f.IdSmsDocument == idSmsDocument).Select(f => f.dms_FileInfo).ToList();
                foreach (var item in dbItems)
                    files.Add(new DMS_SmsDocumentFileInfo(item));
            }
            return files;
        }
    }
}

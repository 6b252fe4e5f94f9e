/*
 * Specializes the owner-file-info base for requisitions: the link entity is pms_Requisition_File,
 * so the owner is a requisition. Exports go both ways, both sides manage the records, and changes
 * are logged. The requisition's IDOuter is exposed through the loaded link, and the static helper
 * lists every file attached to one requisition.
 */
using DBServices.EDM;
using DBServices.PMS.FileInfo;
using System.Collections.Generic;
using System.Linq;

namespace DBServices.PMS.Requisition
{
    public class PMS_RequisitionFileInfo : PMS_OwnerFileInfo<pms_Requisition_File>
    {
        internal static string RefEntitySetName { get { return "pms_Requisition_Files"; } }
        internal static string RefEntityName { get { return "pms_Requisition_File"; } }

        public override int? IDOuterOwner
        {
            // Reading refFile may trigger the lazy lookup of the link; the result is null when
            // there is no link or the link has no loaded requisition, otherwise it is that
            // requisition's IDOuter.
            get { return (refFile == null || refFile._entity.pms_Requisition == null) ? (int?)null : refFile._entity.pms_Requisition.IDOuter; }
        }

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.RequisitionFileInfo; } }
        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(
                    manager: ChangingEntitySpecificity.Manager.Both,
                    exportImport: ChangingEntitySpecificity.ExportImportType.TwoWay,
                    needDoLog: true);
            }
        }

        public PMS_RequisitionFileInfo()
        {

        }

        public PMS_RequisitionFileInfo(int id)
            : base(id)
        {

        }

        internal PMS_RequisitionFileInfo(pms_FileInfo entity)
            : base(entity)
        {

        }

        internal PMS_RequisitionFileInfo(pms_FileInfo entity, MainContext context)
            : base(entity, context)
        {

        }

        internal override ChangingEntity<pms_FileInfo> GetNewChangingIC_EntityObject()
        {
            return new PMS_RequisitionFileInfo();
        }

        protected internal override IQueryable<pms_Requisition_File> getCollection(MainContext context)
        {
            // This set is what the base class's CheckForDelete searches when the navigation
            // collection yields no link.
            return context.pms_Requisition_Files;
        }

        protected internal override ICollection<pms_Requisition_File> getCollection(pms_FileInfo entityFileInfo)
        {
            // This navigation collection is what the base class's refFile reads to find the link
            // lazily.
            return entityFileInfo.pms_Requisition_Files;
        }

        public static List<PMS_RequisitionFileInfo> GetFilesForRequisition(int idRequisition)
        {
            List<PMS_RequisitionFileInfo> files = new List<PMS_RequisitionFileInfo>();
            List<pms_FileInfo> entities = new List<pms_FileInfo>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Each link row is projected to its file info and materialized with ToList inside
                // the context, giving one wrapper per link row of the requisition.
                entities = context.pms_Requisition_Files.Where(f => f.IdRequisition == idRequisition)
                                                 .Select(f => f.pms_FileInfo)
                                                 .ToList();
                foreach (pms_FileInfo entity in entities)
                    files.Add(new PMS_RequisitionFileInfo(entity));
            }
            return files;
        }
    }
}

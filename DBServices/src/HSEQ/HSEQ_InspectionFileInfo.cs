/*
 * Represents a file attached to an HSEQ inspection. It reuses the PMS owner-file-info base, with
 * hseq_Inspection_File as the link entity. It supplies the link collections from a context and
 * from a file-info entity, the owner's outer id read through the loaded link, and a factory for
 * new instances. Unlike the company-only HSEQ entities, it is managed by both sides and exported
 * two ways. A static query lists the files linked to one inspection.
 */
using System.Collections.Generic;
using System.Linq;

using DBServices.EDM;
using DBServices.PMS.FileInfo;
using DBServices.UsualEntity;

namespace DBServices.HSEQ
{
    public class HSEQ_InspectionFileInfo : PMS_OwnerFileInfo<hseq_Inspection_File>
    {
        #region CLASS SPESIFIC
        internal static string RefEntitySetName { get { return "hseq_Inspection_Files"; } }
        internal static string RefEntityName { get { return "hseq_Inspection_File"; } }

        /// <summary>
        /// Null when no link is loaded or the link's inspection is not loaded; otherwise it is that
        /// inspection's IDOuter.
        /// </summary>
        public override int? IDOuterOwner { get { return refFile == null || refFile._entity.hseq_Inspection == null ? (int?)null : refFile._entity.hseq_Inspection.IDOuter; } }
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.hseq_InspectionFileInfo; } }
        #endregion

        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Both,
                                                     ChangingEntitySpecificity.ExportImportType.TwoWay,
                                                     true);
            }
        }

        #region CONSTRUCTORS
        public HSEQ_InspectionFileInfo() : base() { }
        public HSEQ_InspectionFileInfo(int id) : base(id) { }
        internal HSEQ_InspectionFileInfo(pms_FileInfo entity) : base(entity) { }
        internal HSEQ_InspectionFileInfo(pms_FileInfo entity, MainContext context) : base(entity, context) { }
        #endregion //CONSTRUCTORS

        #region ABSTRACT IMPLEMENTS
        internal override ChangingEntity<pms_FileInfo> GetNewChangingIC_EntityObject()
        {
            return new HSEQ_InspectionFileInfo();
        }

        /// <summary>
        /// Queryable over every link row in the given context.
        /// </summary>
        protected internal override IQueryable<hseq_Inspection_File> getCollection(MainContext context)
        {
            return context.hseq_Inspection_Files;
        }

        /// <summary>
        /// Only the links already attached to the given file-info entity.
        /// </summary>
        protected internal override ICollection<hseq_Inspection_File> getCollection(pms_FileInfo entityFileInfo)
        {
            return entityFileInfo.hseq_Inspection_Files;
        }
        #endregion //ABSTRACT IMPLEMENTS

        /// <summary>
        /// When useForEdit is true the context stays open and backs the returned objects; otherwise
        /// it is disposed before returning.
        /// </summary>
        public static List<HSEQ_InspectionFileInfo> GetFilesForInspection(int idInspection, bool useForEdit)
        {
            List<HSEQ_InspectionFileInfo> retval = new List<HSEQ_InspectionFileInfo>();
            MainContext context = MainContext.CreateCurrentContext();
            {
                // Projects each link row to its file-info entity, so only files linked to this
                // inspection id are returned.
                List<pms_FileInfo> entityList = context.hseq_Inspection_Files.Where(f => f.IdInspection == idInspection)
                                                                             .Select(f => f.pms_FileInfo)
                                                                             .ToList();
                foreach (pms_FileInfo item in entityList)
                    retval.Add(useForEdit ? new HSEQ_InspectionFileInfo(item, context) : new HSEQ_InspectionFileInfo(item));
                if (!useForEdit)
                    context.Dispose();
            }
            return retval;
        }
    }
}

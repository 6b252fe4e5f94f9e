/*
 * Entity describing one stored file: its name, extension, description and optional size, with the
 * content reached through IdFile and pms_File. The same record can be attached to many owners,
 * since each link class such as hseq_Inspection_File or pms_JobOrderItem_File points here by
 * IdFileInfo and each appears in one of the back-reference collections. The constructor fills all
 * twelve of those collections with empty sets so navigation works on a new instance before
 * loading.
 */
using System;
using System.Collections.Generic;

namespace DBServices.EDM
{
    public class pms_FileInfo   : IC_FileInfoWithChangeInfoAndIDOuter
    {
        public pms_FileInfo()
        {
            this.pms_Requisition_Files = new HashSet<pms_Requisition_File>();
            this.pms_JobOrderItem_Files = new HashSet<pms_JobOrderItem_File>();
            this.pms_SpareOrderItem_Files = new HashSet<pms_SpareOrderItem_File>();
            this.pms_CompanySetting_LogoFiles = new HashSet<pms_CompanySetting_LogoFile>();
            this.pms_FileDataExportInfos = new HashSet<pms_FileDataExportInfo>();
            this.hseq_Inspection_Files = new HashSet<hseq_Inspection_File>();
            this.hseq_Observation_Files = new HashSet<hseq_Observation_File>();
            this.mrv_FuelOperation_Files = new HashSet<mrv_FuelOperation_File>();
            this.prs_PersonCard_Files = new HashSet<prs_PersonCard_File>();
            this.prs_PersonCardPhotos = new HashSet<prs_PersonCardPhoto>();
            this.prs_PersonContract_Files = new HashSet<prs_PersonContract_File>();
            this.prs_PersonDocument_Files = new HashSet<prs_PersonDocument_File>();
        }
    
        public int Id { get; set; }
        public string FileName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nullable, so a file record can exist without a known size; callers must handle null
        /// before doing arithmetic on it.
        /// </summary>
        public Nullable<int> FileSize { get; set; }
        public int IdFile { get; set; }
        public int IdChangeInfo { get; set; }
        public string FileExtension { get; set; }
        /// <summary>
        /// Second change-info key, separate from IdChangeInfo; both are required ints, each matched
        /// by its own C_ChangeInfo navigation below.
        /// </summary>
        public int IdChangeInfoFileData { get; set; }
        /// <summary>
        /// Optional, as on the other entities in this namespace.
        /// </summary>
        public Nullable<int> IDOuter { get; set; }
    
        public virtual C_ChangeInfo C_ChangeInfo { get; set; }
        /// <summary>
        /// Navigation for IdChangeInfoFileData, so the two change-info links can point at different
        /// rows.
        /// </summary>
        public virtual C_ChangeInfo C_ChangeInfoFileData { get; set; }
        public virtual pms_File pms_File { get; set; }
        public virtual ICollection<pms_Requisition_File> pms_Requisition_Files { get; set; }
        public virtual ICollection<pms_JobOrderItem_File> pms_JobOrderItem_Files { get; set; }
        public virtual ICollection<pms_SpareOrderItem_File> pms_SpareOrderItem_Files { get; set; }
        public virtual ICollection<pms_CompanySetting_LogoFile> pms_CompanySetting_LogoFiles { get; set; }
        public virtual ICollection<pms_FileDataExportInfo> pms_FileDataExportInfos { get; set; }
        public virtual ICollection<hseq_Inspection_File> hseq_Inspection_Files { get; set; }
        public virtual ICollection<hseq_Observation_File> hseq_Observation_Files { get; set; }
        public virtual ICollection<mrv_FuelOperation_File> mrv_FuelOperation_Files { get; set; }
        public virtual ICollection<prs_PersonCard_File> prs_PersonCard_Files { get; set; }
        public virtual ICollection<prs_PersonCardPhoto> prs_PersonCardPhotos { get; set; }
        public virtual ICollection<prs_PersonContract_File> prs_PersonContract_Files { get; set; }
        public virtual ICollection<prs_PersonDocument_File> prs_PersonDocument_Files { get; set; }
    }
}

/*
 * Joins one hseq_Inspection to one pms_FileInfo; IdOwner simply forwards to IdInspection, letting
 * generic file-link code set the owning inspection's key.
 */
namespace DBServices.EDM
{
    public class hseq_Inspection_File  : IC_RefFileInfo
    {
        public int IdOwner
        {
            get { return this.IdInspection; }
            set { this.IdInspection = value; }
        }

        public int Id { get; set; }
        public int IdFileInfo { get; set; }
        public int IdInspection { get; set; }
    
        public virtual hseq_Inspection hseq_Inspection { get; set; }
        public virtual pms_FileInfo pms_FileInfo { get; set; }
    }
}

/*
 * Joins one hseq_Observation to one pms_FileInfo; IdOwner is a pass-through to IdObservation, so
 * generic attachment code sets the owning observation's key.
 */
namespace DBServices.EDM
{
    public class hseq_Observation_File  : IC_RefFileInfo
    {
        public int IdOwner
        {
            get { return this.IdObservation; }
            set { this.IdObservation = value; }
        }

        public int Id { get; set; }
        public int IdFileInfo { get; set; }
        public int IdObservation { get; set; }
    
        public virtual hseq_Observation hseq_Observation { get; set; }
        public virtual pms_FileInfo pms_FileInfo { get; set; }
    }
}

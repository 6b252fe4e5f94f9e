/*
 * Joins one pms_JobOrderItem to one pms_FileInfo; IdOwner is just another name for IdJobOrderItem,
 * so owner-generic code sets that key.
 */
namespace DBServices.EDM
{
    public class pms_JobOrderItem_File   : IC_RefFileInfo
    {
        public int IdOwner
        {
            get { return this.IdJobOrderItem; }
            set { this.IdJobOrderItem = value; }
        }

        public int Id { get; set; }
        public int IdFileInfo { get; set; }
        public int IdJobOrderItem { get; set; }
    
        public virtual pms_FileInfo pms_FileInfo { get; set; }
        public virtual pms_JobOrderItem pms_JobOrderItem { get; set; }
    }
}

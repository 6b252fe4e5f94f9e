/*
 * Joins one pms_SpareOrderItem to one pms_FileInfo; reading or writing IdOwner reads or writes
 * IdSpareOrderItem, so shared file-link code can set the owner.
 */
namespace DBServices.EDM
{
    public class pms_SpareOrderItem_File  : IC_RefFileInfo
    {
        public int IdOwner
        {
            get { return this.IdSpareOrderItem; }
            set { this.IdSpareOrderItem = value; }
        }

        public int Id { get; set; }
        public int IdFileInfo { get; set; }
        public int IdSpareOrderItem { get; set; }
    
        public virtual pms_FileInfo pms_FileInfo { get; set; }
        public virtual pms_SpareOrderItem pms_SpareOrderItem { get; set; }
    }
}

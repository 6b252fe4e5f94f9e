/*
 * Joins one prs_PersonContract to one pms_FileInfo; IdOwner is a pass-through to IdPersonContract,
 * the key generic attachment code sets when adding a file.
 */
namespace DBServices.EDM
{
    public class prs_PersonContract_File  : IC_RefFileInfo
    {
        public int IdOwner
        {
            get { return this.IdPersonContract; }
            set { this.IdPersonContract = value; }
        }

        public int Id { get; set; }
        public int IdPersonContract { get; set; }
        public int IdFileInfo { get; set; }
    
        public virtual pms_FileInfo pms_FileInfo { get; set; }
        public virtual prs_PersonContract prs_PersonContract { get; set; }
    }
}

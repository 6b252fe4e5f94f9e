/*
 * Links one document title to one dms_FileInfo record; IdOwner is another name for
 * IdDocumentTitle, so owner-generic code reads and writes that key.
 */
namespace DBServices.EDM
{
    public class dms_DocumentTitle_File   : IC_RefFileInfo
    {
        public int IdOwner
        {
            get { return this.IdDocumentTitle; }
            set { this.IdDocumentTitle = value; }
        }

        public int Id { get; set; }
        public int IdFileInfo { get; set; }
        public int IdDocumentTitle { get; set; }
    
        public virtual dms_DocumentTitle dms_DocumentTitle { get; set; }
        public virtual dms_FileInfo dms_FileInfo { get; set; }
    }
}

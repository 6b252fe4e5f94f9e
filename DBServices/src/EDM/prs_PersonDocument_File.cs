/*
 * Entity linking a person document to a file record through two required keys and their
 * navigations. It implements IC_RefFileInfo, whose IdOwner is mapped onto IdPersonDocument.
 */
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DBServices.EDM
{    
    /// <summary>
    /// Файлы документации
    /// </summary>    
    public partial class prs_PersonDocument_File : IC_RefFileInfo
    {
        /// <summary>
        /// Has no backing field of its own. Reading or writing IdOwner goes straight to
        /// IdPersonDocument, so the two names always hold the same value for code that works
        /// through IC_RefFileInfo.
        /// </summary>
        public int IdOwner
        {
            get { return IdPersonDocument; }
            set { IdPersonDocument = value; }
        }

        
        public int Id { get; set; }

        /// <summary>
        /// Owner +++
        /// </summary>
        public int IdPersonDocument { get; set; }

        /// <summary>
        /// File +++
        /// </summary>
        public int IdFileInfo { get; set; }

        /// <summary>
        /// File +++
        /// </summary>
        public virtual pms_FileInfo pms_FileInfo { get; set; }
        /// <summary>
        /// Owner +++
        /// </summary>
        public virtual prs_PersonDocument prs_PersonDocument { get; set; }
    }
}

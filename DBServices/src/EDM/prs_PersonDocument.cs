/*
 * Entity for one document held by a person card, typed by the required IdDocumentType, with
 * attached files in a set the constructor starts empty. Issue and expiry dates are nullable, so a
 * document can be recorded without them.
 */
using System;
using System.Collections.Generic;

namespace DBServices.EDM
{
    public class prs_PersonDocument  : IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        public prs_PersonDocument()
        {
            this.prs_PersonDocument_Files = new HashSet<prs_PersonDocument_File>();
        }
    
        public int Id { get; set; }
        /// <summary>
        /// Required key; every document belongs to exactly one prs_PersonCard.
        /// </summary>
        public int IdPersonCard { get; set; }
        public int IdDocumentType { get; set; }
        public string SeriesNumber { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public string IssuePlace { get; set; }
        public Nullable<System.DateTime> ValidUntilDate { get; set; }
        public Nullable<int> IDOuter { get; set; }
        public int IdChangeInfo { get; set; }
    
        public virtual C_ChangeInfo C_ChangeInfo { get; set; }
        public virtual prs_DocumentType prs_DocumentType { get; set; }
        public virtual prs_PersonCard prs_PersonCard { get; set; }
        public virtual ICollection<prs_PersonDocument_File> prs_PersonDocument_Files { get; set; }
    }
}

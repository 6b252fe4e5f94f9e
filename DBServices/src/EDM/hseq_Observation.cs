/*
 * Entity for one observation that belongs to a single hseq_Inspection through the required
 * IdInspection key, with attached files held in a set that the constructor starts empty. Person
 * and rank references are optional, and a change-info row is required because IdChangeInfo is
 * non-nullable.
 */
using System;
using System.Collections.Generic;

namespace DBServices.EDM
{
    public class hseq_Observation  : IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        public hseq_Observation()
        {
            this.hseq_Observation_Files = new HashSet<hseq_Observation_File>();
        }
    
        public int Id { get; set; }
        public int Type { get; set; }
        public string Observation { get; set; }
        public string Reason { get; set; }
        public string CorrectAction { get; set; }
        public string WarningAction { get; set; }
        /// <summary>
        /// Optional key to C_Person; the PersonInCompany text field further down is a separate
        /// value that nothing here keeps in step with it.
        /// </summary>
        public Nullable<int> IdPersonInCompany { get; set; }
        public Nullable<int> IdRankInShip { get; set; }
        public Nullable<System.DateTime> PerformToDate { get; set; }
        public Nullable<int> Notification { get; set; }
        public bool IsRequiredCompanyAttention { get; set; }
        public bool IsAgreedInCompany { get; set; }
        public Nullable<System.DateTime> ClosedDate { get; set; }
        public string CommentByCompany { get; set; }
        public Nullable<int> IDOuter { get; set; }
        public int IdChangeInfo { get; set; }
        public int IdInspection { get; set; }
        public string PersonInCompany { get; set; }
    
        public virtual C_ChangeInfo C_ChangeInfo { get; set; }
        public virtual C_Person C_Person { get; set; }
        public virtual C_Rank C_Rank { get; set; }
        public virtual hseq_Inspection hseq_Inspection { get; set; }
        public virtual ICollection<hseq_Observation_File> hseq_Observation_Files { get; set; }
    }
}

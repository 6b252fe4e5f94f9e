/*
 * Entity for an inspection record with its attached files and observations; the constructor starts
 * both collections as empty sets so items can be added before anything is loaded. IdChangeInfo is
 * a plain int, so every inspection needs a C_ChangeInfo row, while IdShip and IdInspector may be
 * null.
 */
using System;
using System.Collections.Generic;

namespace DBServices.EDM
{
    public class hseq_Inspection  : IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        public hseq_Inspection()
        {
            this.hseq_Inspection_Files = new HashSet<hseq_Inspection_File>();
            this.hseq_Observations = new HashSet<hseq_Observation>();
        }
    
        public int Id { get; set; }
        public Nullable<int> IdShip { get; set; }
        public int State { get; set; }
        public bool IsCreatedByCompany { get; set; }
        public int IdInspectionName { get; set; }
        public Nullable<int> IdInspector { get; set; }
        /// <summary>
        /// Free text kept independently of IdInspector; nothing here ties the two values together.
        /// </summary>
        public string InspectorOther { get; set; }
        public System.DateTime Date { get; set; }
        public string Port { get; set; }
        public string CommentByCompany { get; set; }
        public string CommentByShip { get; set; }
        public Nullable<System.DateTime> PerformToDate { get; set; }
        public Nullable<int> Notification { get; set; }
        public Nullable<int> IDOuter { get; set; }
        public int IdChangeInfo { get; set; }
    
        public virtual C_ChangeInfo C_ChangeInfo { get; set; }
        public virtual hseq_InspectionName hseq_InspectionName { get; set; }
        public virtual hseq_Inspector hseq_Inspector { get; set; }
        public virtual ICollection<hseq_Inspection_File> hseq_Inspection_Files { get; set; }
        public virtual ICollection<hseq_Observation> hseq_Observations { get; set; }
    }
}

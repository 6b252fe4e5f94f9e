/*
 * Entity for a named checklist with its items and the prs_PersonContract records that refer to it,
 * both collections starting as empty sets from the constructor. IdShipType is optional, so a
 * checklist need not be tied to a C_ShipType.
 */
using System;
using System.Collections.Generic;

namespace DBServices.EDM
{
    public class prs_CheckList  : IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        public prs_CheckList()
        {
            this.prs_CheckListItems = new HashSet<prs_CheckListItem>();
            this.prs_PersonContract = new HashSet<prs_PersonContract>();
        }
    
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<int> IdShipType { get; set; }
        /// <summary>
        /// Plain flag on the row; nothing in this class filters on it.
        /// </summary>
        public bool IsNotUsed { get; set; }
        public Nullable<int> IDOuter { get; set; }
        public int IdChangeInfo { get; set; }
    
        public virtual C_ChangeInfo C_ChangeInfo { get; set; }
        public virtual C_ShipType C_ShipType { get; set; }
        public virtual ICollection<prs_CheckListItem> prs_CheckListItems { get; set; }
        public virtual ICollection<prs_PersonContract> prs_PersonContract { get; set; }
    }
}

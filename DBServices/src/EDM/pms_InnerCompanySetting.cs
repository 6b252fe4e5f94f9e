/*
 * Settings record holding one flag, UseLastExportDate, plus a required link to a C_ChangeInfo row.
 */
namespace DBServices.EDM
{
    public class pms_InnerCompanySetting  : IC_LogRecordWithChangeInfo
    {
        public int Id { get; set; }
        public int IdChangeInfo { get; set; }
        public bool UseLastExportDate { get; set; }
    
        public virtual C_ChangeInfo C_ChangeInfo { get; set; }
    }
}

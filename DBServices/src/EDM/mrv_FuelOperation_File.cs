/*
 * Joins one mrv_FuelOperation to one pms_FileInfo; IdOwner reads and writes IdFuelOperation
 * directly, giving file-link code a single owner key name.
 */
namespace DBServices.EDM
{
    public class mrv_FuelOperation_File  : IC_RefFileInfo
    {
        public int IdOwner
        {
            get { return this.IdFuelOperation; }
            set { this.IdFuelOperation = value; }
        }

        public int Id { get; set; }
        public int IdFileInfo { get; set; }
        public int IdFuelOperation { get; set; }
    
        public virtual mrv_FuelOperation mrv_FuelOperation { get; set; }
        public virtual pms_FileInfo pms_FileInfo { get; set; }
    }
}

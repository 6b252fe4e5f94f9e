/*
 * Two nullable int properties, templdb_Code and templdb_Version, either of which may hold null.
 */
namespace DBServices.EDM
{
    public interface IC_TemplDBSubordinate
    {
        int? templdb_Code { get; set; }
        int? templdb_Version { get; set; }
    }
}

/*
 * The same nullable code and version pair as IC_TemplDBSubordinate, plus GetContext.
 */
using DBServices.UsualEntity;

namespace DBServices
{
    public interface ITemplDBSubordinateByCode
    {
        int? templdb_Code { get; set; }
        int? templdb_Version { get; set; }
        EDM.MainContext GetContext();
    }
}

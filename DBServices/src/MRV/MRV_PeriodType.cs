/*
 * Three period kinds; Ballast is 0, so it is the default.
 */
namespace DBServices.MRV
{
    public enum MRV_PeriodType
    {
        Ballast,
        Port,
        AtSeaCargo
    }
}

/*
 * Two inspection kinds; External is 0, so it is the default.
 */
namespace DBServices.HSEQ
{
    public enum InspectionType
    {
        External,
        Internal
    }
}

/*
 * Three operation kinds; Bunkering is 0, so it is the default.
 */
namespace DBServices.MRV
{
    public enum MRVOperationType
    {
        Bunkering,
        Transfer,
        Remain
    }
}

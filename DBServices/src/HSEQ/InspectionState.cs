/*
 * Three inspection states; Edit is 0, so it is the default value.
 */
namespace DBServices.HSEQ
{
    public enum InspectionState
    {
        Edit,
        ReadyForExport,
        Closed,
    }
}

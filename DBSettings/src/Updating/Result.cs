/*
 * Defines three result values, named for all, not all, or none executed.
 */
namespace DBSettings.Updating
{
    public enum Result
    {
        AllExecute,
        NotAllExecute,
        NotExecute
    }
}

/*
 * Three check states; None is 0, so it is the default.
 */
namespace DBServices.Services
{
    public enum CheckedState
    {
        None,
        CheckForAdding,
        CheckForDeleting
    }
}

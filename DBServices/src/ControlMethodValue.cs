/*
 * ControlMethodValue declares four members with implicit values D = 0, A = 1, C = 2 and B = 3.
 */
namespace DBServices
{
    public enum ControlMethodValue
    {
        D,
        A,
        C,
        B
    }
}

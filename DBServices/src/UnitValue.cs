/*
 * Units of measure, numbered 1 to 9; no member has the value 0.
 */
namespace DBServices
{
    /// <summary>
    /// Единица измерения.
    /// </summary>
    public enum UnitValue
    {
        pcs = 1,
        units = 2,
        lts = 3,
        kg = 4,
        gr = 5,
        m = 6,
        t = 7,
        m2 = 8,
        m3 = 9
    }
}

/*
 * Windows versions that CurrentOS can report. Unknown, the first and default value, covers non-NT
 * platforms and unmatched version numbers.
 */
namespace BaseLib.OS
{
    /// <summary>
    /// Windows versions.
    /// </summary>
    public enum OSVersion
    {
        Unknown,
        WindowsXP,
        WindowsServer2003,
        WindowsServer2003R2,
        WindowsVista,
        WindowsServer2008,
        Windows7,
        WindowsServer2008R2,
        Windows8,
        WindowsServer2012,
        Windows81,
        WindowsServer2012R2,
        Windows10,
        WindowsServer2016
    }
}

/*
 * Holds a program version as three separate integer parts.
 */
namespace DBServices.Services.Migrations
{
    public class PackageVersion
    {
        public int ProgramVersion_1 { get; set; }
        public int ProgramVersion_2 { get; set; }
        public int ProgramVersion_3 { get; set; }
    }
}

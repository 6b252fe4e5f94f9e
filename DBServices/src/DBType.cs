/*
 * Lists the databases served here, plus an internal list of entity data model kinds.
 */
namespace DBServices
{
    public enum DBType
    {
        ShipManager = 0,
        CrewHours = 1,
        ExportImportInfo = 2,
        InspectEditor = 3
    }

    internal enum EDMType
    {
        MainEDM = 0,
        UsualEntity = 1,
        CrewHoursEDM = 2,
        ExportImportEDM = 3,
        InspectEditorEDM = 4,
        DynamicaEDM = 5
    }
}

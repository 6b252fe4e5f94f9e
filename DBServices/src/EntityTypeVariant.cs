/*
 * Lists entity kinds, each with a fixed integer code, grouped in numbered blocks with gaps between
 * them.
 */
namespace DBServices
{public enum EntityTypeVariant
{
    Object = 0,
    Job = 1,
    JobPeriod = 2,
    SpareLib = 3,
    Spare_Ship = 4,
    Counter = 5,
    Object_Counter = 6,
    /// <summary>
    /// Code 7 is skipped, so the highest code can't be found by counting members.
    /// </summary>
    Object_File = 8,
	Job_File = 9,
	Spare_File = 10,
    FileInfo_Ship = 11,
    Object_Spare = 12,
    Job_Spare = 13,

    MaterialCatalogue = 24,
    MaterialCatalogueSection = 25,
    JobPlan = 26,

    Directory = 30,
    Library = 31,

    TemplateEntity = 32,
    JournalRecord = 33,
    StoreLocation = 34,
    StoreSection = 35,
    StoreItem = 36,

    FileManagedByShip = 37,
    
    SpareRequisition = 50,
    SpareOrderItem = 51,
    RequisitionInnerInfo = 52,
    JobOrderItem = 53,

    ModeUsedInDay = 101,
    ConventionUsedRecord = 102,

    PersonTerm = 103,
    PersonGraph = 104,

    HoursJournalRecord = 105,

    /// <summary>
    /// The dms_ entries form their own block starting at 200.
    /// </summary>
    dms_Partition = 200,
    dms_DocumentTitle = 201,
    dms_Document = 202,
    dms_FileInfo = 203,
    dms_Document_File = 204,
}
}

/*
 * Tracks how many records an export has produced in fixed-size parts, and notices the end when a
 * part comes back short.
 */
namespace DBServices.EI.Export.Exporters
{
    internal class ExportPagenator
    {
        public int RecordsPartCount { get; private set; }
        public int RecordsAlreadyExportedCount { get; private set; }
        public bool IsEnd { get; private set; }

        public ExportPagenator(int recordsPartCount)
        {
            RecordsPartCount = recordsPartCount;
        }

        /// <summary>
        /// A part smaller than RecordsPartCount marks the end. With a part size of 100, registering
        /// 100 keeps IsEnd false, and then registering 40 sets it true with the total at 140.
        /// Registering 0 also ends the export, provided the part size is above zero.
        /// </summary>
        public void RegisterExportedRecords(int exportedRecordsCount)
        {
            var expectedRecordsAlreadyExportedCount = RecordsAlreadyExportedCount + exportedRecordsCount;
            IsEnd = expectedRecordsAlreadyExportedCount < (RecordsAlreadyExportedCount + RecordsPartCount);

            RecordsAlreadyExportedCount = expectedRecordsAlreadyExportedCount;
        }
    }
}

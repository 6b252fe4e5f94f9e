/*
 * Data carrier for a job history record, linking optionally to a previous postponed record and to
 * the record after it.
 */
namespace DBServices.Services.Migrations
{
    public class HistoryRecordWithMissedIDOuter
    {
        public int Id { get; set; }
        public int? IDOuter { get; set; }

        public int IdPackageLastImport { get; set; }
        public int? IdJobHistoryRecordPreviousPostponed { get; set; }

        public HistoryRecordWithMissedIDOuter JobHistoryRecordAfterPostponed { get; set; }
    }
}

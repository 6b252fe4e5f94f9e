using DBServices.EDM;

namespace DBServices.EDM
{
    /// <summary>
    /// Интерфейс для возможности характеристики "Особый случай для напоминания (3/2/1)".
    /// </summary>
    public interface IPMS_JobNotifyEntity
    {
        /// <summary>
        /// Особый случай для напоминания (3/2/1).
        /// </summary>
        decimal? Notification { get; set; }

        /// <summary>
        /// Дни особого случая напоминания.
        /// </summary>
        int? Notification_day { get; set; }

        /// <summary>
        /// Месяцы особого случая напоминания.
        /// </summary>
        int? Notification_month { get; set; }

        /// <summary>
        /// Года особого случая напоминания.
        /// </summary>
        int? Notification_year { get; set; }
    }
}

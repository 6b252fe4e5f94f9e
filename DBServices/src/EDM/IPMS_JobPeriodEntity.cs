using DBServices.EDM;

namespace DBServices.EDM
{
    /// <summary>
    /// Интерфейс для возможности характеристики "Периода выполнения работы".
    /// </summary>
    public interface IPMS_JobPeriodEntity
    {
        /// <summary>
        /// Период выполнения работы.
        /// </summary>
        decimal? Period { get; set; }

        /// <summary>
        /// Дни отрезка в длительности.
        /// </summary>
        int? Period_day { get; set; }

        /// <summary>
        /// Месяцы отрезка в длительности.
        /// </summary>
        int? Period_month { get; set; }

        /// <summary>
        /// Года отрезка в длительности.
        /// </summary>
        int? Period_year { get; set; }
    }
}

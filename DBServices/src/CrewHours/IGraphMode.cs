namespace DBServices.CrewHours
{
    /// <summary>
    /// Режим графика.
    /// </summary>
    public interface IGraphMode
    {
        /// <summary>
        /// Идентификатор записи.
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// Идентификатор режима.
        /// </summary>
        int IdMode { get; set; }

        /// <summary>
        /// Значение.
        /// </summary>
        string Value { get; set; }

        /// <summary>
        /// Режим.
        /// </summary>
        CH_Mode Mode { get; set; }

        /// <summary>
        /// Данные были изменены.
        /// </summary>
        bool WasPropertiesValuesChanged { get; }
    }
}

namespace DBServices
{
    /// <summary>
    /// Тип журнала.
    /// </summary>
    public enum JournalType
    {
        /// <summary>
        /// Экспорт.
        /// </summary>
        Export = 0,

        /// <summary>
        /// Импорт.
        /// </summary>
        Import = 1
    }
}

namespace DBServices
{
    /// <summary>
    /// Категория инспекции.
    /// </summary>
    public enum InspectionCategory
    {
        /// <summary>
        /// Компания.
        /// </summary>
        Company = 0,

        /// <summary>
        /// Флот (внутренняя).
        /// </summary>
        FlotInner = 1,

        /// <summary>
        /// Флот (внешняя).
        /// </summary>
        FlotOuter = 2,

        /// <summary>
        /// Нет.
        /// </summary>
        None = 3
    }
}

namespace DBServices
{
    /// <summary>
    /// Категория.
    /// </summary>
    public enum Category
    {
        /// <summary>
        /// Компания.
        /// </summary>
        Company = 0,

        /// <summary>
        /// Флот.
        /// </summary>
        Flot = 1,

        /// <summary>
        /// Все.
        /// </summary>
        All = 2
    }
}

namespace DBServices
{
    /// <summary>
    /// Вид элемента выбора.
    /// </summary>
    public enum TypeItem
    {
        /// <summary>
        /// Нет.
        /// </summary>
        None = -101,

        /// <summary>
        /// Все.
        /// </summary>
        All = -100,

        /// <summary>
        /// Конкретный.
        /// </summary>
        Specific = 1
    }
}

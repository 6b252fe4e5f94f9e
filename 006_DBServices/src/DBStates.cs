namespace DBServices
{
    /// <summary>
    /// Состояние базы данных.
    /// </summary>
    public enum DBStates
    {
        /// <summary>
        /// Нет состояния.
        /// </summary>
        None = 0,

        /// <summary>
        /// База данных не для этого модуля программы.
        /// </summary>
        DBNotForThisProgModule = 1,

        /// <summary>
        /// Версия программы устарела для базы данных.
        /// </summary>
        ProgVersionOldForDB = 2,

        /// <summary>
        /// Версия базы данных устарела для программы.
        /// </summary>
        DBVersionOldForProg = 3,

        /// <summary>
        /// Обновление базы данных не удалось.
        /// </summary>
        DBUpdateFailed = 4,

        /// <summary>
        /// Версия базы данных актуальна.
        /// </summary>
        DBVersionActual = 5
    }
}

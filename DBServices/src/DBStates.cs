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
        /// Состояние ещё не проверено (то же, что None).
        /// </summary>
        NotTested = 0,

        /// <summary>
        /// База данных не для этого модуля программы.
        /// </summary>
        DBNotForThisProgModule = 1,
        ModuleError = 1,
        NotForThisProgram = 1,

        /// <summary>
        /// Версия программы устарела для базы данных.
        /// </summary>
        ProgVersionOldForDB = 2,
        ProgramVersionNotActual = 2,
        OldProgramVersion = 2,

        /// <summary>
        /// Версия базы данных устарела для программы.
        /// </summary>
        DBVersionOldForProg = 3,
        DBVersionNotActual = 3,
        OldDBVersion = 3,

        /// <summary>
        /// Миграция базы данных до версии программы не выполнена (то же, что DBVersionOldForProg).
        /// </summary>
        MigrationWasNotDone = 3,

        /// <summary>
        /// Обновление базы данных не удалось.
        /// </summary>
        DBUpdateFailed = 4,

        /// <summary>
        /// Работа программы с базой данных запрещена состоянием обновлений (то же, что DBUpdateFailed).
        /// </summary>
        DBAccessDenied = 4,
        IncorrectDB = 4,

        /// <summary>
        /// Версия базы данных актуальна.
        /// </summary>
        DBVersionActual = 5,
        ActualDBVersion = 5,
        Ok = 5,

        /// <summary>
        /// База данных недоступна.
        /// </summary>
        DBNotAvailable = 6,

        /// <summary>
        /// База данных не переведена на миграции.
        /// </summary>
        DBIsNotMigrated = 7
    }
}

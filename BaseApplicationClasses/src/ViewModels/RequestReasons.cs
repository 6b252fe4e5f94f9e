using BaseApplicationClasses.Helpers;

namespace BaseApplicationClasses.ViewModels
{
    /// <summary>
    /// FirstTime is pinned to zero, so a default value means a first request; later members number
    /// on from it.
    /// </summary>
    public enum RequestReasons
    {
        // Первый запрос
        FirstTime = 0,
        // Изменилась подпись
        IncorrectSignature,
        // Изменилось хардварное окружение
        IncorrectHardWareValues,
        // Лицензия просрочена
        Overdue,
        // Новая лицензия сгенерирована ранее.
        GeneratedByUs,
        // Не указано.
        NoReason
    }
}

using System;
using System.Collections.ObjectModel;
using DBServices.UsualEntity;

namespace DBServices.NORREZA
{
    #region Перечисления

    /// <summary>
    /// Состояние экспорта.
    /// </summary>
    public enum InspExportState
    {
        /// <summary>
        /// Не возникало необходимости в экспорте.
        /// </summary>
        None,

        /// <summary>
        /// Готово к отсылке.
        /// </summary>
        ReadySend,

        /// <summary>
        /// Отправлено.
        /// </summary>
        Sended
    }

    /// <summary>
    /// Состояние (показатель, по которому рассчитывается светофор).
    /// </summary>
    public enum InspStatus
    {
        /// <summary>
        /// Нет состояния.
        /// </summary>
        None,

        /// <summary>
        /// Уведомление.
        /// </summary>
        Notification,

        /// <summary>
        /// Просрочена.
        /// </summary>
        Expired,

        /// <summary>
        /// Проведена удачно.
        /// </summary>
        MadeGood,

        /// <summary>
        /// Необходимо внимание.
        /// </summary>
        RequiredAttention
    }

    #endregion

    /// <summary>
    /// Проведенная инспекция.
    /// </summary>
    public interface NORREZA_IPlannedInspection
    {
        /// <summary>
        /// Идентификатор проведенной инспекции.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Идентификатор типа инспекции.
        /// </summary>
        int? IdInspName { get; set; }

        /// <summary>
        /// Идентификатор вида инспекции.
        /// </summary>
        int? IdInspection { get; set; }

        /// <summary>
        /// Текст типа инспекции.
        /// </summary>
        string TxtInspName { get; }

        /// <summary>
        /// Текст вида инспекции.
        /// </summary>
        string TxtInspection { get; }

        /// <summary>
        /// Полный тест типа и вида инспекции.
        /// </summary>
        string TxtInspType { get; }

        /// <summary>
        /// Идентификатор инспектора.
        /// </summary>
        int IdInspector { get; set; }
        
        /// <summary>
        /// Дата проведения.
        /// </summary>
        DateTime PlanDate { get; set; }

        /// <summary>
        /// Фактическая дата проведения.
        /// </summary>
        DateTime? FactDate { get; set; }

        /// <summary>
        /// Количество дней для уведомления.
        /// </summary>
        int NotifyDays { get; set; }

        /// <summary>
        /// Состояние (показатель, по которому рассчитывается светофор).
        /// </summary>
        InspStatus Status { get; }
        
        /// <summary>
        /// Идентификатор списка вопросов, по которому проводилась данная инспекция.
        /// </summary>
        int? IdQuestionnaire { get; set; }

        /// <summary>
        /// Есть ли справка.
        /// </summary>
        bool HasQuestionnaire { get; }

        /// <summary>
        /// Инспекция закрыта.
        /// </summary>
        bool IsClosed { get; }

        /// <summary>
        /// Примечание.
        /// </summary>
        string Notice { get; set; }

        /// <summary>
        /// Результат.
        /// </summary>
        int Result { get; set; }

        /// <summary>
        /// Порт.
        /// </summary>
        string Port { get; set; }

        /// <summary>
        /// Идентификатор судна.
        /// </summary>
        int? IdShip { get; set; }

        /// <summary>
        /// Выгрузить в базу судна.
        /// </summary>
        bool NeedExport { get; set; }

        /// <summary>
        /// Дата экспорта.
        /// </summary>
        DateTime? ExportDate { get; set; }

        /// <summary>
        /// Дата последнего импорта с судна.
        /// </summary>
        DateTime? ImportDate { get; set; }

        /// <summary>
        /// Комментарий компании.
        /// </summary>
        string CompanyComment { get; set; }

        /// <summary>
        /// Есть ли новые ответы по проведенной инспекции, которые небыли загружены с судна.
        /// </summary>
        bool HasLinkWithQuestionnaire { get; }

        /// <summary>
        /// Запись по экспорту для выгрузки с судна.
        /// </summary>
        string ExpotrState { get; }

        /// <summary>
        /// Количество пунктов проведенной инспекции.
        /// Кэшируемое значение. Для актуализации - RefreshProperties.
        /// </summary>
        int AnswerCount { get; }

        /// <summary>
        /// Количество пунктов проведенной инспекции, оформленых как наблюдения.
        /// Кэшируемое значение. Для актуализации - RefreshProperties.
        /// </summary>
        int AnswerObservationCount { get; }

        /// <summary>
        /// Тип и категория списка вопросов инспекции.
        /// </summary>
        NORREZA_Questionnaire Questionnaire { get; set; }

        /// <summary>
        /// Тип инспекции.
        /// </summary>
        NORREZA_InspectionName InspName { get; set; }

        /// <summary>
        /// Инспектор.
        /// </summary>
        NORREZA_Inspector Inspector { get; set; }

        /// <summary>
        /// Судно.
        /// </summary>
        Ship Ship { get; set; }

        /// <summary>
        /// Коллекция наблюдений.
        /// </summary>
        ObservableCollection<NORREZA_IObservation> Observations { get; set; }

        /// <summary>
        /// Коллекция ответов.
        /// </summary>
        ObservableCollection<NORREZA_IAnswer> Answers { get; set; }

        /// <summary>
        /// Данные были изменены.
        /// </summary>
        bool WasPropertiesValuesChanged { get; }

        /// <summary>
        /// Обновить данные.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Обновить только коллекцию наблюдений.
        /// </summary>
        void RefreshObservationList();

        /// <summary>
        /// Обновить только результат.
        /// </summary>
        void RefreshResult();

        /// <summary>
        /// Сохранить.
        /// </summary>
        /// <returns>Сохранен ли.</returns>
        bool Save();

        /// <summary>
        /// Сохранить идентификатор списка вопросов.
        /// </summary>
        /// <param name="idQuestionnaire">Идентификатор списка вопросов.</param>
        /// <param name="saveForInspNameAsDefault">Сохранить как умолчание для типа.</param>
        void SaveIdQuestionnaire(int idQuestionnaire, bool saveForInspNameAsDefault);

        /// <summary>
        /// Добавить.
        /// </summary>
        void Add();

        /// <summary>
        /// Удалить.
        /// </summary>
        void Delete();

        /// <summary>
        /// Закрыть.
        /// </summary>
        void Closed();

        /// <summary>
        /// Загрузить судно.
        /// </summary>
        void LoadShip();

        /// <summary>
        /// Сделать ссылку на справку.
        /// </summary>
        void LoadResultsWithQuestionnaire();

        /// <summary>
        /// Обновить значение кэшируемых свойств.
        /// </summary>
        void RefreshProperties();

        /// <summary>
        /// Добавить в список ответов.
        /// </summary>
        /// <param name="Obj">Добавляемый объект.</param>
        void AddToAnswerList(NORREZA_IAnswer Obj);

        /// <summary>
        /// Обновить в списке ответов.
        /// </summary>
        /// <param name="Obj">Обновляемый объект.</param>
        void RefreshToAnswerList(NORREZA_IAnswer Obj);

        /// <summary>
        /// Удалить из списка ответов.
        /// </summary>
        /// <param name="Obj">Удаляемый объект.</param>
        void DeleteFromAnswerList(NORREZA_IAnswer Obj);

        /// <summary>
        /// Пересчитать крайний срок устранения для всех наблюдений.
        /// </summary>
        /// <param name="period">Период.</param>
        void RecountObservClosedTillDate(int period);
    }
}

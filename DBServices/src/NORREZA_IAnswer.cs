using System.Data.Objects.DataClasses;

namespace DBServices
{
    #region Перечисления

    /// <summary>
    /// Варианты ответов.
    /// </summary>
    public enum AnswerChoice
    {
        /// <summary>
        /// Нет.
        /// </summary>
        None = 0,

        /// <summary>
        /// Yes.
        /// </summary>
        Yes,

        /// <summary>
        /// No.
        /// </summary>
        No,

        /// <summary>
        /// N/S.
        /// </summary>
        NS,

        /// <summary>
        /// N/A.
        /// </summary>
        NA
    }

    #endregion
}

namespace DBServices.NORREZA
{
    /// <summary>
    /// Ответ на вопрос из списка вопросов.
    /// </summary>
    public interface NORREZA_IAnswer
    {
        /// <summary>
        /// Объект.
        /// </summary>
        EntityObject Entity { get; }

        /// <summary>
        /// Идентификатор ответа.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Идентификатор проведенной инспекции.
        /// </summary>
        int IdInsp { get; set; }

        /// <summary>
        /// Ответ в текстовой форме.
        /// </summary>
        string Answer { get; }

        /// <summary>
        /// Текст ответа (важно для ответа Text).
        /// </summary>
        string AnswerText { get; set; }

        /// <summary>
        /// Ответ (важно для ответов типа Choice).
        /// </summary>
        AnswerChoice AnswerChoice { get; set; }

        /// <summary>
        /// Идентификатор вопроса.
        /// </summary>
        int IdQuestion { get; set; }

        /// <summary>
        /// Комментарий.
        /// </summary>
        string Comment { get; set; }

        /// <summary>
        /// Наблюдение.
        /// </summary>
        string Observation { get; set; }

        /// <summary>
        /// Активно ли поле Observation для редактирования.
        /// </summary>
        bool IsObservationEnabled { get; }

        /// <summary>
        /// Является наблюдением.
        /// </summary>
        bool IsObservation { get; }

        /// <summary>
        /// Вопрос.
        /// </summary>
        NORREZA_Question Question { get; set; }

        /// <summary>
        /// Данные были изменены.
        /// </summary>
        bool WasPropertiesValuesChanged { get; }

        /// <summary>
        /// Обновить данные.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Добавить.
        /// </summary>
        void Add();

        /// <summary>
        /// Сохранить.
        /// </summary>
        /// <returns>Сохранен ли.</returns>
        bool Save();

        /// <summary>
        /// Удалить.
        /// </summary>
        void Delete();

        /// <summary>
        /// Обнулить состояние всех свойств связанных с наблюдениями.
        /// </summary>
        void ClearObservationProperties();
    }
}

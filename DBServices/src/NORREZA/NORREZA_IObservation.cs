using System;
using System.Data.Objects.DataClasses;

namespace DBServices.NORREZA
{
    #region Перечисления

    /// <summary>
    /// Вариант ответственности.
    /// </summary>
    public enum PICVariant
    {
        /// <summary>
        /// Нет.
        /// </summary>
        None,

        /// <summary>
        /// Компания.
        /// </summary>
        Company,

        /// <summary>
        /// Экипаж.
        /// </summary>
        Crew,

        /// <summary>
        /// Не указано (в БД хранится как null).
        /// </summary>
        NA
    }

    #endregion

    /// <summary>
    /// Наблюдение (до 01.07.2011 - несоответствие).
    /// </summary>
    public interface NORREZA_IObservation
    {
        /// <summary>
        /// Идентификатор наблюдения.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Номер наблюдения.
        /// </summary>
        int Num { get; set; }

        /// <summary>
        /// Идентификатор пунктов инспекции для создания наблюдения.
        /// </summary>
        int? IdQuestion { get; set; }

        /// <summary>
        /// Идентификатор проведенной инспекции.
        /// </summary>
        int IdInsp { get; set; }

        /// <summary>
        /// ID наблюдения.
        /// </summary>
        string ID { get; }

        /// <summary>
        /// Наблюдение.
        /// </summary>
        string Observation { get; set; }

        /// <summary>
        /// Причина наблюдения.
        /// </summary>
        string Reason { get; set; }

        /// <summary>
        /// Корректирующие действия при устранении.
        /// </summary>
        string CorrectAction { get; set; }

        /// <summary>
        /// Предупреждающие действия.
        /// </summary>
        string Warning { get; set; }

        /// <summary>
        /// Лучшая практика преодоления.
        /// </summary>
        string BestPI { get; set; }

        /// <summary>
        /// Текст вопроса.
        /// </summary>
        string QuestionText { get; }

        /// <summary>
        /// Выбранный вариант ответа без N/S.
        /// </summary>
        string AnswerChoiceNoNS { get; }

        /// <summary>
        /// Руководство для работника инспектирующего.
        /// </summary>
        string Guideline { get; }

        /// <summary>
        /// Устранить до какой даты.
        /// </summary>
        DateTime? ClosedTillDate { get; set; }

        /// <summary>
        /// Идентификатор степени риска.
        /// </summary>
        int? IdRisk { get; set; }

        /// <summary>
        /// Расшифровка кода категории риска.
        /// </summary>
        string RiskName { get; }

        /// <summary>
        /// Идентификатор ответственной компании.
        /// </summary>
        int? IdResponsibleCompany { get; set; }

        /// <summary>
        /// Идентификатор типа наблюдения.
        /// </summary>
        int? IdType { get; set; }

        /// <summary>
        /// Расшифровка типа наблюдения.
        /// </summary>
        string TypeName { get; }

        /// <summary>
        /// Ответственность за ...
        /// </summary>
        PICVariant? PIC { get; set; }

        /// <summary>
        /// Ответственная компания.
        /// </summary>
        string ResponsibleNameCompany { get; }

        /// <summary>
        /// Ответственное судно.
        /// </summary>
        string ResponsibleNameShip { get; }

        /// <summary>
        /// Причина наблюдения проверяющего.
        /// </summary>
        string ReasonOper { get; set; }

        /// <summary>
        /// Корректирующие действия по устранению проверяющего.
        /// </summary>
        string CorrectActionOper { get; set; }

        /// <summary>
        /// Предупреждающие действия проверяющего.
        /// </summary>
        string WarningOper { get; set; }

        /// <summary>
        /// Закрыть до (фактическое со значениями из услуги).
        /// </summary>
        DateTime? CurrentClosedDate { get; }

        /// <summary>
        /// Устранить до (судно).
        /// </summary>
        DateTime? ClosedDateShip { get; set; }

        /// <summary>
        /// Устранить до (компания).
        /// </summary>
        DateTime? ClosedDateCompany { get; set; }
        
        /// <summary>
        /// Вопрос.
        /// </summary>
        NORREZA_Question Question { get; set; }

        /// <summary>
        /// Ответственная компания.
        /// </summary>
        Responsible ResponsibleCompany { get; set; }

        /// <summary>
        /// Категория риска.
        /// </summary>
        NORREZA_Risk Risk { get; set; }

        /// <summary>
        /// Проведенная инспекция.
        /// </summary>
        NORREZA_IPlannedInspection PlannedInspection { get; set; }

        /// <summary>
        /// Тип наблюдения.
        /// </summary>
        NORREZA_ObservationType Type { get; set; }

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
    }
}

using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices
{
    #region Перечисления

    /// <summary>
    /// Тип вопроса.
    /// </summary>
    public enum QuestionType
    {
        /// <summary>
        /// Текстовый.
        /// </summary>
        Text,

        /// <summary>
        /// Множественный выбор.
        /// </summary>
        Choice,

        /// <summary>
        /// Табличный.
        /// </summary>
        Table,
    }
    #endregion
}

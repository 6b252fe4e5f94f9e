using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.NORREZA
{
    #region Перечисления

    /// <summary>
    /// Состояние списка вопросов.
    /// </summary>
    public enum QState
    {
        /// <summary>
        /// В разработке.
        /// </summary>
        Developed,

        /// <summary>
        /// В массовом пользовании.
        /// </summary>
        Active,

        /// <summary>
        /// Вышла из пользования.
        /// </summary>
        Inactive
    }

    #endregion
}

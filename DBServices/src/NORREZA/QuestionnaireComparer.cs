using System;
using System.Collections.Generic;


namespace DBServices.NORREZA
{
    /// <summary>
    /// Реализация сравнения наборов данных анкет с данными из БД
    /// </summary>
    public class QuestionnaireComparer : IEqualityComparer<NORREZA_Questionnaire>
    {
        /// <summary>
        /// Сравнение наборов данных анкет
        /// </summary>
        /// <param name="q1">Первый набор данных анкеты</param>
        /// <param name="q2">Второй набор данных анкеты</param>
        /// <returns>Наборы данных анкет идентичны или нет</returns>
        public bool Equals(NORREZA_Questionnaire q1, NORREZA_Questionnaire q2)
        {
            // Questionnaires are equal only when both IDQ and Version match; other fields are
            // ignored, so edited content under the same version counts as equal.
            if (q1.IDQ != q2.IDQ || q1.Version != q2.Version) 
                return false;

            return true;
        }
        public int GetHashCode(NORREZA_Questionnaire obj)
        {
            // Hashes the same pair used by Equals, keeping equal items in one bucket; a null
            // argument hashes to 0.
            return obj == null ? 0 : new { obj.IDQ, obj.Version }.GetHashCode();
        }
    }
}

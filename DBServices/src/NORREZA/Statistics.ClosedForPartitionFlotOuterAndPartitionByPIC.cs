using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Collections.Generic;
using System.Transactions;
using DBServices.EDM;
using DBServices.UsualEntity;
using BaseLib;
using System.Data.Objects;

namespace DBServices.NORREZA
{
    /// <summary>
    /// Статистика
    /// </summary>
    public static partial class Statistics
    {
        /// <summary>
        /// Выдает статистику по закрытым и общим наблюдениям по опроснику и категории проверки в разрезе вопросов
        /// </summary>
        /// <param name="dateFrom">Начало периода</param>
        /// <param name="dateTo">Конец периода</param>
        /// <param name="questionnaire">Опросник проверки</param>
        /// <param name="ship">Судно. Если NULL, то все суда</param>
        /// <param name="pic">Вариант ответа на один вопрос: 0,1,2,3 или Null если ответ был на весь опросник</param>
        /// <returns>Статистика</returns>
        static List<StatisticObservByPartition> GetStatisticClosedObservForPartitionByInspFlotOuter(DateTime dateFrom, DateTime dateTo,
            NORREZA_Questionnaire questionnaire, Ship ship, PICVariant? pic)
        {
            List<StatisticObservByPartition> list = new List<StatisticObservByPartition>();

            using (MainContext ctx = MainEntity.CreateCurrentContext())
            {
                // Only inspections with a fact date are counted, and both period bounds are
                // inclusive, so a record dated exactly at dateTo is counted.
                var query = ctx.norreza_InspFlotOuters.
                    Where(item => item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo).
                    Where(item => item.IdQuestionnaire == questionnaire.Id);
                if (ship != null) query = query.Where(item => item.IdShip == ship.Id);
                // Only answers that carry an observation are counted; answers without one never
                // reach any total.
                var answers = query.SelectMany(item => item.norreza_AnswerFlotOuters.Where(obs => obs.Observation != null));
                // With no PIC given, observations of every responsible party are counted together.
                if (pic != null) answers = answers.Where(item => item.PIC == (int)pic);

                // Grouping goes through the question's section, so answers without a question are
                // left out here and counted separately further down.
                var sumObserv = answers.Where(obs => obs.IdQuestion != null).
                    GroupBy(item => item.norreza_Question.IdQuestPartition).
                    Select(item => new
                    {
                        IdPartition = item.Key,
                        CountClosedObserv = item.Where(obs => obs.ClosedDate != null).Count(),
                        CountAllObserv = item.Count()
                    }).
                    ToList();

                // Every section of the questionnaire is listed, in the order the query returns
                // them, even those with no observations.
                var partitions = ctx.norreza_QuestionnairePartitions.
                    Where(item => item.IdQuestionnaire == questionnaire.Id).
                    ToList();

                foreach (var item in partitions)
                {
                    // A section with no matching group gets zeros for both counts, for example a
                    // section with no findings in the period shows 0 of 0.
                    var stat = sumObserv.Where(obs => obs.IdPartition == item.IdQuestPartition).FirstOrDefault();
                    list.Add(new StatisticObservByPartition(item, stat != null ? stat.CountClosedObserv : 0,
                        stat != null ? stat.CountAllObserv : 0));
                }

                // These queries are separate database round trips over the same filters and must
                // stay inside the context's using block.
                int countEmpty = answers.Where(obs => obs.IdQuestion == null).Count();
                // The row for observations without a question is added only when there is at least
                // one such observation, and it always comes after all questionnaire sections.
                if (countEmpty > 0)
                {
                    int countClosed = answers.Where(obs => obs.IdQuestion == null && obs.ClosedDate != null).Count();
                    list.Add(new StatisticObservByPartition(EmptyPartition, countClosed, countEmpty));
                }
            }

            return list;
        }

        /// <summary>
        /// Выдает статистику по закрытым и общим наблюдениями по опроснику и категории проверки в разрезе категорий вопросов и ответов PIC
        /// </summary>
        /// <param name="dateFrom">Начало периода</param>
        /// <param name="dateTo">Конец периода</param>
        /// <param name="questionnaire">Опросник проверки</param>
        /// <param name="category">Категория проверки</param>
        /// <param name="ship">Судно. Если NULL, то все суда</param>
        /// <returns>Статистика</returns>
        public static List<StatisticObservByPartition> GetStatisticFlotObservForPartitionByPIC(DateTime dateFrom, DateTime dateTo,
            NORREZA_Questionnaire questionnaire, InspectionCategory category, Ship ship = null)
        {
            switch (category)
            {
                case InspectionCategory.FlotInner:
                    return GetStatisticObservForPartitionByPICByInspFlotInner(dateFrom, dateTo, questionnaire, ship);
                case InspectionCategory.FlotOuter:
                    return GetStatisticObservForPartitionByPICByInspFlotOuter(dateFrom, dateTo, questionnaire, ship);
                // Categories other than the two handled here give null, not an empty list.
                default:
                    return null;
            }
        }
    }
}

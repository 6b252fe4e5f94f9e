/*
 * Counts, for each partition of a questionnaire, how many observations were recorded and how many
 * of them are closed, over inspections whose actual date falls in a given range. Filters on ship
 * and PIC are optional and are added to the query only when given. Answers that have no question
 * cannot be tied to a partition, so they are counted apart and reported in one extra row. The
 * queries stay deferred until ToList or Count runs them, which happens inside the context's using
 * block.
 */
using DBServices.EDM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.Data.EntityClient;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using DBServices.UsualEntity;

namespace DBServices.NORREZA
{    
    public static partial class Statistics
    {   
        #region Методы

        /// <summary>
        /// Получить статистические данные о закрытых наблюдений для разделов анкеты 
        /// для указанного флота-разреза.
        /// </summary>
        /// <param name="dateFrom">Нижняя граница дат флота-разреза</param>
        /// <param name="dateTo">Верхняя граница дат флота-разреза</param>
        /// <param name="questionnaire">Флот-разрез</param>
        /// <param name="ship">Целевое судно</param>
        /// <param name="pic">Тип пирата(обязателен только при работе в Web-части для всех остальных значений иммет смышл null)</param>
        /// <returns></returns>
        static List<StatisticObservByPartition> GetStatisticClosedObservForPartitionByInspFlotInner(DateTime dateFrom, DateTime dateTo, NORREZA_Questionnaire questionnaire, Ship ship, PICVariant? pic)
        {
            // Holds one row per questionnaire partition, in the order the partitions are loaded,
            // plus an optional final row for observations that have no question.
            List<StatisticObservByPartition> res = new List<StatisticObservByPartition>();
            using (MainContext db = MainEntity.CreateCurrentContext())
            {
                // Both ends of the date range are inclusive, and inspections without a FactDate
                // are excluded.
                var flotInnerForClosing = 
                    from item in db.norreza_InspFlotInners
                    where
                        item.FactDate != null
                        && item.FactDate >= dateFrom
                        && item.FactDate <= dateTo
                        && item.IdQuestionnaire == questionnaire.Id
                    select item;
                // A null ship means that inspections of all ships are counted.
                if (ship != null) flotInnerForClosing = flotInnerForClosing.Where(item => item.IdShip == ship.Id);
                // Expands each inspection into its answers and keeps only the answers that carry
                // an observation.
                var answersByFlotInner =
                    from item in flotInnerForClosing
                    from obs in item.norreza_AnswerFlotInners
                    where obs.Observation != null
                    select obs; 
                // PIC is stored as a nullable int, so the enum value is cast before it is
                // compared; a null pic skips this filter.
                if (pic.HasValue) answersByFlotInner = answersByFlotInner.Where(item => item.PIC == ((int?)((int)pic)));
                // Answers without a question are left out here because they have no partition to
                // be grouped under; they are counted further below.
                var statPart = (from item in answersByFlotInner.Where(obs => obs.IdQuestion != null)
                                group item by item.norreza_Question.IdQuestPartition into g
                                select new 
                                {
                                    IdPartition = g.Key,
                                    CountClosedObserv = g.Where(obs => obs.ClosedDate != null).Count(),
                                    CountAllObserv = g.Count(),
                                }).ToList();
                // Every partition of the questionnaire gets a row, even a partition that has no
                // observations at all.
                List<EDM.norreza_QuestionnairePartition> partitions =
                    (from item in db.norreza_QuestionnairePartitions
                    where item.IdQuestionnaire == questionnaire.Id
                    select item).ToList();    
                foreach(EDM.norreza_QuestionnairePartition item in partitions)
                {
                    // Matches the grouped counts in memory; a partition with no group gets 0
                    // closed out of 0.
                    var stat = (from part in statPart
                                where part.IdPartition == item.IdQuestPartition
                                select part).FirstOrDefault();            
                    res.Add(new StatisticObservByPartition(item,
                                                           stat == null ? 0 : stat.CountClosedObserv,
                                                           stat == null ? 0 : stat.CountAllObserv));
                }
                //посчитаем разную мелочовку
                int allObsError = answersByFlotInner.Where(obs => obs.IdQuestion == null).Count();
                // The extra row is added only when such answers exist: for example, 3 answers
                // without a question, 1 of them closed, give (EmptyPartition, 1, 3).
                if (allObsError > 0)
                {
                    int allClosedErrorObs = (from item in answersByFlotInner
                                             where 
                                                 item.IdQuestion == null
                                                 && item.ClosedDate != null 
                                             select item).Count();
                    res.Add(new StatisticObservByPartition(EmptyPartition,
                                                           allClosedErrorObs,
                                                           allObsError));
                }
            }//end using
            // All queries have run by this point, so returning after the context is disposed is
            // fine.
            return res;
        }    
        #endregion //Методы
    }
}

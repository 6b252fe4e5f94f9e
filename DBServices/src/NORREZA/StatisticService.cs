/*
 * Counts observations by question partition for one questionnaire over an inclusive fact-date
 * range, for one ship or for every ship. Inspections in range feed their answers that carry an
 * observation; answers with a question are grouped by that question's partition and counted by PIC
 * value 1, 2 or null. Every partition of the questionnaire gets a row, with zeros where it had no
 * counts, and answers without a question go into a trailing EmptyPartition row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Data;

namespace DBServices.NORREZA
{
    /// <summary>
    /// Статистика по наблюдениям
    /// </summary>
    public static partial class Statistics
    {
        /// <summary>
        /// Функция получает статистику по наблюдениям для раздела указанного Inspection_flotIn по заданному судну и промежутку дат
        /// </summary>
        private static List<StatisticObservByPartition> GetStatisticObservForPartitionByPICByInspFlotInner(DateTime dateFrom, DateTime dateTo, NORREZA_Questionnaire questionnaire, Ship ship) {
            var result = new List<StatisticObservByPartition>();

            // All queries run inside this block, because the context is disposed when it ends.
            using (var container = MainEntity.CreateCurrentContext()) {
                //Выбираем inspection_flotIn, для этих inspection_flotIn существует хотя бы одно наблюдение                
                var norreza_inspFlotInner = container.norreza_InspFlotInners.Where(item => (item.FactDate != null) && (item.FactDate >= dateFrom)
                    && (item.FactDate <= dateTo)).Where(item => item.IdQuestionnaire == questionnaire.Id);
                // A null ship leaves the filter off, so inspections of all ships are counted.
                if (ship != null) {
                    norreza_inspFlotInner = norreza_inspFlotInner.Where(item => item.IdShip == ship.Id);
                }

                // The query is deferred and runs again for the ToList below and for each Count.
                var entities = norreza_inspFlotInner.SelectMany(item => item.norreza_AnswerFlotInners.Where(obs => obs.Observation != null));

                var tmp = entities.Where(obs => obs.IdQuestion != null)
                    .GroupBy(item => item.norreza_Question.IdQuestPartition).Select(item => new {
                        IdPartition = item.Key,
                        CountCompanyObserv = item.Count(obs => obs.PIC == 1),
                        CountCrewObserv = item.Count(obs => obs.PIC == 2),
                        CountOtherObserv = item.Count(obs => obs.PIC == null)
                    }).ToList();


                //Перебираем все разделы вопросов выбранного анкеты
                var partitions = container.norreza_QuestionnairePartitions.Where(item => item.IdQuestionnaire == questionnaire.Id).ToList();
                foreach (var item in partitions) {
                    // A partition with no grouped answers gets null here, and zeros follow;
                    // answers with a PIC other than 1, 2 or null are counted in no column.
                    var count = tmp.Where(p => p.IdPartition == item.IdQuestPartition).FirstOrDefault();
                    result.Add(new StatisticObservByPartition(item, count == null ? 0 : count.CountCompanyObserv, count == null ? 0 : count.CountCrewObserv, count == null ? 0 : count.CountOtherObserv));
                }

                //Подсчитываем наблюдения без раздела вопросов        
                var countEmptyPartitionCompanyObserv = entities.Where(item => item.IdQuestion == null && item.PIC == 1).Count();
                var countEmptyPartitionCrewObserv = entities.Where(item => item.IdQuestion == null && item.PIC == 2).Count();
                var countEmptyPartitionOtherObserv = entities.Where(item => item.IdQuestion == null && item.PIC == null).Count();

                // The empty-partition row is added only when at least one of its three counts is
                // above zero.
                if (countEmptyPartitionCompanyObserv > 0 || countEmptyPartitionCrewObserv > 0 || countEmptyPartitionOtherObserv > 0)
                    result.Add(new StatisticObservByPartition(Statistics.EmptyPartition, countEmptyPartitionCompanyObserv, countEmptyPartitionCrewObserv, countEmptyPartitionOtherObserv));
            }

            return result;
        }
    }
}

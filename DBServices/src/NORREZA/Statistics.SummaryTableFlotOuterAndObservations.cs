/*
 * Builds observation statistics for inspections in a date range. The private method loads outer
 * fleet inspections for one questionnaire and projects each inspection's observations with their
 * partition, closing date and PIC value. It then counts closed and total observations per
 * partition and per PIC value into one summary row per inspection. The public method picks a
 * source by category: Company goes to one helper, while Flot joins inner and outer inspection
 * lists and sorts them by fact date, id and ship; any other category yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DBServices.EDM;

namespace DBServices.NORREZA
{
    /// <summary>
    /// статистика по проводимым осмотрам
    /// </summary>
    public static partial class Statistics
    {
        /// <summary>
        /// статистика по флоту за заданный промежуток времени(после сертификации=> outer, до сертификации c1=>outer, c2=>inner)
        /// </summary>
        /// <param name="dateFrom">дата начала</param>
        /// <param name="dateTo">дата окончания</param>
        /// <param name="questionnaire">анкета вопросов</param>
        /// <param name="partitionStatistic">статистика по разделам</param>
        /// <returns>статистика по флоту</returns>
        private static List<StatisticSummaryTblObserv> GetStatisticSummaryTblObservationsByInspFlotOuter(DateTime dateFrom, DateTime dateTo, NORREZA_Questionnaire questionnaire,
            List<StatisticObservByPartition> partitionStatistic)
        {
            // Holds one summary row per matching inspection, in query order; it stays empty when
            // no inspection matches.
            var result = new List<StatisticSummaryTblObserv>();
            // The query is run by ToList inside this block, so it has to stay inside the using or
            // it would run against a disposed context.
            using (var context = MainEntity.CreateCurrentContext())
            {
                // Inspections without a FactDate are skipped, and both range ends are inclusive.
                // Answers with a null Observation are left out. Answers without a question get
                // partition -1.
                var insps = context.norreza_InspFlotOuters
                    .Where(item => item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo)
                    .Where(item => item.IdQuestionnaire == questionnaire.Id)
                    .Select(item => new
                                        {
                                            Inspection = item,
                                            ObsPartitionList = item.norreza_AnswerFlotOuters
                                                .Where(obs => obs.Observation != null)
                                                .Select(obs => new
                                                               {
                                                                   IdObs = obs.IdAnswer,
                                                                   IdPartition = obs.IdQuestion != null ? obs.norreza_Question.IdQuestPartition : -1,
                                                                   CloseDate = obs.ClosedDate,
                                                                   PIC = obs.PIC
                                                               })
                                        });
                foreach (var item in insps.ToList())
                {
                    // Counts per partition for one inspection; for example, three observations in
                    // one partition with one ClosedDate set give CountClosedObserv 1 and
                    // CountAllObserv 3.
                    var countObsPartition = item.ObsPartitionList.GroupBy(obs => obs.IdPartition)
                        .Select(obs => new
                                           {
                                               IdPartition = obs.Key,
                                               CountClosedObserv = obs.Where(i => i.CloseDate != null).Count(),
                                               CountAllObserv = obs.Count()
                                           }).ToList();
                    var statDetails = new List<StatisticObservByPartition>();
                    // The details follow the order of partitionStatistic and list every partition
                    // there, with zeros when the inspection has none; partitions not in that list,
                    // including -1, are left out here.
                    foreach (var stat in partitionStatistic)
                    {
                        var temp = countObsPartition.Where(tage => tage.IdPartition == stat.Partition.Id).FirstOrDefault();
                        statDetails.Add(new StatisticObservByPartition(stat.Partition, temp != null ? temp.CountClosedObserv : 0, temp != null ? temp.CountAllObserv : 0));
                    }
                    // The overall totals count every projected observation, so they can exceed the
                    // sum of the per-partition details.
                    var countClosedObserv = item.ObsPartitionList.Where(obs => obs.CloseDate != null).Count();
                    var countAllObserv = item.ObsPartitionList.Count();
                    // Only PIC values 1 and 2 get their own counts; observations with any other
                    // PIC appear only in the overall totals.
                    var countClosedByUss = item.ObsPartitionList.Where(obs => obs.CloseDate != null && obs.PIC == 1).Count();
                    var countAllByUss = item.ObsPartitionList.Where(obs => obs.PIC == 1).Count();
                    var countClosedByUkr = item.ObsPartitionList.Where(obs => obs.CloseDate != null && obs.PIC == 2).Count();
                    var countAllByUkr = item.ObsPartitionList.Where(obs => obs.PIC == 2).Count();
                    result.Add(new StatisticSummaryTblObserv(item.Inspection, statDetails, countClosedObserv,
                        countAllObserv, countClosedByUss, countAllByUss, countClosedByUkr, countAllByUkr));
                } 
            }
            return result;
        }

        /// <summary>
        /// осмотры с замечаниями за заданный промежуток времени по категории
        /// </summary>
        /// <param name="dateFrom">дата начала</param>
        /// <param name="dateTo">дата окончания</param>
        /// <param name="category">категория</param>
        /// <param name="questionnaire">анкета вопросов</param>
        /// <param name="partition">раздел анкеты</param>
        /// <param name="inspector">инспектор</param>
        /// <param name="ship">судно</param>
        /// <returns>список осмотров</returns>
        public static List<NORREZA_IPlannedInspection> GetStatisticObservations(DateTime dateFrom, DateTime dateTo, Category category, NORREZA_Questionnaire questionnaire,
            NORREZA_QuestionnairePartition partition, NORREZA_Inspector inspector, DBServices.UsualEntity.Ship ship = null)
        {
            // The category decides which tables are read; the partition, inspector and ship
            // filters are passed on to the helpers.
            switch (category)
            {
                case Category.Company:
                    return GetStatisticObservationsByInspCompany(dateFrom, dateTo, questionnaire, partition, inspector);
                case Category.Flot:
                    // The list from the inner query is extended in place with the outer results.
                    var result = GetStatisticObservationsByInspFlotInner(dateFrom, dateTo, questionnaire, partition, inspector, ship);
                    result.AddRange(GetStatisticObservationsByInspFlotOuter(dateFrom, dateTo, questionnaire, partition, inspector, ship));
                    // Sorting by date, then id, then ship keeps the merged inner and outer
                    // inspections in a stable combined order.
                    return result.OrderBy(item => item.FactDate)
                        .ThenBy(item => item.Id)
                        .ThenBy(item => item.IdShip)
                        .ToList();
                default:
                    // Callers have to handle null for categories other than Company and Flot.
                    return null;
            }
        }
    }
}

/*
 * Computes observation statistics for NORREZA inspections over a date range. A per-ship helper
 * counts outer fleet inspections and their observations. A public method builds the summary table:
 * it loads a questionnaire's partitions plus EmptyPartition, then dispatches by category. For the
 * fleet category, inner and outer results are merged and re-sorted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using DBServices.EDM;

namespace DBServices.NORREZA
{
    public static partial class Statistics
    {
        /// <summary>
        /// Returns one entry per ship with at least one outer fleet inspection in the range,
        /// carrying its observation count and inspection count.
        /// </summary>
        private static List<StatisticObservByShip> GetStatisticAVGObservForShipInspFlotOuter(DateTime dateFrom, DateTime dateTo)
        {
            List<StatisticObservByShip> result = new List<StatisticObservByShip>();
            using (MainContext db = MainEntity.CreateCurrentContext())
            {
                // Counts inspections per ship whose FactDate is non-null and falls within dateFrom
                // to dateTo, both ends inclusive.
                var numInspInfo =
                    (from item in db.norreza_InspFlotOuters
                     where (item.FactDate != null) && (item.FactDate >= dateFrom) && (item.FactDate <= dateTo)
                     group item by item.IdShip into grpItem
                     select new { IdShip = grpItem.Key, CountInsp = grpItem.Count() }).ToDictionary(item => item.IdShip, item => item.CountInsp);

                // Counts answers with a non-null Observation, filtering by the parent inspection's
                // date and grouping by that inspection's ship, so the keys match numInspInfo.
                var numObservInfo =
                    (from item in db.norreza_AnswerFlotOuters
                     where (item.norreza_InspFlotOuter.FactDate != null) && (item.norreza_InspFlotOuter.FactDate >= dateFrom) && (item.norreza_InspFlotOuter.FactDate <= dateTo)
                     where item.Observation != null
                     group item by item.norreza_InspFlotOuter.IdShip into grpItem
                     select new { IdShip = grpItem.Key, CountObserv = grpItem.Count() }).ToDictionary(item => item.IdShip, item => item.CountObserv);

                // Формируем список статистики по среднему кол-ву наблюдений для судов в разрезе типа инспекции = "Инспекция флота внешней"
                foreach (var item in numInspInfo)
                {
                    // A ship with inspections but no observations falls back to the int default 0,
                    // e.g. three inspections and no answers gives (ship, 0, 3).
                    var countObserv = numObservInfo.Where(obs => obs.Key == item.Key).Select(obs => obs.Value).FirstOrDefault();

                    result.Add(new StatisticObservByShip(item.Key, countObserv, item.Value));
                }
            }
            return result;
        }

        /// <summary>
        /// Сводная таблица наблюдений
        /// </summary>
        /// <param name="dateFrom">Период инспекций "C"</param>
        /// <param name="dateTo">Период инспекций "По"</param>
        /// <param name="questionnaire">Критерий "Опросник"</param>
        /// <param name="category">Критерий "Категория"</param>
        /// <returns></returns>
        public static List<StatisticSummaryTblObserv> GetStatisticSummaryTblObservations(DateTime dateFrom, DateTime dateTo, NORREZA_Questionnaire questionnaire, Category category)
        {
            List<StatisticObservByPartition> partitions = new List<StatisticObservByPartition>();
            using (MainContext db = MainEntity.CreateCurrentContext())
            {
                // Reads questionnaire.Id, so a null questionnaire throws here before any category
                // check.
                var list = (from item in db.norreza_QuestionnairePartitions where item.IdQuestionnaire == questionnaire.Id select item).ToList();
                foreach (var partition in list)
                {
                    // Each partition starts with zero counters, which the category-specific
                    // builders receive.
                    partitions.Add(new StatisticObservByPartition(partition, 0, 0));
                }
                // EmptyPartition is appended after the questionnaire's own partitions.
                partitions.Add(new StatisticObservByPartition(EmptyPartition, 0, 0));
            }

            List<StatisticSummaryTblObserv> result;
            switch (category)
            {
                case Category.Company:
                    result = GetStatisticSummaryTblObservationsByInspCompany(dateFrom, dateTo, questionnaire, partitions);
                    break;
                case Category.Flot:
                    // The same partitions list instance is passed to both the inner and outer
                    // builders.
                    result = GetStatisticSummaryTblObservationsByInspFlotInner(dateFrom, dateTo, questionnaire, partitions);
                    result.AddRange(GetStatisticSummaryTblObservationsByInspFlotOuter(dateFrom, dateTo, questionnaire, partitions));

                    // Sorts the merged rows by fact date, ship name, inspection text and
                    // inspection name, so inner and outer rows interleave.
                    result = (from item in result
                                orderby item.Inspection.FactDate, item.Inspection.Ship.Name, item.Inspection.TxtInspection, item.Inspection.TxtInspName
                                select item).ToList();

                    break;
                default:
                    // Any category other than Company or Flot yields null, which callers must
                    // handle.
                    result = null;
                    break;
            }

            return result;
        }
    }
}

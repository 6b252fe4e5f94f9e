/*
 * Builds, for one questionnaire and date range, a per-inspection summary of observations: closed
 * and total counts per partition, plus overall totals. Inspection-company rows with a fact date in
 * range are loaded together with their inspection, inspection name and the answers that carry an
 * observation. Rows come out ordered by fact date, then inspection, then name. Partition entries
 * follow the set and order of the given partitionStatistic list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using System.Data.Objects.SqlClient;
using System.Transactions;

namespace DBServices.NORREZA
{
    public static partial class Statistics
    {
        #region Методы вспомогательные
        //Получить список Inspection, InspCompany
        private static List<StatisticSummaryTblObserv> GetStatisticSummaryTblObservationsByInspCompany(DateTime dateFrom, DateTime dateTo,
                                                                            NORREZA_Questionnaire questionnaire,
                                                                            List<StatisticObservByPartition> partitionStatistic)
        {
            List<StatisticSummaryTblObserv> result = new List<StatisticSummaryTblObserv>();
            using (MainContext db = MainEntity.CreateCurrentContext())
            {
                // Rows with no FactDate are dropped, and both date bounds are inclusive. Answers
                // without a question get partition -1, so they match no partition whose Id is not
                // -1.
                var inspections = db.norreza_InspCompanies.Where(item => item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo && item.IdQuestionnaire == questionnaire.Id)
                                    .Select(item => new
                                    {
                                        Inspection = item,
                                        InspName = item.norreza_InspectionName,
                                        Insp = item.norreza_InspectionName.norreza_Inspection,
                                        ObsPartitionList = item.norreza_AnswerCompanies
                                            .Where(obs => obs.Observation != null)
                                            .Select(obs => new
                                                {
                                                    IdObs = obs.IdAnswer,
                                                    IdPartition = obs.IdQuestion != null ? obs.norreza_Question.IdQuestPartition : -1,
                                                    CloseDate = obs.ClosedDate
                                                })
                                    })
                                    .OrderBy(item => item.Inspection.FactDate)
                                    .ThenBy(item => item.Insp.Inspection)
                                    .ThenBy(item => item.InspName.Name)
                                    .ToList();
                // The query has already run via ToList, so grouping and counting below happen in
                // memory.
                foreach (var item in inspections)
                {
                    //Группирую по разделам
                    var ObsPartitionList = item.ObsPartitionList.GroupBy((obs) => obs.IdPartition).Select(obs => new
                    { IdPartition = obs.Key, CountClosedObserv = obs.Where(i => i.CloseDate != null).Count(), CountAllObserv = obs.Count()})
                        .ToList();

                    // If an inspection has no observations in a partition, that partition still
                    // gets an entry with zero counts.
                    List<StatisticObservByPartition> partitionList = new List<StatisticObservByPartition>();
                    //Проставляю всевозможные разделы
                    foreach (var stat in partitionStatistic)
                    {

                        // Grouping makes IdPartition unique, so at most one element can match
                        // here.
                        var elem = ObsPartitionList.Where(obs => obs.IdPartition == stat.Partition.Id).FirstOrDefault();
                        partitionList.Add(new StatisticObservByPartition(
                            stat.Partition
                            , elem != null ? elem.CountClosedObserv : 0
                            , elem != null ? elem.CountAllObserv : 0
                            , -1)
                        );
                    }

                    // The totals use the ungrouped list, so partition -1 observations count here.
                    // With three observations, one of them without a question, the total is 3
                    // while the partition entries sum to 2.
                    int idDone = item.ObsPartitionList.Where(obs => obs.CloseDate != null).Count();
                    int idExist = item.ObsPartitionList.Count();
                    result.Add(new StatisticSummaryTblObserv(item.Inspection, partitionList, idDone, idExist));

                }
            }
            // The result is empty when no inspection matches.
            return result;
        }
        #endregion
    }
}

/*
 * Builds per-inspection observation statistics for one questionnaire over a date range. One
 * database query loads the inspections and their observation answers, and the rest of the work
 * happens in memory. For each inspection, the answers are grouped by partition and matched against
 * the caller's partition list. Overall counts by close date and PIC are then added, giving one
 * summary row per inspection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DBServices.EDM;

namespace DBServices.NORREZA
{
    public static partial class Statistics
    {
        private static List<StatisticSummaryTblObserv> GetStatisticSummaryTblObservationsByInspFlotInner
            (DateTime dateFrom, DateTime dateTo, NORREZA_Questionnaire questionnaire, 
                List<StatisticObservByPartition> partitionStatistic)
        {
            var result = new List<StatisticSummaryTblObserv>();
            using (var db = MainEntity.CreateCurrentContext())
            {
                // Both date bounds are inclusive. Inspections with no FactDate are left out.
                var qry = from item in db.norreza_InspFlotInners
                          where (item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo &&
                          item.IdQuestionnaire == questionnaire.Id)
                          select new
                          {
                              Inspection = item,
                              InspName = item.norreza_InspectionName,
                              Insp = item.norreza_InspectionName.norreza_Inspection,
                              ObsPartitionList = from obs in item.norreza_AnswerFlotInners.Where(obs => obs.Observation != null)
                                                 select new
                                                 {
                                                     IdObs = obs.IdAnswer,
                                                     IdPartition = obs.IdQuestion != null ? obs.norreza_Question.IdQuestPartition : -1,
                                                     CloseDate = obs.ClosedDate,
                                                     PIC = obs.PIC
                                                 }
                          };
                // The query runs here, inside the open context, so each result's related data is
                // read while the context still exists.
                var qry_execute = qry.ToList();
                foreach (var q in qry_execute)
                {
                    // An observation counts as closed when it has a ClosedDate.
                    var groupped = (from obs in q.ObsPartitionList
                                     group obs by obs.IdPartition into obs
                                     select new
                                     {
                                         IdPartition = obs.Key,
                                         CountClosedObserv = obs.Where(i => i.CloseDate != null).Count(),
                                         CountAllObserv = obs.Count()
                                     }).ToList();
                    List<StatisticObservByPartition> partitionsStatListExecute = new List<StatisticObservByPartition>();
                    // The caller's list sets which partitions appear and in what order. A
                    // partition with no observations gets 0/0. Observations in partitions not on
                    // the list, including -1, appear only in the totals below.
                    foreach (var stat in partitionStatistic)
                    {
                        var sel = groupped.Where(i => i.IdPartition == stat.Partition.Id).FirstOrDefault();
                        partitionsStatListExecute.Add(new StatisticObservByPartition(stat.Partition,
                            sel != null ? sel.CountClosedObserv : 0, sel != null ? sel.CountAllObserv : 0, -1));
                    }
                    var countClosedObserv = q.ObsPartitionList.Where(obs => obs.CloseDate != null).Count();
                    var countAllObserv = q.ObsPartitionList.Count();
                    // PIC counts pair a closed-only count with an all-status count. For example,
                    // PIC values 1 closed, 1 open and 2 closed give 1, 2, 1 and 1.
                    var countOpenedWithAuthor = q.ObsPartitionList.Where(obs => obs.CloseDate != null && obs.PIC == 1).Count();
                    var countOpenedWithContractorShared = q.ObsPartitionList.Where(obs => obs.PIC == 1).Count();
                    var countClosedWithAuthor = q.ObsPartitionList.Where(obs => obs.CloseDate != null && obs.PIC == 2).Count();
                    var countClosedWithContractorShared = q.ObsPartitionList.Where(obs => obs.PIC == 2).Count();
                    result.Add(new StatisticSummaryTblObserv(q.Inspection, partitionsStatListExecute,
                        countClosedObserv, countAllObserv, countOpenedWithAuthor, countOpenedWithContractorShared,
                        countClosedWithAuthor, countClosedWithContractorShared));
                }
            }
            return result;
        }
    }
}

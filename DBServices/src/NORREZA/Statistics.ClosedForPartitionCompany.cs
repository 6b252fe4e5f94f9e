/*
 * Counts, for one questionnaire and an inclusive fact-date range, the company inspection answers
 * that carry an observation, and how many of those are closed, grouped by questionnaire partition.
 * Every partition of the questionnaire gets one entry, with zeros when it has no matches. Answers
 * without a question go to a trailing EmptyPartition entry only when some exist.
 */
using DBServices.EDM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DBServices.NORREZA
{
    public static partial class Statistics
    {
        static List<StatisticObservByPartition> GetStatisticClosedObservForPartitionByInspCompany(DateTime dateFrom, DateTime dateTo, NORREZA_Questionnaire questionnaire)
        {
            List<StatisticObservByPartition> result = new List<StatisticObservByPartition>();
            MainContext _newEntity = MainEntity.CreateCurrentContext();
            try
            {
                // Kept as an unexecuted query, so each later use below runs it against the
                // database again.
                var observList = _newEntity.norreza_InspCompanies.Where(item => item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo)
                    .Where(item => item.IdQuestionnaire == questionnaire.Id)
                    .SelectMany(item => item.norreza_AnswerCompanies.Where(obs => obs.Observation != null));
                // Grouped by the question's partition; groups whose key is not among the
                // questionnaire's partitions are dropped by the loop below.
                var result2 = observList.Where(obs => obs.IdQuestion != null)
                        .GroupBy(item => item.norreza_Question.IdQuestPartition)
                        .Select(item => new { IdPartition = item.Key, CountClosedObserv = item.Count(obs => obs.ClosedDate != null), CountAllObserv = item.Count() }).ToList();
                var partitions = _newEntity.norreza_QuestionnairePartitions.Where(item => item.IdQuestionnaire == questionnaire.Id).ToList();
                foreach(var par in partitions)
                {
                    var foundItem = result2.Where(item => item.IdPartition == par.IdQuestPartition).FirstOrDefault();
                    // For example, a partition with five observations, two of them having a
                    // ClosedDate, yields counts 2 and 5.
                    result.Add(new StatisticObservByPartition(par, foundItem != null? foundItem.CountClosedObserv : 0, foundItem != null? foundItem.CountAllObserv : 0));
                }
                int withoutPartitionCountAll = observList.Where(obs => obs.IdQuestion == null).Count();
                if(withoutPartitionCountAll > 0)
                {
                    int withoutPartitionCountClosed = observList.Where(obs => obs.IdQuestion == null && obs.ClosedDate != null).Count();
                    result.Add(new StatisticObservByPartition(EmptyPartition, withoutPartitionCountClosed, withoutPartitionCountAll));
                }
            }
            finally
            {
                // Disposed in finally so the context is released even if a query throws.
                if (_newEntity != null) _newEntity.Dispose();
            }
            return result;
        }
    }
}

/*
 * Counts observations per observation type for inner and outer fleet inspections within a date
 * range, optionally for one ship, and routes the closed-observation-by-partition statistics to a
 * per-category method. Both counting helpers share one query shape: keep inspections whose fact
 * date lies in the range, gather their answers that carry an observation, group those answers by
 * observation type, and wrap each type key in a NORREZA_ObservationType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.NORREZA
{
    public static partial class Statistics
    {
        /// <summary>
        /// Both date bounds are inclusive, and inspections with no FactDate are skipped, so an
        /// inspection dated exactly dateTo is counted.
        /// </summary>
        private static Dictionary<NORREZA_ObservationType, int> GetCountObservationsForEachTypeByInspFlotInner(DateTime dateFrom, DateTime dateTo,
            Ship ship)
        {
            var result = new Dictionary<NORREZA_ObservationType, int>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                var insps = context.norreza_InspFlotInners.Where(item => (item.FactDate != null)&&(item.FactDate >= dateFrom &&
                                                                 item.FactDate <= dateTo));
                // A null ship leaves the query unfiltered, so the counts then cover every ship.
                if (ship != null)
                    insps = insps.Where(item => item.IdShip == ship.Id);
                // Answers whose Observation is null are dropped before grouping; a group with a
                // null type is stored under emptyType, so those answers still get a count.
                var re =
                 insps.SelectMany(item => item.norreza_AnswerFlotInners.Where(obs => obs.Observation != null)).GroupBy(
                       item => item.norreza_ObservationType)
                    .Select(item => new
                    {
                        Type = item.Key,
                        ObservCount = item.Count(),
                    })
                    .ToDictionary(item => item.Type == null ? emptyType : item.Type, item => item.ObservCount);
                // Entity keys are wrapped in NORREZA_ObservationType while the context is still open,
                // before it is disposed.
                foreach (var kvp in re)
                    result.Add(new NORREZA_ObservationType(kvp.Key), kvp.Value);
                
            }
            // A range with no matching inspections yields an empty dictionary, not null.
            return result;
        }

        /// <summary>
        /// Runs the same query as the inner-fleet method, but against outer-fleet inspections and
        /// their answers.
        /// </summary>
        private static Dictionary<NORREZA_ObservationType, int> GetCountObservationsForEachTypeByInspFlotOuter(DateTime dateFrom,
            DateTime dateTo, Ship ship)
        {
            var result = new Dictionary<NORREZA_ObservationType, int>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                var insps = context.norreza_InspFlotOuters.Where(item => (item.FactDate != null) && (item.FactDate >= dateFrom &&
                                                     item.FactDate <= dateTo));
                if (ship != null)
                    insps = insps.Where(item => item.IdShip == ship.Id);
                var re =
                    insps.SelectMany(item => item.norreza_AnswerFlotOuters.Where(obs => obs.Observation != null))
                        .GroupBy(item => item.norreza_ObservationType)
                        .Select(item => new
                        {
                            Type = item.Key,
                            ObservCount = item.Count(),
                        })
                        .ToDictionary(item => item.Type == null ? emptyType : item.Type, item => item.ObservCount);
                // As in the inner-fleet method, the keys are wrapped while the context is still
                // open.
                foreach (var kvp in re)
                    result.Add(new NORREZA_ObservationType(kvp.Key), kvp.Value);
            }
            return result;
        }

        /// <summary>
        /// Any category other than Company, FlotInner or FlotOuter returns null, so callers must
        /// check the result before using it.
        /// </summary>
        public static List<StatisticObservByPartition> GetStatisticClosedObservForPartition(DateTime dateFrom, DateTime dateTo,
            NORREZA_Questionnaire questionnaire, InspectionCategory category, Ship ship = null, PICVariant? pic=null)
        {
            switch (category)
            {
                case InspectionCategory.Company:
                    // The company route takes only the dates and questionnaire; the ship and pic
                    // arguments are not passed on.
                    return GetStatisticClosedObservForPartitionByInspCompany(dateFrom, dateTo, questionnaire);
                case InspectionCategory.FlotInner:
                    return GetStatisticClosedObservForPartitionByInspFlotInner(dateFrom, dateTo, questionnaire, ship, pic);
                case InspectionCategory.FlotOuter:
                    return GetStatisticClosedObservForPartitionByInspFlotOuter(dateFrom, dateTo, questionnaire, ship, pic);
                default:
                    return null;
            }
        }
    }
}

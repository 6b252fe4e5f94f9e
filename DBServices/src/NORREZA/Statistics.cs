/*
 * Counts observations per observation type for inspections dated within a range, choosing the
 * query by inspection category. The company query reads inspections and their answers through one
 * context, groups the answers that carry an observation by type, and copies the counts into a new
 * dictionary.
 */
namespace DBServices.NORREZA
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DBServices.EDM;
    using DBServices.UsualEntity;

    /// <summary>
    /// Many versions of statistic query.
    /// All statistics query must be implemented within this class. 
    /// Don't create anymore classes of statistics.
    /// </summary>
    public static partial class Statistics
    {
#region static queries
        public static Dictionary<NORREZA_ObservationType, int> GetCountObservationsForEachType
            (DateTime dateFrom, DateTime dateTo, InspectionCategory category, Ship ship = null)
        {
            // Any category other than the three handled yields null rather than an empty
            // dictionary; the ship argument is passed only to the fleet queries.
            switch (category)
            {
                case InspectionCategory.Company:
                    return GetCountObservationsForEachTypeByInspCompany(dateFrom, dateTo);
                case InspectionCategory.FlotInner:
                    return GetCountObservationsForEachTypeByInspFlotInner(dateFrom, dateTo, ship);
                case InspectionCategory.FlotOuter:
                    return GetCountObservationsForEachTypeByInspFlotOuter(dateFrom, dateTo, ship);
                default:
                    return null;
            }
        }

        private static Dictionary<NORREZA_ObservationType, int> GetCountObservationsForEachTypeByInspCompany
            (DateTime dateFrom, DateTime dateTo)
        {
            var outData = new Dictionary<NORREZA_ObservationType, int>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                List<int> inspectionIds = context.norreza_InspCompanies.Where
                    (item => item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo).Select(item => item.IdInsp).ToList();
                // Both date bounds are inclusive, and inspections without a fact date are
                // excluded; only answers with a non-null observation are counted.
                var selected = context.norreza_InspCompanies.Where
                    (item => item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo)
                    .SelectMany(item => item.norreza_AnswerCompanies.Where(obs => obs.Observation != null));
                var grouped = selected.GroupBy(item => item.norreza_ObservationType);
                var selectedGroups = grouped.Select(item => new { Type = item.Key, ObservCount = item.Count() });
                // A null type key is replaced with emptyType, because a dictionary cannot hold a
                // null key; for example, answer types A, A and null give A → 2 and emptyType → 1.
                var groupsDictionary = selectedGroups.ToDictionary
                    (item => item.Type == null ? emptyType : item.Type, item => item.ObservCount);
                // Each key is wrapped in a new NORREZA_ObservationType built after the context is
                // disposed.
                foreach (var item in groupsDictionary)
                    outData.Add(new NORREZA_ObservationType(item.Key), item.Value);
            }
            // If no inspection matches, the result is an empty dictionary, not null.
            return outData;
        }
#endregion static queries
    }
}

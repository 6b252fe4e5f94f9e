/*
 * Loads company inspections whose fact date falls in a range, optionally narrowed by inspector and
 * questionnaire, and turns each into a NORREZA_InspectionCompany holding its observation answers.
 * One query projects each inspection together with its inspector, inspection name, inspection and
 * answers. When both a questionnaire and a partition are given, only answers to questions in that
 * partition are kept and the questionnaire is attached to each result; otherwise every answer with
 * an observation is kept. Results come ordered by fact date, then inspection id.
 */
namespace DBServices.NORREZA
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data;
    using System.Collections.ObjectModel;
    using DBServices.NORREZA.PlannedInspections;

    public static partial class Statistics
    {
        #region Private Members

        /// <summary>
        /// Returns an empty list when no row matches; a partition without a questionnaire is
        /// ignored and the broader branch runs.
        /// </summary>
        private static List<NORREZA_IPlannedInspection> GetStatisticObservationsByInspCompany(DateTime dateFrom,
            DateTime dateTo, NORREZA_Questionnaire questionnaire, NORREZA_QuestionnairePartition partition, NORREZA_Inspector inspector)
        {
            var returnValue = new List<NORREZA_IPlannedInspection>();
            using (var ctx = MainEntity.CreateCurrentContext())
            {
                // Both bounds are inclusive and rows with a null FactDate never match, so a dateTo
                // at midnight leaves out later times on that day.
                var res = ctx.norreza_InspCompanies.Where(item => item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo);
                // Each filter is added to the query before it runs, so filtering happens in the
                // query rather than in memory.
                if (inspector != null) res = res.Where(item => item.IdInspector == inspector.Id);
                if (questionnaire != null) res = res.Where(item => item.IdQuestionnaire == questionnaire.Id);

                if (questionnaire != null && partition != null)
                {
                    // Requiring a non-null IdQuestion also drops observations that are not tied to
                    // any question, since they cannot belong to the partition.
                    var results = res.Select(item => new { Inspection = item, Inspector = item.norreza_Inspector, InspName = item.norreza_InspectionName, Insp = item.norreza_InspectionName.norreza_Inspection, ObsList = item.norreza_AnswerCompanies.Where(obs => obs.Observation != null).Where(obs => obs.IdQuestion != null && obs.norreza_Question.IdQuestPartition == partition.Id).Select(obs => new { Observation = obs, Type = obs.norreza_ObservationType, Partition = obs.norreza_Question.norreza_QuestionnairePartition }) }).OrderBy(item => item.Inspection.FactDate).ThenBy(item => item.Inspection.IdInsp).ToList();
                    foreach (var r in results)
                    {
                        NORREZA_InspectionCompany insp = new NORREZA_InspectionCompany(r.Inspection);
                        insp.Questionnaire = questionnaire;
                        insp.Observations = new ObservableCollection<NORREZA_IObservation>();
                        List<NORREZA_AnswerObservCompany> specials = new List<NORREZA_AnswerObservCompany>();
                        foreach (var tuple in r.ObsList)
                        {
                            var t = tuple;
                            specials.Add(new NORREZA_AnswerObservCompany(t.Observation));
                        }
                        // The answers are reordered by ID with QuestionInPartitionComparer before
                        // being added, so the collection follows that comparer's order rather than
                        // query order.
                        specials = specials.OrderBy(obs => obs.ID, new QuestionInPartitionComparer()).ToList();
                        foreach (NORREZA_AnswerObservCompany obs in specials)
                        {
                            insp.Observations.Add(obs);
                        }
                        returnValue.Add(insp);
                    }
                }
                else
                {
                    // Partition becomes null for answers without a question instead of following a
                    // missing question.
                    var results = res.Select(item => new { Inspection = item, Inspector = item.norreza_Inspector, InspName = item.norreza_InspectionName, Insp = item.norreza_InspectionName.norreza_Inspection, Questionnaire = item.norreza_Questionnaire, ObsList = item.norreza_AnswerCompanies.Where(obs => obs.Observation != null).Select(obs => new { Observation = obs, Type = obs.norreza_ObservationType, Partition = obs.IdQuestion != null ? obs.norreza_Question.norreza_QuestionnairePartition : null }) }).OrderBy(item => item.Inspection.FactDate).ThenBy(item => item.Inspection.IdInsp).ToList();
                    foreach (var r in results)
                    {
                        NORREZA_InspectionCompany insp = new NORREZA_InspectionCompany(r.Inspection);
                        // Unlike the partition branch, no questionnaire is assigned to the
                        // inspection here.
                        insp.Observations = new ObservableCollection<NORREZA_IObservation>();
                        List<NORREZA_AnswerObservCompany> specials = new List<NORREZA_AnswerObservCompany>();
                        foreach (var tuple in r.ObsList)
                        {
                            var t = tuple;
                            specials.Add(new NORREZA_AnswerObservCompany(t.Observation));
                        }
                        specials = specials.OrderBy(obs => obs.ID, new QuestionInPartitionComparer()).ToList();
                        foreach (NORREZA_AnswerObservCompany obs in specials)
                        {
                            insp.Observations.Add(obs);
                        }
                        returnValue.Add(insp);
                    }
                }
            }

            // The context is already disposed at this point, so callers get only what the query
            // loaded.
            return returnValue;
        }

        #endregion Private Members
    }
}

/*
 * Gathers inspections of one kind whose fact date lies in a range, optionally narrowed by ship,
 * inspector and questionnaire, and wraps each with its answered observations for statistics. The
 * one method builds a query on a single context, projects each inspection with its related
 * entities and materializes it with ToList before the context is disposed, then builds wrapper
 * objects from the loaded rows. A partition filter takes effect only when a questionnaire is also
 * given. Each inspection's observations are sorted with QuestionInPartitionComparer on their ID.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DBServices.EDM;
using DBServices.NORREZA.PlannedInspections;
using DBServices.UsualEntity;

namespace DBServices.NORREZA {
    public static partial class Statistics {
        private static List<NORREZA_IPlannedInspection> GetStatisticObservationsByInspFlotInner(DateTime dateFrom, DateTime dateTo, NORREZA_Questionnaire questionnaire, NORREZA_QuestionnairePartition partition, NORREZA_Inspector inspector, Ship ship) {
            var result = new List<NORREZA_IPlannedInspection>();
            using (var ctx = MainEntity.CreateCurrentContext()) {
                // Rows without a fact date are dropped, and both bounds are inclusive, so with
                // dateTo at 00:00 of a day a FactDate later that same day is left out.
                var items = ctx.norreza_InspFlotInners.Where(item => item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo);
                if (ship != null) items = items.Where(item => item.IdShip == ship.Id);
                if (inspector != null) items = items.Where(item => item.IdInspector == inspector.Id);
                if (questionnaire != null) items = items.Where(item => item.IdQuestionnaire == questionnaire.Id);
                // A partition without a questionnaire is ignored and the else branch runs instead.
                if (questionnaire != null && partition != null) {
                    // Navigation entities are named in the projection so they are fetched in this
                    // query while the context is still open; only observations with text whose
                    // question belongs to the partition are kept, so answers without a question
                    // are dropped.
                    var lst = items.Select(insp => new { Inspection = insp, Inspector = insp.norreza_Inspector, InspName = insp.norreza_InspectionName, Insp = insp.norreza_InspectionName.norreza_Inspection,
                        ObsList = insp.norreza_AnswerFlotInners.Where(obs => obs.Observation != null).Where(obs => obs.IdQuestion != null && obs.norreza_Question.IdQuestPartition == partition.Id).Select(obs => new { Observation = obs, Type = obs.norreza_ObservationType, Partition = obs.norreza_Question.norreza_QuestionnairePartition }) }).ToList();
                    foreach (var e in lst) {
                        var item = new NORREZA_InspectionFlotInner(e.Inspection);
                        item.LoadShip();
                        // Every item here matched the given questionnaire, so the argument is
                        // assigned directly; the other branch leaves this property unset.
                        item.Questionnaire = questionnaire;
                        item.Observations = new ObservableCollection<NORREZA_IObservation>();
                        var lstObs = new List<NORREZA_AnswerObservFlotInner>();
                        foreach (var ele in e.ObsList) {
                            var obs = ele;
                            lstObs.Add(new NORREZA_AnswerObservFlotInner(obs.Observation));
                        }
                        // Observations are ordered by ID through the comparer rather than the
                        // order the query returned them in.
                        lstObs = lstObs.OrderBy(obs => obs.ID, new QuestionInPartitionComparer()).ToList();
                        foreach (var ele in lstObs) {
                            var obs = ele;
                            item.Observations.Add(obs);
                        }
                        result.Add(item);
                    }
                } else {
                    // Here an observation without a question is kept, with a null partition,
                    // instead of being filtered out.
                    var lst = items.Select(insp => new { Inspection = insp, Inspector = insp.norreza_Inspector, InspName = insp.norreza_InspectionName, Insp = insp.norreza_InspectionName.norreza_Inspection, Questionnaire = insp.norreza_Questionnaire,
                        ObsList = insp.norreza_AnswerFlotInners.Where(obs => obs.Observation != null).Select(obs =>
                            new { Observation = obs, Type = obs.norreza_ObservationType,
                                Partition = obs.IdQuestion != null ? obs.norreza_Question.norreza_QuestionnairePartition : null }) }).ToList();
                    foreach (var e in lst) {
                        var item = new NORREZA_InspectionFlotInner(e.Inspection);
                        item.LoadShip();
                        item.Observations = new ObservableCollection<NORREZA_IObservation>();
                        var lstObs = new List<NORREZA_AnswerObservFlotInner>();
                        foreach (var ele in e.ObsList) {
                            var obs = ele;
                            lstObs.Add(new NORREZA_AnswerObservFlotInner(obs.Observation));
                        }
                        lstObs = lstObs.OrderBy(obs => obs.ID, new QuestionInPartitionComparer()).ToList();
                        foreach (var ele in lstObs) {
                            var obs = ele;
                            item.Observations.Add(obs);
                        }
                        result.Add(item);
                    }
                }
            }
            // An empty list is returned when nothing matches.
            return result;
        }
    }
}

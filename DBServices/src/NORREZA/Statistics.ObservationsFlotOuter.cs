/*
 * Loads the inspection records in norreza_InspFlotOuters whose FactDate falls in a date range and
 * returns each one as a NORREZA_InspectionFlotOuter carrying its observations. The ship, inspector
 * and questionnaire arguments each narrow the query when they are not null. When both
 * questionnaire and partition are given, only observations on questions in that partition are
 * kept. Otherwise every answer with a non-null Observation is kept. In both branches the answers
 * are wrapped, sorted by ID with QuestionInPartitionComparer, and then placed in a new
 * ObservableCollection.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Collections.ObjectModel;
using DBServices.UsualEntity;
using DBServices.EDM;
using BaseLib;
using DBServices.NORREZA.PlannedInspections;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data;

namespace DBServices.NORREZA
{
    public static partial class Statistics
    {
        #region методы : сбор статистики

        /// <summary>
        /// dateFrom and dateTo are both inclusive, and records with a null FactDate are never
        /// returned. A null filter argument means no restriction on that field. Returns an empty
        /// list when nothing matches.
        /// </summary>
        private static List<NORREZA_IPlannedInspection> GetStatisticObservationsByInspFlotOuter(DateTime dateFrom, DateTime dateTo, NORREZA_Questionnaire questionnaire, NORREZA_QuestionnairePartition partition, NORREZA_Inspector inspector, Ship ship)
        {
            var list = new List<NORREZA_IPlannedInspection>();

            // The context is disposed when this block ends, so every query is materialised with
            // ToList inside it.
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // The query is deferred: the filters added below are composed into it and run only
                // when ToList is called.
                var query =
                    from item in context.norreza_InspFlotOuters
                    where item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo
                    select item;

                if (ship != null) query = query.Where(item => item.IdShip == ship.Id);
                if (inspector != null) query = query.Where(item => item.IdInspector == inspector.Id);

                // This filter also applies in the summary branch when a questionnaire is given
                // without a partition, so that report then covers a single questionnaire.
                if (questionnaire != null) query = query.Where(item => item.IdQuestionnaire == questionnaire.Id);

                //ОТЧЕТ ПО ОПРОСНОМУ ЛИСТУ (ВЫБРАННАЯ ИНФОРМАЦИЯ ПО СЕКЦИИ ИЗ ОДНОГО ОПРОСНИКА)

                if (questionnaire != null && partition != null)
                {
                    // Inspector and the answers are projected in the same query. An answer is kept
                    // only if its Observation is not null, its IdQuestion is not null, and its
                    // question's IdQuestPartition equals partition.Id.
                    var inspectionList = from item in query
                                         select new
                                         {
                                             Inspection = item,
                                             Inspector = item.norreza_Inspector,
                                             ObsList = item.norreza_AnswerFlotOuters.Where(obs => obs.Observation != null)
                                                                                .Where(obs => obs.IdQuestion != null && obs.norreza_Question.IdQuestPartition == partition.Id)
                                                                                .Select(obs => new
                                                                                {
                                                                                    Observation = obs,
                                                                                    Type = obs.norreza_ObservationType,
                                                                                    Partition = obs.norreza_Question.norreza_QuestionnairePartition
                                                                                })
                                         };

                    foreach (var insp in inspectionList.ToList())
                    {
                        // Each wrapper is built from the loaded entity.
                        var x = new NORREZA_InspectionFlotOuter(insp.Inspection);

                        //корректировка участников и временных характеристик осмотра
                        x.LoadShip();
                        // The questionnaire argument is assigned directly; the summary branch
                        // makes no such assignment.
                        x.Questionnaire = questionnaire;

                        //корректировка наблюдений
                        x.Observations = new ObservableCollection<NORREZA_IObservation>();

                        // Answers are gathered into a temporary list first so they can be sorted
                        // before Observations receives them.
                        List<NORREZA_AnswerObservFlotOuter> tempObsList = new List<NORREZA_AnswerObservFlotOuter>();

                        foreach (var item in insp.ObsList)
                        {
                            var o = item;
                            tempObsList.Add(new NORREZA_AnswerObservFlotOuter(o.Observation));
                        }

                        // OrderBy is a stable sort, so answers whose IDs compare equal under
                        // QuestionInPartitionComparer keep the order the query returned them in.
                        tempObsList = tempObsList
                                                .OrderBy(obs => obs.ID, new QuestionInPartitionComparer())
                                                .ToList();

                        foreach (var item in tempObsList)
                        {
                            var o = item;
                            x.Observations.Add(o);
                        }

                        list.Add(x);
                    }
                }
                else

                //СВОДНЫЙ ОТЧЕТ (НАБЛЮДЕНИЯ ИЗ РАЗНЫХ ОПРОСНИКОВ)
                {
                    // No partition filter is applied here. Partition is set to null when
                    // IdQuestion is null, so answers that are not tied to a question are still
                    // included.
                    var inspectionList = from item in query
                                         select new
                                         {
                                             Inspection = item,
                                             Inspector = item.norreza_Inspector,
                                             Questionnaire = item.norreza_Questionnaire,
                                             ObsList = item.norreza_AnswerFlotOuters.Where(obs => obs.Observation != null)
                                                                                .Select(obs => new
                                                                                {
                                                                                    Observation = obs,
                                                                                    Type = obs.norreza_ObservationType,
                                                                                    Partition = obs.IdQuestion != null ? obs.norreza_Question.norreza_QuestionnairePartition : null
                                                                                })
                                         };

                    // The steps match the partition branch, except that Questionnaire is not
                    // assigned on the wrapper.
                    foreach (var insp in inspectionList.ToList())
                    {
                        var x = new NORREZA_InspectionFlotOuter(insp.Inspection);

                        //корректировка участников и временных характеристик осмотра
                        x.LoadShip();

                        //корректировка наблюдений
                        x.Observations = new ObservableCollection<NORREZA_IObservation>();

                        List<NORREZA_AnswerObservFlotOuter> tempObsList = new List<NORREZA_AnswerObservFlotOuter>();

                        foreach (var item in insp.ObsList)
                        {
                            var o = item;
                            tempObsList.Add(new NORREZA_AnswerObservFlotOuter(o.Observation));
                        }

                        // The same ordering is used as in the partition branch, so both reports
                        // list observations consistently.
                        tempObsList = tempObsList
                                                .OrderBy(obs => obs.ID, new QuestionInPartitionComparer())
                                                .ToList();

                        foreach (var item in tempObsList)
                        {
                            var o = item;
                            x.Observations.Add(o);
                        }

                        list.Add(x);
                    }
                }
            }

            // Inspections appear in the order the database returned them, since only the
            // observations inside each one are sorted.
            return list;
        }

        #endregion
    }
}

/*
 * Checks NORREZA questionnaire matching, the IDQ check and the answer counts of a fleet
 * inspection. Questionnaires and answers are built in memory by helper methods. Answers are filled
 * in through the NORREZA_IAnswer interface, the element type of the inspection's Answers
 * collection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DBServices.NORREZA;
using DBServices.NORREZA.PlannedInspections;
using Xunit;

namespace Tests.Domains
{
    public class NorrezaTests
    {
        private static NORREZA_Questionnaire Questionnaire(string idq, string version, string name)
        {
            return new NORREZA_Questionnaire { IDQ = idq, Version = version, Name = name };
        }

        [Fact]
        public void QuestionnaireComparer_MatchesImportedQuestionnairesByIDQAndVersion()
        {
            var imported = new List<NORREZA_Questionnaire> { Questionnaire("IDQ_1", "1.0.0", "Deck") };
            var comparer = new QuestionnaireComparer();

            // Only IDQ and Version decide a match: a changed Name still matches, while a different
            // version or IDQ does not.
            Assert.Contains(Questionnaire("IDQ_1", "1.0.0", "Deck, edited"), imported, comparer);
            Assert.DoesNotContain(Questionnaire("IDQ_1", "1.0.1", "Deck"), imported, comparer);
            Assert.DoesNotContain(Questionnaire("IDQ_2", "1.0.0", "Deck"), imported, comparer);
        }

        [Fact]
        public void IsCorrectIDQ_RejectsTheSirePrefix()
        {
            // An IDQ like SIRE_2011 is refused and IDQ_7 is accepted.
            Assert.False(Questionnaire("SIRE_2011", "1", "SIRE").IsCorrectIDQ());
            Assert.True(Questionnaire("IDQ_7", "1", "Own").IsCorrectIDQ());
        }

        private static NORREZA_IAnswer Answer(int idQuestion, string observation)
        {
            // The concrete class is created, but its members are set through the interface type
            // that the collection holds.
            NORREZA_IAnswer answer = new NORREZA_AnswerObservFlotInner();
            answer.IdQuestion = idQuestion;
            answer.Observation = observation;
            return answer;
        }

        [Fact]
        public void AnswerObservationCount_CountsAnswersToAQuestionWithAFinding()
        {
            var inspection = new NORREZA_InspectionFlotInner();
            inspection.Answers = new ObservableCollection<NORREZA_IAnswer>
            {
                Answer(3, "Log book not signed"),
                Answer(4, null),
                Answer(0, "Without a question"),
            };

            // All three answers count toward AnswerCount. Only the answer to question 3 counts as
            // an observation, because question 4 has no observation text and the third answer has
            // question id 0.
            Assert.Equal(3, inspection.AnswerCount);
            Assert.Equal(1, inspection.AnswerObservationCount);
        }
    }
}

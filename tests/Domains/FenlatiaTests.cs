/*
 * Checks two setters in the FENLATIA domain: each assignment to a question's ID splits it into
 * partition number and number, and a choice answer can be set back to null.
 */
using DBServices;
using DBServices.FENLATIA;
using Xunit;

namespace Tests.Domains
{
    public class FenlatiaTests
    {
        [Fact]
        public void Question_NewId_IsSplitAgain()
        {
            var question = new IE_Question();
            question.ID = "3.12";
            Assert.Equal(3, question.PartitionNum);

            // Reassigning the ID splits it again: "5.7" replaces partition 3 with 5 and sets
            // Number to the text after the dot.
            question.ID = "5.7";

            Assert.Equal(5, question.PartitionNum);
            Assert.Equal("7", question.Number);
        }

        [Fact]
        public void Answer_ChoiceCanBeResetToUnanswered()
        {
            var answer = new IE_Answer { Question = new IE_Question { QuestionType = QuestionType.Choice } };
            answer.AnswerChoice = AnswerChoice.Yes;

            answer.AnswerChoice = null;

            Assert.Null(answer.AnswerChoice);
        }
    }
}

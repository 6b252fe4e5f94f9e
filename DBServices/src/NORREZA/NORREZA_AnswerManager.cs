/*
 * Chooses one of three answer classes by inspection category and holds the chosen instance. One
 * constructor creates a blank answer for a given category. The other finds the category from the
 * exact runtime type of an existing answer and builds a new answer of that type with the same Id,
 * plus IdShip for the outer fleet case. Static helpers send counting and loading of answers for a
 * planned inspection to the class that matches its category. An unknown category gives a null
 * Answer, a count of -1 or a null collection.
 */
using DBServices.NORREZA.PlannedInspections;

namespace DBServices.NORREZA
{
    public class NORREZA_AnswerManager
    {
        private NORREZA_IAnswer _answer;
        private InspectionCategory _category;

        public NORREZA_IAnswer Answer { get { return this._answer; } }
        public InspectionCategory Category { get { return this._category; } }

        public NORREZA_AnswerManager(InspectionCategory category)
        {
            this._category = category;
            switch (this._category)
            {
                case InspectionCategory.Company: this._answer = new NORREZA_AnswerObservCompany(); break;
                case InspectionCategory.FlotInner: this._answer = new NORREZA_AnswerObservFlotInner(); break;
                case InspectionCategory.FlotOuter: this._answer = new NORREZA_AnswerObservFlotOuter(); break;
                // Any other category, None included, leaves Answer null, so callers must check it.
                default: this._answer = null; break;
            }
        }

        public NORREZA_AnswerManager(NORREZA_IAnswer answerCopyFrom)
        {
            // A null answerCopyFrom throws NullReferenceException inside getCategory when GetType
            // is called.
            this._category = getCategory(answerCopyFrom);
            switch (this._category)
            {
                case InspectionCategory.Company: this._answer = new NORREZA_AnswerObservCompany(answerCopyFrom.Id); break;
                case InspectionCategory.FlotInner: this._answer = new NORREZA_AnswerObservFlotInner(answerCopyFrom.Id); break;
                // The cast holds because FlotOuter is returned only when the source type is
                // exactly NORREZA_AnswerObservFlotOuter.
                case InspectionCategory.FlotOuter: this._answer = new NORREZA_AnswerObservFlotOuter(answerCopyFrom.Id, ((NORREZA_AnswerObservFlotOuter)answerCopyFrom).IdShip); break;
                default: this._answer = null; break;
            }
        }

        public static int GetCountForInsp(NORREZA_IPlannedInspection insp)
        {
            switch (NORREZA_InspectionManager.GetInspCategory(insp))
            {
                case InspectionCategory.Company: return NORREZA_AnswerObservCompany.GetCountForInsp(insp);
                case InspectionCategory.FlotInner: return NORREZA_AnswerObservFlotInner.GetCountForInsp(insp);
                case InspectionCategory.FlotOuter: return NORREZA_AnswerObservFlotOuter.GetCountForInsp(insp);
                // -1 tells an unknown category apart from a real count of zero.
                default: return -1;
            }
        }

        public static System.Collections.ObjectModel.ObservableCollection<NORREZA_IAnswer> GetForInspection(NORREZA_IPlannedInspection insp)
        {
            switch (NORREZA_InspectionManager.GetInspCategory(insp))
            {
                case InspectionCategory.Company: return NORREZA_AnswerObservCompany.GetAnswersForInspection(insp);
                case InspectionCategory.FlotInner: return NORREZA_AnswerObservFlotInner.GetAnswersForInspection(insp);
                case InspectionCategory.FlotOuter: return NORREZA_AnswerObservFlotOuter.GetAnswersForInspection(insp);
                default: return null;
            }
        }

        private static InspectionCategory getCategory(NORREZA_IAnswer answer)
        {
            // The types are compared exactly, not with is-checks, so a subclass of any of the
            // three maps to None and gives a null Answer.
            if (answer.GetType() == typeof(NORREZA_AnswerObservCompany)) return InspectionCategory.Company;
            else if (answer.GetType() == typeof(NORREZA_AnswerObservFlotInner)) return InspectionCategory.FlotInner;
            else if (answer.GetType() == typeof(NORREZA_AnswerObservFlotOuter)) return InspectionCategory.FlotOuter;
            else return InspectionCategory.None;
        }
    }
}

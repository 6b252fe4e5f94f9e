/*
 * Binds one questionnaire question to its inspection, partition and answer for display and
 * editing, and raises PropertyChanged when the answer is replaced. Flags derived from the answer's
 * Id tell whether the answer is stored (Id above zero) or new (Id zero). The static builder pairs
 * every question of a partition with the inspection's matching answer. The constructor creates a
 * blank answer only when an inspection exists.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;
using DBServices.NORREZA.PlannedInspections;

namespace DBServices.NORREZA
{
    public class NORREZA_Question_Answer : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        NORREZA_Question _question;
        NORREZA_IAnswer _answer;
        NORREZA_IPlannedInspection _inspection;
        NORREZA_QuestionnairePartition _partition;

        public NORREZA_Question Question
        {
            get { return _question; }
        }

        public NORREZA_IAnswer Answer
        {
            get { return _answer; }
        }

        public NORREZA_IPlannedInspection Inspection
        {
            get { return _inspection; }
        }

        public NORREZA_QuestionnairePartition Partition
        {
            get { return _partition; }
        }

        public bool HasAnswer { get { return _answer != null && _answer.Id > 0; } }

        public bool IsNewAnswer { get { return _answer != null && _answer.Id == 0; } }

        public bool IsAnswerReadyForAdding
        {
            get
            {
                // True only for a new answer in which at least one of Answer, Comment or
                // Observation holds non-whitespace text. For example, Answer "  ", Comment null
                // and Observation "ok" gives true.
                if (_answer != null && _answer.Id == 0)
                {
                    if (_answer.Answer != null && _answer.Answer.Trim() != String.Empty)
                        return true;

                    if (_answer.Comment != null && _answer.Comment.Trim() != String.Empty)
                        return true;

                    if (_answer.Observation != null && _answer.Observation.Trim() != String.Empty)
                        return true;
                }

                return false;
            }
        }

        public bool RequiredAnswer
        {
            // True when there is no inspection, or when an answer exists with a non-zero Id.
            get { return _inspection == null || (_answer != null && _answer.Id != 0); }
        }

        public bool ShowOnlyQuestion
        {
            // Shows only the question when there is no inspection or no saved answer, meaning the
            // answer is null or has Id 0.
            get { return _inspection == null || _answer == null || _answer.Id == 0; }
        }

        public void ClearAnswer()
        {
            // Needs a non-null inspection and question, since both are dereferenced here. The
            // blank answer comes from a manager chosen by the inspection's category and replaces
            // any current answer.
            _answer = new NORREZA_AnswerManager(NORREZA_InspectionManager.GetInspCategory(_inspection)).Answer;
            _answer.IdInsp = _inspection.Id;
            _answer.IdQuestion = _question.Id;
            _answer.Question = _question;

            // An empty property name tells binding listeners that every property may have changed,
            // since all the derived flags depend on the answer.
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }

        public NORREZA_Question_Answer(NORREZA_IPlannedInspection insp, NORREZA_QuestionnairePartition partition, NORREZA_Question question, NORREZA_IAnswer answer, bool createEmptyAnswerIfNull = true)
        {
            _question = question;
            _partition = partition;
            _inspection = insp;

            // A blank answer is made only when none is given, the flag allows it and an inspection
            // exists. Otherwise the given answer is kept, even if it is null.
            if (answer == null && createEmptyAnswerIfNull && insp != null)
                ClearAnswer();
            else
                _answer = answer;
        }

        public static ObservableCollection<NORREZA_Question_Answer> GetQuestion_AnswerCollection(NORREZA_IPlannedInspection insp, NORREZA_QuestionnairePartition partition)
        {
            ObservableCollection<NORREZA_Question_Answer> collection = new ObservableCollection<NORREZA_Question_Answer>();

            ObservableCollection<NORREZA_IAnswer> answers = insp != null ? insp.Answers : null;

            foreach (NORREZA_Question item in partition.Questions)
            {

                // Takes the first answer whose IdQuestion matches and ignores any later matches.
                // With no inspection the answer is null.
                NORREZA_IAnswer answer = answers == null ? null : answers.Where(i => i.IdQuestion == item.Id).FirstOrDefault();

                // With no inspection the flag is false, and the constructor would skip creating a
                // blank answer in that case anyway.
                NORREZA_Question_Answer question_answer = insp != null ?
                                                        new NORREZA_Question_Answer(insp, partition, item, answer) :
                                                        new NORREZA_Question_Answer(insp, partition, item, answer, false);
                collection.Add(question_answer);
            }

            return collection;
        }
    }
}

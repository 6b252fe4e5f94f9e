/*
 * Pairs one questionnaire question with its answer for an inspection and a partition, and raises
 * PropertyChanged for binding. GetQuestion_AnswerCollection matches each question with the
 * inspection answer that has the same IdQuestion. When an inspection is given and no answer
 * exists, a blank IE_Answer linked to that inspection and question is created. An answer with Id 0
 * counts as new and unsaved, and one with a positive Id counts as stored.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;


namespace DBServices.FENLATIA
{
    public class IE_Question_Answer:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        IE_Question _question;
        IE_Answer _answer;
        IE_Inspection _inspection;
        IE_QuestionnairePartition _partition;


        public IE_Question Question
        {
            get { return _question; }
        }

        public IE_Answer Answer
        {
            get { return _answer; }
        }

        public IE_Inspection Inspection
        {
            get { return _inspection; }
        }

        public IE_QuestionnairePartition Partition
        {
            get { return _partition; }
        }

        public bool HasAnswer
        {
            get {
                return _answer != null && _answer.Id > 0;
            }
        }

        public bool IsNewAnswer
        {
            get {
                return _answer != null && _answer.Id == 0;
            }
        }

        /// <summary>
        /// True only for a new answer (Id 0) that has some content: non-blank Answer, AnswerComment
        /// or Observation text after trimming, or an AnswerMatrix with at least one entry.
        /// </summary>
        public bool IsAnswerReadyForAdding {
            get
            {
                if (_answer != null && _answer.Id == 0)
                    return (_answer.Answer != null && _answer.Answer.Trim() != string.Empty)
                        || (_answer.AnswerMatrix != null && _answer.AnswerMatrix.Count > 0)
                        || (_answer.AnswerComment!=null && _answer.AnswerComment.Trim() != string.Empty)
                        || (_answer.Observation != null && _answer.Observation.Trim() != string.Empty);
                else
                    return false;
            }
        
        }

        /// <summary>
        /// True when there is no inspection or the answer is already stored; a new blank answer
        /// gives false.
        /// </summary>
        public bool RequiredAnswer {
            get {
                return _inspection == null || (_answer != null && _answer.Id != 0);
            }
        }

        public bool  ShowOnlyQuestion
        {
            get {
                return _inspection == null || _answer == null || _answer.Id == 0;
            }
        }

        /// <summary>
        /// Replaces the answer with a blank one. _inspection and _question must not be null here.
        /// The empty property name signals that all properties changed.
        /// </summary>
        public void ClearAnswer() {
            _answer = new IE_Answer();
            _answer.IdInspection = _inspection.Id;
            _answer.IdQuestion = _question.Id;
            _answer.Question = _question;
            OnPropertyChanged(new PropertyChangedEventArgs(""));

        }


        public IE_Question_Answer(IE_Inspection insp, IE_QuestionnairePartition partition, 
            IE_Question question, IE_Answer answer, bool createEmptyAnswerIfNull =true) {
            _question = question;
            _partition = partition;
            _inspection = insp;
            // A blank answer is made only when none is given, creation is allowed and an
            // inspection exists. Otherwise the given answer, possibly null, is kept.
            if (answer == null && createEmptyAnswerIfNull && insp != null)
                ClearAnswer();
            else
                _answer = answer;
            // Also links an answer that was passed in to this question.
            if (_answer != null) _answer.Question = question;
        }        


        public static ObservableCollection<IE_Question_Answer> GetQuestion_AnswerCollection(IE_Inspection insp, IE_QuestionnairePartition partition, ObservableCollection<IE_Question> questions)
        {
            ObservableCollection<IE_Question_Answer> result = new ObservableCollection<IE_Question_Answer>();

            // Without an inspection there are no answers, so every pair gets a null answer.
            var answers =insp == null ? null: insp.Answers;
            foreach (var item in questions)
            {
                IE_Answer answer = null;
                if (answers != null) {
                    // If several answers share an IdQuestion, only the first one is used.
                    answer = answers.Where(i => i.IdQuestion == item.Id).FirstOrDefault();
                }
                // Without an inspection, creating a blank answer is turned off, which also keeps
                // ClearAnswer from dereferencing a null inspection.
                IE_Question_Answer question_Answer = insp != null
                    ? new IE_Question_Answer(insp, partition, item, answer)
                    : new IE_Question_Answer(insp, partition, item, answer,false);
                result.Add(question_Answer);
            }
           
            return result;
        }

        
    }
}

/*
 * Wraps one questionnaire partition database row so the UI can bind to it, and tracks the
 * questions and answers that belong to it. GetAllForQuestionnaire loads a questionnaire's
 * partitions together with their questions, wraps each one and links it back to the questionnaire.
 * The Questions getter builds its wrapper list on first read and sorts it. The Add, Refresh and
 * Delete methods then keep that list in order and raise change notifications. The answer counters
 * read Questions_Answers, which callers must assign, and RefreshAnswersStatistic tells bindings to
 * re-read all of them.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;
using BaseLib.Tree;

namespace DBServices.FENLATIA
{
    /// <summary>
    /// аннкетный раздел вопроса
    /// </summary>
    public class IE_QuestionnairePartition : Entity
    {
        /// <summary>
        /// Passed to every base constructor, so each wrapper is tied to this entity set.
        /// </summary>
        internal static string EntitySetName { get { return "QuestionnairePartitions"; } }
        internal static string EntityName { get { return "QuestionnairePartition"; } }
        #region объект данных
        /// <summary>
        /// Typed view of the base class's _entityObj; getting and setting here changes the stored
        /// object itself.
        /// </summary>
        private QuestionnairePartition _entity
        {
            get { return (QuestionnairePartition)_entityObj; }
            set { _entityObj = value; }
        }
        public override int Id { get { return _entity.IdQuestPartition; } }
        public int IdQuestionnaire
        {
            get { return _entity.IdQuestionnaire; }
            set { _entity.IdQuestionnaire = value; }
        }
        public String Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }
        public int Number
        {
            get { return _entity.Number; }
            set
            {
                // Each loaded question's PartitionNum is kept equal to this Number. Before the
                // Questions list is built, no question is touched.
                _entity.Number = value;
                if (Questions != null)
                {
                    foreach (IE_Question question in Questions)
                    {
                        question.PartitionNum = _entity.Number;
                    }
                }
                OnPropertyChanged(new PropertyChangedEventArgs("Number"));
            }
        }

        /// <summary>
        /// вопросник
        /// </summary>
        private IE_Questionnaire _questionnaire;
        public IE_Questionnaire Questionnaire
        {
            get { return _questionnaire; }
            set
            {
                _questionnaire = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Questionnaire"));
            }
        }

        /// <summary>
        /// вопросы
        /// </summary>
        private ObservableCollection<IE_Question> _questions;
        public ObservableCollection<IE_Question> Questions
        {
            get 
            {
                // The list is built only once the entity's Questions collection has been loaded.
                // Until then the getter returns null, and QuestionsCount falls back to
                // Questions_Answers.
                if (_questions == null && _entity.Questions.IsLoaded)
                {
                    _questions = new ObservableCollection<IE_Question>();

                    // Sorted by ID with the same comparer that AddToQuestionList uses, so the
                    // built list and later inserts follow one order.
                    foreach (Question question in _entity.Questions.OrderBy(q => q.ID, new QuestionInPartitionComparer()))
                        _questions.Add(new IE_Question(question));
                }
                return _questions; 
            }
            set
            {
                _questions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Questions"));
            }
        }

        /// <summary>
        /// вопросы с ответами
        /// </summary>
        private ObservableCollection<IE_Question_Answer> _questions_answers;
        public ObservableCollection<IE_Question_Answer> Questions_Answers
        {
            get { return _questions_answers; }
            set { _questions_answers = value; }
        }

        /// <summary>
        /// количество отвеченных вопросов
        /// </summary>
        public int AnswersCount
        {
            get { return Questions_Answers.Where(item => item.HasAnswer).Count(); }
        }

        /// <summary>
        /// количество ответов с замечаниями
        /// </summary>
        public int ObservationCount
        {
            get { return Questions_Answers.Where(item => item.HasAnswer && item.Answer.Observation != null).Count(); }
        }

        /// <summary>
        /// количество вопросов
        /// </summary>
        public int QuestionsCount
        {
            // Counts from the first source that exists: Questions, then Questions_Answers, else 0.
            get { return Questions != null ? Questions.Count : Questions_Answers != null ? Questions_Answers.Count : 0; }
        }

        /// <summary>
        /// признак, что не на все вопросы есть ответы
        /// </summary>
        public Boolean IsRequiredAnswers
        {
            // True when at least one question has no answer; an empty Questions_Answers gives 0 <
            // 0, which is false.
            get { return Questions_Answers.Where(item => item.HasAnswer).Count() < Questions_Answers.Count; }
        }

        public Boolean IsRequiredPaintRed
        {
            // Needs Questionnaire to be set, as GetAllForQuestionnaire does. Red marking is shown
            // only outside loaded-view mode.
            get { return Questionnaire.IsLoadedViewMode == false && IsRequiredAnswers; }
        }
        #endregion

        public IE_QuestionnairePartition()
            : base(EntitySetName)
        {
            // Creates a new, unsaved row for this wrapper.
            _entity = new QuestionnairePartition();
        }

        public IE_QuestionnairePartition(int id)
            : base(EntitySetName, id)
        {
        }

        /// <summary>
        /// Wraps a row that is already loaded and opens no context of its own.
        /// </summary>
        internal IE_QuestionnairePartition(QuestionnairePartition entity)
            : base(EntitySetName, entity)
        {
        }

        protected override void createContextAndEntity(int id)
        {
            _context = new IE_Context(Entity._connect);
            // Include loads the partition's questions in the same query. First throws when no
            // partition has this id.
            _entity = _context.QuestionnairePartitions.Include(IE_Question.EntitySetName).Where(item => item.IdQuestPartition == id).First();
        }

        /// <summary>
        /// список разделов для вопросника
        /// </summary>
        public static ObservableCollection<IE_QuestionnairePartition> GetAllForQuestionnaire(IE_Questionnaire questionnaire)
        {
            ObservableCollection<IE_QuestionnairePartition> Partitions = new ObservableCollection<IE_QuestionnairePartition>();
            // The context is disposed after the loop, so the wrappers keep only the rows it
            // loaded.
            using(IE_Context _context = new IE_Context(Entity._connect))
            {
                IE_QuestionnairePartition temp;
                // Including the questions lets each wrapper's Questions getter build its list
                // later without a live context. The partitions come back in Number order.
                foreach (QuestionnairePartition item in _context.QuestionnairePartitions.Include(IE_Question.EntitySetName).Where(item => item.IdQuestionnaire == questionnaire.Id).OrderBy(item => item.Number))
                {
                    temp = new IE_QuestionnairePartition(item);
                    temp.Questionnaire = questionnaire;
                    Partitions.Add(temp);
                }
            }
            return Partitions;
        }

        /// <summary>
        /// Признак, что по вопросам данного раздела имеются ответы
        /// </summary>
        public Boolean HasAnswers()
        {
            // Asks IE_Answer for a count of answers to this partition's questions; any count above
            // zero gives true.
            return IE_Answer.GetCountForPartitionQuestions(this) > 0;
        }

        /// <summary>
        /// Обновить статистику ответов, что бы в UI данные отображались с учётом всех изменений
        /// </summary>
        public void RefreshAnswersStatistic()
        {
            // An empty property name tells WPF-style bindings that every property changed, so all
            // of the counters are read again.
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }

        /// <summary>
        /// Добавить вопрос в список с сохранением порядка
        /// </summary>
        public void AddToQuestionList(IE_Question Obj)
        {
            // _questions must already exist, built by the Questions getter or set through its
            // setter. The new item is appended first and then sorted with the rest.
            _questions.Add(Obj);
            IOrderedEnumerable<IE_Question> sorted = _questions.OrderBy(item => item.ID, new QuestionInPartitionComparer());
            // A new collection replaces the old one instead of being reordered in place. Holders
            // of the old instance do not see the new order, which is why "Questions" is raised.
            _questions = new ObservableCollection<IE_Question>();
            foreach (IE_Question question in sorted)
                _questions.Add(question);
            OnPropertyChanged(new PropertyChangedEventArgs("Questions"));
            OnPropertyChanged(new PropertyChangedEventArgs("QuestionsCount"));
        }

        /// <summary>
        /// Заменить вопрос в списке
        /// </summary>
        public void RefreshToQuestionList(IE_Question Obj)
        {
            // Looks up the old entry by Id, so Obj can be a different instance. First throws if no
            // entry has that Id.
            IE_Question old = _questions.Where(item => item.Id == Obj.Id).First();
            _questions.Remove(old);
            // Re-inserting through AddToQuestionList puts the replacement in sorted position and
            // raises both notifications.
            AddToQuestionList(Obj);
        }

        /// <summary>
        /// Удалить вопрос из списка
        /// </summary>
        public void DeleteFromQuestionList(IE_Question Obj)
        {
            // Removes the item in place, because order is unchanged by a removal; Remove does
            // nothing if Obj is not in the list.
            _questions.Remove(Obj);
            OnPropertyChanged(new PropertyChangedEventArgs("Questions"));
            OnPropertyChanged(new PropertyChangedEventArgs("QuestionsCount"));
        }
    }
}

/*
 * Wraps one stored questionnaire partition and exposes its fields, its questions and statistics
 * over the question-answer pairs set on it. Questions are built from the entity's loaded
 * navigation collection, sorted with QuestionInPartitionComparer, or else fetched separately the
 * first time they are read, and kept in a cached collection. The counting properties read
 * Questions_Answers, which the caller must assign first, and RefreshAnswersStatistic tells
 * bindings to re-read all of them. Partitions of a questionnaire are loaded ordered by Number, and
 * the question-list methods keep the cached list sorted and raise change notices.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using DBServices;
using DBServices.EDM;

using System.Data.Objects.DataClasses;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Objects;

using System.Transactions;

using DBServices.UsualEntity;
using BaseLib;
using DBServices.EI;
using DBServices.NORREZA;

#endregion

namespace DBServices.NORREZA
{
    public class NORREZA_QuestionnairePartition : MainEntity
    {
        private NORREZA_Questionnaire _questionnaire;

        /// <summary>
        /// Built once from loaded data or by a separate fetch, then reused; the list methods below
        /// replace it with a re-sorted copy.
        /// </summary>
        private ObservableCollection<NORREZA_Question> _questions;

        /// <summary>
        /// Only ever filled through the Questions_Answers setter; nothing in this class loads it.
        /// </summary>
        private ObservableCollection<NORREZA_Question_Answer> _questions_answers;


        #region Поля

        /// <summary>
        /// Passed to every base constructor to name the entity set this wrapper belongs to.
        /// </summary>
        internal static string EntitySetName { get { return "norreza_QuestionnairePartitions"; } }

        /// <summary>
        /// Имя сущности
        /// </summary>
        internal static string EntityName { get { return "norreza_QuestionnairePartition"; } }

        /// <summary>
        /// The typed entity is stored in the base class's _entityObj field; this cast makes the two
        /// the same object.
        /// </summary>
        norreza_QuestionnairePartition _entity
        {
            get { return (norreza_QuestionnairePartition)_entityObj; }
            set { _entityObj = value; }
        }

        /// <summary>
        /// Id always reflects the entity key IdQuestPartition; the setter discards any value given.
        /// </summary>
        public override int Id
        {
            get { return this._entity.IdQuestPartition; }
            set { }
        }

        public int IdQuestionnaire
        {
            get { return this._entity.IdQuestionnaire; }
            set { this._entity.IdQuestionnaire = value; }
        }

        public string Name
        {
            get { return this._entity.Name; }
            set { this._entity.Name = value; }
        }
        public int Number
        {
            get { return this._entity.Number; }
            set { this._entity.Number = value; }
        }

        public ObservableCollection<NORREZA_Question> Questions 
        {
            get
            {
                // When the navigation collection is loaded the questions are wrapped and sorted
                // locally; otherwise they are fetched by partition Id. Either way the result is
                // cached and returned as is on later reads.
                if (_questions == null && _entity.norreza_Questions.IsLoaded)
                {
                    _questions = new ObservableCollection<NORREZA_Question>();
                    foreach (norreza_Question item in _entity.norreza_Questions.OrderBy(q => q.ID, new QuestionInPartitionComparer()))
                        _questions.Add(new NORREZA_Question(item));
                }
                else if (_questions == null)
                    _questions = NORREZA_Question.GetAllForPartition(Id);

                return _questions;
            }
            set
            {
                _questions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Questions"));
            }
        }

        public ObservableCollection<NORREZA_Question_Answer> Questions_Answers
        {
            get
            {
                return _questions_answers;
            }
            set
            {
                _questions_answers = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Questions_Answers"));
            }
        }

        public NORREZA_Questionnaire Questionnaire 
        {
            get
            {
                return _questionnaire;
            }
            set
            {
                _questionnaire = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Questionnaire"));
            }
        }

        public int AnswersCount
        {
            get
            {
                // Questions_Answers must be assigned before this is read, as Where on a null
                // source throws ArgumentNullException.
                return Questions_Answers.Where(item => item.HasAnswer).Count();
            }
        }

        public int ObservationCount
        {
            get
            {
                // Counts only answered items whose answer has an observation; with 5 answered and
                // 2 of them observed, this gives 2.
                return Questions_Answers.Where(item => item.HasAnswer && item.Answer.Observation != null).Count();
            }
        }


        public int QuestionsCount
        {
            get
            {
                // Reading Questions can itself trigger the lazy load, so Questions_Answers is used
                // only if that yields null, and 0 if both are null.
                return Questions != null ? Questions.Count : Questions_Answers != null ? Questions_Answers.Count : 0;
            }
        }

        public bool IsRequiredAnswers
        {
            get
            {
               // True while any pair is unanswered: 3 answered out of 4 gives 3 < 4, true; an
               // empty list gives 0 < 0, false.
               return Questions_Answers.Where(item => item.HasAnswer).Count() < Questions_Answers.Count;
            }
        }

        public bool IsRequiredPaintRed
        {
            get
            {
                // Needs Questionnaire to be set; a view mode flag that is null or true always
                // yields false, and only an explicit false defers to IsRequiredAnswers.
                return Questionnaire.IsLoadedViewMode.HasValue && !Questionnaire.IsLoadedViewMode.Value ? IsRequiredAnswers : false;
            }
        }


	#endregion

        public NORREZA_QuestionnairePartition()
            : base(EntitySetName)
        {
            // A new, unsaved entity so that every property setter has something to write to.
            _entity = new norreza_QuestionnairePartition();
        }

        public NORREZA_QuestionnairePartition(int id)
            : base(EntitySetName, id)
        {

        }

        internal NORREZA_QuestionnairePartition(norreza_QuestionnairePartition entity)
            : base(EntitySetName, entity)
        {
            // The questions are prebuilt only when both the questionnaire reference and the
            // questions collection count as loaded; otherwise the Questions getter builds them on
            // first read.
            if (_entity.norreza_QuestionnaireReference.IsLoaded && _entity.norreza_Questions.IsLoaded)
            {
                ObservableCollection<NORREZA_Question> tempQuestions = new ObservableCollection<NORREZA_Question>();

                foreach (var item in _entity.norreza_Questions.OrderBy(item => item.ID, new QuestionInPartitionComparer()))
                    tempQuestions.Add(new NORREZA_Question(item));

                _questions = tempQuestions;
            }
        }


        protected override void createContextAndEntity(int id)
        {
            // This path uses its own context and eagerly includes the questions; First throws
            // InvalidOperationException when no partition has this id.
            _context = CreateCurrentContext();

            _entity = _context.norreza_QuestionnairePartitions.Include(NORREZA_Question.EntitySetName)
                .Where(item => item.IdQuestPartition == id).First();

            ObservableCollection<NORREZA_Question> tempQuestions = new ObservableCollection<NORREZA_Question>();
            foreach (var item in _entity.norreza_Questions.OrderBy(item => item.ID, new QuestionInPartitionComparer()))
                tempQuestions.Add(new NORREZA_Question(item));
            
            _questions = tempQuestions;
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_QuestionnairePartition();
        }

        public void RefreshAnswersStatistic()
        {
            // An empty property name notifies bindings that every property may have changed, so
            // counters such as AnswersCount and ObservationCount are read again.
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }

        #region "Загрузка данных"

        public static ObservableCollection<NORREZA_QuestionnairePartition> GetAllForQuestionnaire(NORREZA_Questionnaire questionnaire
            , bool loadQuestions = true)
        {
            ObservableCollection<NORREZA_QuestionnairePartition> tempIAAs = new ObservableCollection<NORREZA_QuestionnairePartition>();

            // All partitions for one call are read through this one context and come back ordered
            // by Number.
            MainContext context = CreateCurrentContext();

            NORREZA_QuestionnairePartition partItem;

            // Including the questions lets the constructor prebuild the list; without them each
            // partition fetches its questions only when Questions is first read.
            if (loadQuestions)
            {
                foreach (var item in context.norreza_QuestionnairePartitions.Include(NORREZA_Question.EntitySetName).Where(item => item.IdQuestionnaire == questionnaire.Id).OrderBy(item => item.Number))
                {
                    partItem = new NORREZA_QuestionnairePartition(item);
                    // Each partition gets the caller's questionnaire object, which
                    // IsRequiredPaintRed reads through Questionnaire.
                    partItem.Questionnaire = questionnaire;
                    tempIAAs.Add(partItem);
                }
            }
            else
            {
                foreach (var item in context.norreza_QuestionnairePartitions.Where(item => item.IdQuestionnaire == questionnaire.Id).OrderBy(item => item.Number))
                {
                    partItem = new NORREZA_QuestionnairePartition(item);
                    partItem.Questionnaire = questionnaire;
                    tempIAAs.Add(partItem);
                }
            }
            return tempIAAs;
        }

        #endregion
        
        public void Save(bool AlwaysSaveInDB = false)
        {
            // SaveOptions.None neither detects changes first nor accepts them afterwards, so saved
            // changes stay pending in the context; the default overload does both.
            if (AlwaysSaveInDB)
                _context.SaveChanges(SaveOptions.None);
            else
                _context.SaveChanges();
        }

        public void AddToQuestionList(NORREZA_Question Obj)
        {
            // Going through Questions makes sure the list exists before the add; the re-sort then
            // builds a new collection, so code still holding the old one sees the added item
            // unsorted.
            Questions.Add(Obj);
            var OrederedList = _questions.OrderBy(item => item.ID, new QuestionInPartitionComparer());
            _questions = new ObservableCollection<NORREZA_Question>();
            foreach (var item in OrederedList)
                _questions.Add(item);
            OnPropertyChanged(new PropertyChangedEventArgs("Questions"));
            OnPropertyChanged(new PropertyChangedEventArgs("QuestionsCount"));
        }

        public void RefreshToQuestionList(NORREZA_Question Obj)
        {
            // First throws InvalidOperationException when no cached question has the same Id; a
            // match is replaced by removing it and re-adding Obj in sorted position.
            NORREZA_Question forRemove = Questions.Where(item => item.Id == Obj.Id).First();
            _questions.Remove(forRemove);
            AddToQuestionList(Obj);
        }

        public void DeleteFromQuestionList(NORREZA_Question Obj)
        {
            // Works on _questions directly, so the list must have been built by a read of
            // Questions or by a constructor beforehand.
            _questions.Remove(Obj);
            OnPropertyChanged(new PropertyChangedEventArgs("Questions"));
            OnPropertyChanged(new PropertyChangedEventArgs("QuestionsCount"));
        }
    }
}

/*
 * Wraps a Question row as an editable entity that raises property-change notifications. The ID
 * string has the form "partition.number" and is split lazily by CutID into cached PartitionNum and
 * Number values. Setting either part rebuilds ID, and the ID setter clears both caches, so the
 * next read parses again. QuestionType maps three question kinds onto two flags. Loading by id
 * fetches the row and whether it has answers in one query, and CouldTypeModify relies on that
 * result to decide whether the type may still change.
 */
using System;
using System.Linq;
using DBServices.EDM;
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DBServices.FENLATIA
{
    public class IE_Question : Entity
    {

        #region static_properties

        internal new static string EntitySetName
        {
            get
            {
                return "Questions";
            }
        }
        internal new static string EntityName
        {
            get
            {
                return "Question";
            }
        }
     
       #endregion

        /// <summary>
        /// Reads the shared base _entityObj as a Question; the getter returns null if the base
        /// holds another type.
        /// </summary>
        private Question _entity
        {
            get
            {
                return _entityObj as Question;
            } 
            set
            {
                _entityObj = value;
            }
        }

        #region Access_to_properties
        public override int Id
        {
            get
            {
                return _entity.IdQuestion;
            }
        }

        public int IdPartition
        {
            get
            {
                return _entity.IdQuestPartition;
            }
            set
            {
                _entity.IdQuestPartition = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdPartition"));
            }
        }

        public string QuestionText
        {
            get
            {
                return _entity.QuestionText;
            }
            set
            {
                _entity.QuestionText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QuestionText"));
            }
        }

        public string Guideline
        {
            get
            {
                return _entity.Guidelines;
            }
            set
            {
                _entity.Guidelines = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Guideline"));
            }
        }

        public bool IsAnswerChoice
        {
            get
            {
                return _entity.IsAnswerChoice;
            }
        }

        public bool IsMatrixType
        {
            get
            {
                return _entity.IsMatrixType;
            }
        }
        /// <summary>
        /// Clearing both cached parts forces the next PartitionNum or Number read to parse the new
        /// ID.
        /// </summary>
        public string ID
        {
            get
            {
                return _entity.ID;
            }
            set
            {
                _entity.ID = value;
                _PartitionNum = null;
                _Number = null;
                OnPropertyChanged(new PropertyChangedEventArgs("ID"));
            }
        }

        /// <summary>
        /// Null means "not parsed yet"; it also stays null when ID is null or has no dot.
        /// </summary>
        private int? _PartitionNum;
        public int PartitionNum
        {
            get
            {
                if (!_PartitionNum.HasValue)
                    CutID();
                // Returns 0 when ID could not be split, as well as when its first part is not a
                // number.
                return _PartitionNum.HasValue ? _PartitionNum.Value : 0;
            }
            set
            {
                // Parses the current Number first so that it survives the rebuild. With ID "3.12",
                // setting 5 gives "5.12". With an ID that has no dot, Number stays null and the
                // result is "5.".
                if (_Number == null)
                    CutID();
                _PartitionNum = value;
                // Assigning ID clears both caches again, so the value stored just before is not
                // reused; reads come from the new ID.
                ID = String.Format("{0}.{1}", value, Number);
                OnPropertyChanged(new PropertyChangedEventArgs("PartitionNum"));
            }
        }

        private string _Number;
        public string Number
        {
            get
            {
                if (_Number == null)
                    CutID();
                return _Number;
            }
            // With ID "3.12", setting Number to "7a" produces "3.7a". PartitionNum falls back to 0
            // if the ID could not be parsed.
            set
            {
                if (!_PartitionNum.HasValue)
                    CutID();
                _Number = value;
                ID = String.Format("{0}.{1}", PartitionNum, _Number);
                OnPropertyChanged(new PropertyChangedEventArgs("Number"));
            }
        }

        public QuestionType QuestionType
        {
            get
            {
                    // Choice wins when both flags are set; Text is the result when neither is set.
                    if (IsAnswerChoice)
                        return QuestionType.Choice;
                    else
                        if (IsMatrixType)
                            return QuestionType.Table;
                        else
                            return QuestionType.Text;
            }
            set
            {
                // A value outside the three cases leaves both flags untouched, yet all three
                // notifications are still raised.
                switch (value)
                {
                    case QuestionType.Text:
                        _entity.IsAnswerChoice = false;
                        _entity.IsMatrixType = false;
                        break;
                    case QuestionType.Choice:
                        _entity.IsAnswerChoice = true;
                        _entity.IsMatrixType = false;
                        break;
                    case QuestionType.Table:
                        _entity.IsAnswerChoice = false;
                        _entity.IsMatrixType = true;
                        break;
                }
                OnPropertyChanged(new PropertyChangedEventArgs("QuestionType"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsAnswerChoice"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsMatrixType"));
            }
        }

        /// <summary>
        /// Filled only by createContextAndEntity, and set there to true or null, never false. Null
        /// means the answer must be checked again.
        /// </summary>
        private bool? _HasAnswers;
         /// <summary>
         /// Если вопрос имеет варианты ответа, то тип вопроса не может быть изменен.
         /// </summary>
        public bool CouldTypeModify
        {
            get
            {
                // A cached true gives false. Otherwise a stored question (Id > 0) counts its
                // answers through HasAnswers on each read without caching, and a new question
                // always gives true.
                return _HasAnswers.HasValue ? !_HasAnswers.Value : (Id > 0 ? !HasAnswers() : true);
                    
            }
        }
        #endregion
      


        #region Construct
        public IE_Question():
            base(IE_Question.EntitySetName)
        {
            // Only the parameterless constructor creates a fresh Question row; the others load one
            // by id or wrap an existing row.
            _entity = new Question();
        }
        public IE_Question(int id)
            : base(IE_Question.EntitySetName, id)
        { }
        internal IE_Question(Question entity)
            : base(IE_Question.EntitySetName, entity)
        { }
        #endregion

        protected override void createContextAndEntity(int id)
        {
            _context = new IE_Context(_connect);
            // The projection brings back the row and its answer flag in one round trip.
            var query = _context.Questions
                .Where(item => item.IdQuestion == id)
                .Select(item => new IE_Question
                {
                    _entity = item,
                    _HasAnswers= item.Answers.Count > 0 ? true : (bool?)null
                });
            // First throws if no question has this id.
            var result = query.First();
            _entity = result._entity;
            _HasAnswers = result._HasAnswers;
            // Cached ID parts are reset so they are parsed again from the loaded row.
            _PartitionNum = null;
            _Number = null;
        }


        private void CutID()
        {
            if (ID == null)
                return;
            // For example, "2.3.1" gives partition 2 and number "3.1": the first part is parsed as
            // an int, becoming 0 if it is not numeric, and every later part is joined back with
            // dots.
            string[] arr = ID.Split('.');
            
            if (arr.Length >= 2)//id правильного формата
            {
                int i;
                Int32.TryParse(arr[0], out i);
                _PartitionNum = i;
                _Number = arr[1];
                for (int k = 2; k < arr.Length; k++)
                    _Number = String.Format("{0}.{1}", _Number, arr[k]);
           

            }

        }

        public bool HasAnswers()
        {
            // Asks IE_Answer for the stored answer count; this hits the data each time it is
            // called.
            return IE_Answer.GetCountForQuestion(this) > 0;
        }

        public override string ToString()
        {
            return this.QuestionText;
        }
        
    }
}

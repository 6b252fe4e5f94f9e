/*
 * Wraps one Answer row of an inspection as a bindable object. Each property reads or writes the
 * underlying entity held by the Entity base and raises PropertyChanged for itself and for the
 * derived properties it affects. The related question and matrix-record wrappers are built lazily,
 * and only once the entity's navigation data is loaded. Static methods load answer lists for an
 * inspection through IE_Context or count answers in the database. Save and Add clear the
 * observation-related fields of answers without an observation before calling the base, and the
 * matrix-record methods keep the matrix collection ordered by Post.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Linq.Expressions;
using System.Transactions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Common;

namespace DBServices.FENLATIA
   {
   /// <summary>
   /// Ответ.
   /// </summary>
   public class IE_Answer:Entity
       {
       #region Static stuff

       /// <summary>
       /// Set name passed to every base constructor of this class.
       /// </summary>
       internal static string EntitySetName
           {
           get
               {
               return "Answers";
               }
           }
       internal static string EntityName 
           {
           get 
               {
               return "Answer";
               } 
           }
       #endregion

       #region Private fields
       /// <summary>
       /// Ответы матричного типа.
       /// </summary>
       private ObservableCollection<IE_AnswerMatrixRecord> _answerMatrix;
       /// <summary>
       /// Вопрос.
       /// </summary>
       private IE_Question _question;
       /// <summary>
       /// Порядковый номер ответа.
       /// </summary>
       /// <remarks>
       /// Необходим для хранения порядкового номера ответа для отображения таблицы ответов по разделам.
       /// </remarks>
       private int ans;

       #endregion

       #region Properties

       #region Entity-properties

       /// <summary>
       /// Ответ.
       /// </summary>
       private Answer _entity
           {
           // The base's _entityObj is cast on every read, so it must hold an Answer; any other
           // type throws InvalidCastException.
           get
               {
               return (Answer)_entityObj;
               }
           set
               {
               _entityObj = value;
               }
           }
       /// <summary>
       /// Первичный ключ. ID ответа
       /// </summary>
       public override int Id
           {
           get { return _entity.IdAnswer; }
           }
       /// <summary>
       /// Номер ответа.
       /// </summary>
       public int Num
           {
           // Num lives only in this wrapper and is never written to the entity.
           // GetObservationsForInspection fills it with the 1-based position in its sorted list.
           get { return ans; }
           set { ans = value; }
           }
       /// <summary>
       /// ID инспекции.
       /// </summary>
       public int IdInspection
           {
           get
               {
               return _entity.IdInspection;
               }
           set
               {
               _entity.IdInspection = value;
               OnPropertyChanged(new PropertyChangedEventArgs("IdInspection"));
               }
           }
       /// <summary>
       /// ID вопроса.
       /// </summary>
       public int IdQuestion
           {
           get
               {
               return _entity.IdQuestion;
               }
           set
               {
               _entity.IdQuestion = value;
               OnPropertyChanged(new PropertyChangedEventArgs("IdQuestion"));
               }
           }
       /// <summary>
       /// Ответ.
       /// </summary>
       public string Answer
           {
           get
               {
               // Choice questions show the enum name of the stored choice, falling back to
               // AnswerText when no choice is set. Other questions show AnswerText. This reads the
               // lazy Question property, which returns null until the question reference is
               // loaded.
               if (Question.IsAnswerChoice)
                   {
                   return _entity.AnswerChoice.HasValue ? ((AnswerChoice)_entity.AnswerChoice.Value).ToString() : _entity.AnswerText;
                   }
               return _entity.AnswerText;

               }
           }
       /// <summary>
       /// Текстовый ответ на вопрос.
       /// </summary>
       public string AnswerText
           {
           get
               {
               return _entity.AnswerText;
               }
           set
               {
               // The text is stored only when there is no loaded question or the question is not a
               // choice question; on a choice question the assignment is dropped. Both events are
               // raised either way, Answer because it can fall back to this text.
               if ((Question == null) || (!Question.IsAnswerChoice))
                   {
                   _entity.AnswerText = value;
                   }
               OnPropertyChanged(new PropertyChangedEventArgs("AnswerText"));
               OnPropertyChanged(new PropertyChangedEventArgs("Answer"));
               }
           }
       /// <summary>
       /// Ответ в варианте "да-нет-н/п.
       /// </summary>
       public AnswerChoice? AnswerChoice
           {
           get
               {
               // Returns null in three cases: no loaded question, a question that is not a choice
               // question, or no stored choice. Otherwise the stored int is cast to the enum.
               if (Question == null) return null;
               if (!Question.IsAnswerChoice) return null;
               if (!_entity.AnswerChoice.HasValue) return null;
               return (AnswerChoice)_entity.AnswerChoice.Value;
               }
           set
               {
               // Only choice questions store the value; setting null on such a question clears
               // the choice. IsObservationEnabled is raised too since it depends on the choice.
               if ((Question != null) && Question.IsAnswerChoice)
                   {
                   _entity.AnswerChoice = value.HasValue ? (int?)(int)(value.Value) : null;
                   }
               OnPropertyChanged(new PropertyChangedEventArgs("AnswerChoice"));
               OnPropertyChanged(new PropertyChangedEventArgs("Answer"));
               OnPropertyChanged(new PropertyChangedEventArgs("IsObservationEnabled"));

               }
           }
       /// <summary>
       /// Комментарий к ответу.
       /// </summary>
       public string AnswerComment
           {
           get
               {
               return _entity.AnswerComment;
               }
           set
               {
               _entity.AnswerComment = value;
               OnPropertyChanged(new PropertyChangedEventArgs("AnswerComment"));
               }
           }
       /// <summary>
       /// Замечание.
       /// </summary>
       public string Observation
           {
           get
               {
               return _entity.Observation;
               }
           set
               {
               // Whitespace-only input is stored as null, so "  " becomes null. IsObservation then
               // turns false and Save or Add will clear the observation-related fields, which is
               // why IsObservation is raised here.
               if (value != null && value.Trim() == String.Empty)
                   _entity.Observation = null;
               else
                   _entity.Observation = value;
               OnPropertyChanged(new PropertyChangedEventArgs("Observation"));
               OnPropertyChanged(new PropertyChangedEventArgs("IsObservation"));
               }
           }
       /// <summary>
       /// Код вопроса.
       /// </summary>
       public string ID
           {
           // Question code of the loaded question; null while the question is not loaded.
           get { return Question == null ? null : Question.ID; }
           }
       /// <summary>
       /// Причина.
       /// </summary>
       public string Reason
           {
           get
               {
               return _entity.Reason;
               }
           set
               {
               _entity.Reason = value;
               OnPropertyChanged(new PropertyChangedEventArgs("Reason"));
               }
           }
       /// <summary>
       /// Cвязь с другими инспекциями.
       /// </summary>
       public string CorrectAction
           {
           get
               {
               return _entity.CorrectAction;
               }
           set
               {
               _entity.CorrectAction = value;
               OnPropertyChanged(new PropertyChangedEventArgs("CorrectAction"));
               }
           }
       /// <summary>
       /// Test warinig.
       /// </summary>
       public string Warning
           {
           get
               {
               return _entity.Warning;
               }
           set
               {
               _entity.Warning = value;
               OnPropertyChanged(new PropertyChangedEventArgs("Warning"));
               }
           }
      
       /// <summary>
       /// Закрыть до...
       /// </summary>
       public Nullable<DateTime> ClosedTillDate
           {
           get
               {
               return _entity.ClosedTillDate;
               }
           set
               {
               _entity.ClosedTillDate = value;
               OnPropertyChanged(new PropertyChangedEventArgs("ClosedTillDate"));
               }
           }
       /// <summary>
       /// Дата закрытия.
       /// </summary>
       public Nullable<DateTime> ClosedDate
         {
           get
               {
               return _entity.ClosedDate;
               }
           set
               {
               _entity.ClosedDate = value;
               OnPropertyChanged(new PropertyChangedEventArgs("ClosedDate"));
               }
           }
       /// <summary>
       /// Ответственный.
       /// </summary>
       public string Responsible
           {
           get
               {
               return _entity.Responsible;
               }
           set
               {
               _entity.Responsible = value;
               OnPropertyChanged(new PropertyChangedEventArgs("Responsible"));
               }
           }

       #endregion
       /// <summary>
       /// Пердназначены для установки плашки доступности ввода замечаний (в iServ выл баг, при разножных вопросах)
       /// </summary>
       public bool IsObservationEnabled
           {
           get
               {
               // Reads the _question field rather than the Question property, so it never triggers
               // lazy loading and returns true until the question wrapper exists. For a choice
               // question it returns true only when the choice is No or NS; Yes, any other value
               // or no choice at all gives false.
               if (_question != null)
                   {
                   if (_question.IsAnswerChoice)
                       {
                       if ((AnswerChoice != DBServices.AnswerChoice.No) && (AnswerChoice != DBServices.AnswerChoice.NS))
                           {
                           return false;
                           }
                       return true;
                       }
                   return true;
                   }
               return true;
               }
           }
       /// <summary>
       /// Пердназначены для выяснения есть замечания или нет
       /// </summary>
       public bool IsObservation
           {
           get
               {
               // True for any non-null text; blank text never reaches the entity through this
               // class because the Observation setter stores it as null.
               return Observation == null ? false : true;
               }
           }
       public bool IsMatrixType
           {
           get
               {
               // Also reads the field instead of the lazy property, so it is false until the
               // question wrapper has been built.
               return _question == null ? false : _question.IsMatrixType;
               }
           }

       #region Relations

       /// <summary>
       /// Ответы матричного типа.
       /// </summary>
       public ObservableCollection<IE_AnswerMatrixRecord> AnswerMatrix
           {
           set
               {
               _answerMatrix = value;
               OnPropertyChanged(new PropertyChangedEventArgs("AnswerMatrix"));
               }
           get
               {
               // Built once from the entity's matrix records, each wrapped with this answer's
               // _listContext. While the records are not loaded the getter returns null and tries
               // again on the next read.
               if (_answerMatrix == null)
                   {
                   
                   if (_entity.AnswerMatrixRecords.IsLoaded)
                       {
                       _answerMatrix = new ObservableCollection<IE_AnswerMatrixRecord>();
                       foreach (AnswerMatrixRecord am in _entity.AnswerMatrixRecords)
                           {
                           _answerMatrix.Add(new IE_AnswerMatrixRecord(am, _listContext));
                           }
                       }
                   }
               return _answerMatrix;
               }
           }

       /// <summary>
       /// Вопрос.
       /// </summary>
       public IE_Question Question
        {
           get
               {
               // Wraps the entity's question the first time it is read after the reference is
               // loaded; until then it returns null and caches nothing. A question assigned
               // through the setter replaces the wrapper without changing IdQuestion.
               if (_question == null)
                   {
                   if (_entity.QuestionReference.IsLoaded)
                       {
                       _question = new IE_Question(_entity.Question);
                       }
                   }
               return _question;
               }
           set
               {
               _question = value;
               OnPropertyChanged(new PropertyChangedEventArgs("Question"));
               }
            }
        #endregion

        #endregion


        #region Constructors

       public IE_Answer()
            : base(EntitySetName)
           {
           // A new answer starts from an empty Answer entity.
           _entity = new Answer();
           }

       public IE_Answer(int id)
           : base(EntitySetName, id)
           {
           }

       internal IE_Answer(Answer entity)
           : base(EntitySetName, entity)
           {
           }

       /// <summary>
       /// Used by GetAnswersForInspection so that every wrapper keeps the context that loaded its
       /// entity.
       /// </summary>
       internal IE_Answer(Answer entity, IE_Context listContext)
           : base(EntitySetName, entity, listContext)
           {
           }

        /// <summary>
        /// Opens a new IE_Context on the shared connection and loads the answer with its question
        /// and matrix records included, so the Question and AnswerMatrix getters can build their
        /// wrappers without further queries. First throws InvalidOperationException when no answer
        /// has that id.
        /// </summary>
        protected override void createContextAndEntity(int id)
            {
            _context = new IE_Context(_connect);
            _entity = _context.Answers
                 .Include(IE_Question.EntityName)
                 .Include(IE_AnswerMatrixRecord.EntitySetName)
                 .Where(item => item.IdAnswer == id).First();
            }
       #endregion

        #region GetLists

       /// <summary>
       /// Получить коллекцию ответов инспекции.
       /// </summary>
       /// <param name="insp">Инспекция.</param>
       /// <returns></returns>
       public static ObservableCollection<IE_Answer> GetAnswersForInspection(IE_Inspection insp)
           {
           ObservableCollection<IE_Answer> lst = new ObservableCollection<IE_Answer>();

           // This context is not disposed here; every wrapper receives it, so the loaded entities
           // stay attached to it after the method returns.
           IE_Context cnt = new IE_Context(_connect);

           // The question and matrix records are included so the lazy Question and AnswerMatrix
           // getters find them loaded.
           foreach (Answer item in cnt.Answers.Include(IE_Question.EntityName)
               .Include(IE_AnswerMatrixRecord.EntitySetName)
               .Where(item => item.IdInspection == insp.Id))
               {
               lst.Add(new IE_Answer(item,cnt));
               }
           return lst;
           }

       /// <summary>
       /// Получить коллекцию ответов инспекции с замечаниями.
       /// </summary>
       /// <param name="insp">Инспекция.</param>
       /// <returns></returns>
       public static ObservableCollection<IE_Answer> GetObservationsForInspection(IE_Inspection insp)
           {
           ObservableCollection<IE_Answer> lst = new ObservableCollection<IE_Answer>();

           // This context is disposed on return, so the wrappers are built without it. The
           // included question keeps item.Question.ID readable for the sort.
           using (IE_Context cnt = new IE_Context(_connect))
               {
               // ToList runs the query first, because a custom comparer such as
               // QuestionInPartitionComparer cannot be translated to SQL and must be applied in
               // memory.
               List<Answer> rawLst = cnt.Answers.Include(IE_Question.EntityName)
                     .Where(item => item.IdInspection == insp.Id && item.Observation != null ).ToList();

               foreach (Answer item in rawLst.OrderBy(item=>item.Question.ID, new QuestionInPartitionComparer()))
                   {
                   IE_Answer answer = new IE_Answer(item);
                   // The position is 1-based, so the third observation in question order gets Num
                   // 3.
                   answer.Num = lst.Count + 1;
                   lst.Add(answer);
                   }
               }
           return lst;
           }

       /// <summary>
       /// Колиечество ответов в инспекции
       /// </summary>
       /// <param name="insp">инспекция</param>
       /// <returns></returns>
       public static int GetCountAnswersForInspection(IE_Inspection insp)
           {
           // Each count method opens its own context, counts in the database and disposes the
           // context.
           using (IE_Context cnt = new IE_Context(_connect))
               {
               return cnt.Answers.Where(item => item.IdInspection == insp.Id).Count();
               }
           }
       /// <summary>
       /// Количество замечаний в инспекции
       /// </summary>
       /// <param name="insp">инспекция</param>
       /// <returns></returns>
       public static int GetCountObservationsForInspection(IE_Inspection insp)
           {
           using (IE_Context cnt = new IE_Context(_connect))
               {
               return cnt.Answers.Where(item => item.IdInspection == insp.Id && item.Observation != null).Count();
               }
           }

       /// <summary>
       /// Колиечество ответов на вопрос
       /// </summary>
       /// <param name="question">вопрос</param>
       /// <returns></returns>
       public static int GetCountForQuestion(IE_Question question)
           {
           using (IE_Context cnt = new IE_Context(_connect))
               {
               return cnt.Answers.Where(item => item.IdQuestion == question.Id).Count();
               }
           } 
       /// <summary>
       /// Колиечество ответов на вопросы раздела
       /// </summary>
       /// <param name="partition">раздел</param>
       /// <returns></returns>
       public static int GetCountForPartitionQuestions(IE_QuestionnairePartition partition)
           {
           using (IE_Context cnt = new IE_Context(_connect))
               {
               // Counts through the Question navigation, that is, every answer whose question
               // belongs to the partition.
               return cnt.Answers.Where(item => item.Question.IdQuestPartition == partition.Id).Count();
               }
           } 
       #endregion


       #region Save and etc.
       /// <summary>
       /// Сохранить ответ на вопрос.
       /// </summary>
       /// <returns>Признак успешного сохранения.</returns>
       public new bool Save()
           {
           // Save and Add hide the base methods with new, so the clearing runs only when the call
           // is made through an IE_Answer reference; through an Entity reference only the base
           // method runs. An answer without an observation has its observation-related fields
           // cleared before it is stored.
           if (!IsObservation)
               ClearObservationProperties();

           return base.Save();
           }
       /// <summary>
       /// Добавить ответ на вопрос.
       /// </summary>
       public new  void Add()
           {
           if (!IsObservation)
               ClearObservationProperties();
           base.Add();
           }

       private void ClearObservationProperties()
           {
           // Each field is set only when it holds a value, so PropertyChanged is raised just for
           // the fields that actually change.
           if (Reason != null) Reason = null;
           if (CorrectAction != null) CorrectAction = null;
           if (Warning != null) Warning = null;
           if (Responsible != null) Responsible = null ;
           if (ClosedTillDate != null) ClosedTillDate = null;
           if (ClosedDate != null) ClosedDate = null;
           }


       #endregion


       #region Managing answer matrix records
       /// <summary>
       /// Добавить запись в матричный ответ
       /// </summary>
       /// <param name="Obj">Запись</param>
       public void AddToAnswerMatrix(IE_AnswerMatrixRecord Obj)
           {
           // Reading AnswerMatrix first lets the lazy getter load existing records. A new empty
           // collection is created only when the getter still returns null.
           if (AnswerMatrix == null)
               {
               _answerMatrix = new ObservableCollection<IE_AnswerMatrixRecord>();
               }
           _answerMatrix.Add(Obj);
           // OrderBy is deferred but keeps the old collection as its source, so replacing
           // _answerMatrix before the loop still enumerates the record just added. The sort is
           // stable, so records with equal Post keep their order. Because the collection instance
           // is replaced, bound views rely on the AnswerMatrix event to pick up the new one.
           var tmpAnswerMatrix = _answerMatrix.OrderBy(item => item.Post);
           _answerMatrix = new ObservableCollection<IE_AnswerMatrixRecord>();
           foreach (var item in tmpAnswerMatrix)
               {
               _answerMatrix.Add(item);
               }
           OnPropertyChanged(new PropertyChangedEventArgs("AnswerMatrix"));
           }

       /// <summary>
       /// Обновить запись в матричном ответе
       /// </summary>
       /// <param name="Obj">Запись</param>
       public void RefreshToAnswerMatrix(IE_AnswerMatrixRecord Obj)
           {
           // A record with the same Id must already be in the loaded matrix, or First throws
           // InvalidOperationException. The old wrapper is removed and the new one is added
           // through AddToAnswerMatrix, which restores the order by Post.
           IE_AnswerMatrixRecord Item = _answerMatrix.Where(item => item.Id == Obj.Id).First();
           _answerMatrix.Remove(Item);
           AddToAnswerMatrix(Obj);
           }
       #endregion
        }
   }

/*
 * Exposes the FENLATIA entity sets through an Entity Framework ObjectContext, covering answers,
 * inspections, questions, questionnaires, ship types, settings and common data. Each set property
 * builds its ObjectSet on first read and caches it in a backing field, so later reads return the
 * same instance. The AddTo methods register new entities under the matching set name, and rows are
 * written only when SaveChanges runs on this context. All three constructors use the container
 * name "IE_Context" and switch on lazy loading.
 */
namespace DBServices.FENLATIA {
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    internal class IE_Context : ObjectContext
    {
        /// <summary>
        /// Backing fields start null and are filled by the matching property on its first read.
        /// </summary>
        private ObjectSet<Answer> _Answers;
        private ObjectSet<AnswerMatrixRecord> _AnswerMatrixRecords;
        private ObjectSet<Inspection> _Inspections;
        private ObjectSet<Question> _Questions;
        private ObjectSet<Questionnaire> _Questionnaires;
        private ObjectSet<QuestionnairePartition> _QuestionnairePartitions;
        private ObjectSet<ShipType> _ShipTypes;
        private ObjectSet<Setting> _Settings;
        private ObjectSet<CommonData> _CommonDatas;
    
        /// <summary>
        /// The "name=" form makes Entity Framework read the connection string called IE_Context
        /// from the application configuration file.
        /// </summary>
        public IE_Context()
            : base("name=IE_Context", "IE_Context")
        {
            // With lazy loading on, reading a navigation property such as Answer.Inspection loads
            // the related row on first access, which needs this context to still be open.
            ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// The string may be a full entity connection string or a "name=" reference to one.
        /// </summary>
        public IE_Context(string connectionString)
            : base(connectionString, "IE_Context")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }

        public IE_Context(EntityConnection connection)
            : base(connection, "IE_Context")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }
    
        internal ObjectSet<Answer> Answers
        {
            // The set name string must match an entity set in the model container, or
            // CreateObjectSet throws when this property is first read.
            get { return _Answers  ?? (_Answers = CreateObjectSet<Answer>("Answers")); }
        }
    
        internal ObjectSet<AnswerMatrixRecord> AnswerMatrixRecords
        {
            get { return _AnswerMatrixRecords  ?? (_AnswerMatrixRecords = CreateObjectSet<AnswerMatrixRecord>("AnswerMatrixRecords")); }
        }
    
        internal ObjectSet<Inspection> Inspections
        {
            get { return _Inspections  ?? (_Inspections = CreateObjectSet<Inspection>("Inspections")); }
        }
    
        internal ObjectSet<Question> Questions
        {
            get { return _Questions  ?? (_Questions = CreateObjectSet<Question>("Questions")); }
        }
    
        internal ObjectSet<Questionnaire> Questionnaires
        {
            get { return _Questionnaires  ?? (_Questionnaires = CreateObjectSet<Questionnaire>("Questionnaires")); }
        }
    
        internal ObjectSet<QuestionnairePartition> QuestionnairePartitions
        {
            get { return _QuestionnairePartitions  ?? (_QuestionnairePartitions = CreateObjectSet<QuestionnairePartition>("QuestionnairePartitions")); }
        }
    
        internal ObjectSet<ShipType> ShipTypes
        {
            get { return _ShipTypes  ?? (_ShipTypes = CreateObjectSet<ShipType>("ShipTypes")); }
        }
    
        internal ObjectSet<Setting> Settings
        {
            get { return _Settings  ?? (_Settings = CreateObjectSet<Setting>("Settings")); }
        }

        /// <summary>
        /// Unlike the other sets, this one and its AddTo method are public, in line with the public
        /// CommonData type.
        /// </summary>
        public ObjectSet<CommonData> CommonDatas
        {
            get { return _CommonDatas  ?? (_CommonDatas = CreateObjectSet<CommonData>("CommonDatas")); }
        }


        #region AddTo Methods
    
        /// <summary>
        /// AddObject marks the entity as Added; it is inserted only on SaveChanges, and adding a
        /// second entity with the same key already tracked makes AddObject throw.
        /// </summary>
        internal void AddToAnswers(Answer answer)
        {
            base.AddObject("Answers", answer);
        }
    
        internal void AddToAnswerMatrixRecords(AnswerMatrixRecord answerMatrixRecord)
        {
            base.AddObject("AnswerMatrixRecords", answerMatrixRecord);
        }
    
        internal void AddToInspections(Inspection inspection)
        {
            base.AddObject("Inspections", inspection);
        }
    
        internal void AddToQuestions(Question question)
        {
            base.AddObject("Questions", question);
        }
    
        internal void AddToQuestionnaires(Questionnaire questionnaire)
        {
            base.AddObject("Questionnaires", questionnaire);
        }
    
        internal void AddToQuestionnairePartitions(QuestionnairePartition questionnairePartition)
        {
            base.AddObject("QuestionnairePartitions", questionnairePartition);
        }
    
        internal void AddToShipTypes(ShipType shipType)
        {
            base.AddObject("ShipTypes", shipType);
        }
    
        internal void AddToSettings(Setting setting)
        {
            base.AddObject("Settings", setting);
        }

        public void AddToCommonDatas(CommonData commonData)
        {
            base.AddObject("CommonDatas", commonData);
        }

        #endregion
    }
}

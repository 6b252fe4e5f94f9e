namespace DBServices.FENLATIA {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="FENLATIA", Name="Answer")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    internal partial class Answer : EntityObject
    {

        /// <summary>
        /// Create a new Answer object.
        /// </summary>
        /// <param name="idAnswer">Initial value of the IdAnswer property.</param>
        /// <param name="idInspection">Initial value of the IdInspection property.</param>
        /// <param name="idQuestion">Initial value of the IdQuestion property.</param>
        public static Answer CreateAnswer(global::System.Int32 idAnswer, global::System.Int32 idInspection, global::System.Int32 idQuestion)
        {
            Answer answer = new Answer();
            answer.IdAnswer = idAnswer;
            answer.IdInspection = idInspection;
            answer.IdQuestion = idQuestion;
            return answer;
        }
        #region Простые свойства
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdAnswer
        {
            get
            {
                return _IdAnswer;
            }
            set
            {
                if (_IdAnswer != value)
                {
                    OnIdAnswerChanging(value);
                    ReportPropertyChanging("IdAnswer");
                    _IdAnswer = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdAnswer");
                    OnIdAnswerChanged();
                }
            }
        }
        private global::System.Int32 _IdAnswer;
        partial void OnIdAnswerChanging(global::System.Int32 value);
        partial void OnIdAnswerChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdInspection
        {
            get
            {
                return _IdInspection;
            }
            set
            {
                OnIdInspectionChanging(value);
                ReportPropertyChanging("IdInspection");
                _IdInspection = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdInspection");
                OnIdInspectionChanged();
            }
        }
        private global::System.Int32 _IdInspection;
        partial void OnIdInspectionChanging(global::System.Int32 value);
        partial void OnIdInspectionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdQuestion
        {
            get
            {
                return _IdQuestion;
            }
            set
            {
                OnIdQuestionChanging(value);
                ReportPropertyChanging("IdQuestion");
                _IdQuestion = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdQuestion");
                OnIdQuestionChanged();
            }
        }
        private global::System.Int32 _IdQuestion;
        partial void OnIdQuestionChanging(global::System.Int32 value);
        partial void OnIdQuestionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AnswerText
        {
            get
            {
                return _AnswerText;
            }
            set
            {
                OnAnswerTextChanging(value);
                ReportPropertyChanging("AnswerText");
                _AnswerText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AnswerText");
                OnAnswerTextChanged();
            }
        }
        private global::System.String _AnswerText;
        partial void OnAnswerTextChanging(global::System.String value);
        partial void OnAnswerTextChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AnswerChoice
        {
            get
            {
                return _AnswerChoice;
            }
            set
            {
                OnAnswerChoiceChanging(value);
                ReportPropertyChanging("AnswerChoice");
                _AnswerChoice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AnswerChoice");
                OnAnswerChoiceChanged();
            }
        }
        private Nullable<global::System.Int32> _AnswerChoice;
        partial void OnAnswerChoiceChanging(Nullable<global::System.Int32> value);
        partial void OnAnswerChoiceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AnswerComment
        {
            get
            {
                return _AnswerComment;
            }
            set
            {
                OnAnswerCommentChanging(value);
                ReportPropertyChanging("AnswerComment");
                _AnswerComment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AnswerComment");
                OnAnswerCommentChanged();
            }
        }
        private global::System.String _AnswerComment;
        partial void OnAnswerCommentChanging(global::System.String value);
        partial void OnAnswerCommentChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Observation
        {
            get
            {
                return _Observation;
            }
            set
            {
                OnObservationChanging(value);
                ReportPropertyChanging("Observation");
                _Observation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Observation");
                OnObservationChanged();
            }
        }
        private global::System.String _Observation;
        partial void OnObservationChanging(global::System.String value);
        partial void OnObservationChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                OnReasonChanging(value);
                ReportPropertyChanging("Reason");
                _Reason = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Reason");
                OnReasonChanged();
            }
        }
        private global::System.String _Reason;
        partial void OnReasonChanging(global::System.String value);
        partial void OnReasonChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CorrectAction
        {
            get
            {
                return _CorrectAction;
            }
            set
            {
                OnCorrectActionChanging(value);
                ReportPropertyChanging("CorrectAction");
                _CorrectAction = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CorrectAction");
                OnCorrectActionChanged();
            }
        }
        private global::System.String _CorrectAction;
        partial void OnCorrectActionChanging(global::System.String value);
        partial void OnCorrectActionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Warning
        {
            get
            {
                return _Warning;
            }
            set
            {
                OnWarningChanging(value);
                ReportPropertyChanging("Warning");
                _Warning = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Warning");
                OnWarningChanged();
            }
        }
        private global::System.String _Warning;
        partial void OnWarningChanging(global::System.String value);
        partial void OnWarningChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ClosedTillDate
        {
            get
            {
                return _ClosedTillDate;
            }
            set
            {
                OnClosedTillDateChanging(value);
                ReportPropertyChanging("ClosedTillDate");
                _ClosedTillDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClosedTillDate");
                OnClosedTillDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ClosedTillDate;
        partial void OnClosedTillDateChanging(Nullable<global::System.DateTime> value);
        partial void OnClosedTillDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ClosedDate
        {
            get
            {
                return _ClosedDate;
            }
            set
            {
                OnClosedDateChanging(value);
                ReportPropertyChanging("ClosedDate");
                _ClosedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClosedDate");
                OnClosedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ClosedDate;
        partial void OnClosedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnClosedDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Responsible
        {
            get
            {
                return _Responsible;
            }
            set
            {
                OnResponsibleChanging(value);
                ReportPropertyChanging("Responsible");
                _Responsible = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Responsible");
                OnResponsibleChanged();
            }
        }
        private global::System.String _Responsible;
        partial void OnResponsibleChanging(global::System.String value);
        partial void OnResponsibleChanged();

        #endregion

        #region Навигационные свойства
    
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Answer_Inspection", "Inspection")]
        public Inspection Inspection
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inspection>("FENLATIA.FK_Answer_Inspection", "Inspection").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inspection>("FENLATIA.FK_Answer_Inspection", "Inspection").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Inspection> InspectionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inspection>("FENLATIA.FK_Answer_Inspection", "Inspection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Inspection>("FENLATIA.FK_Answer_Inspection", "Inspection", value);
                }
            }
        }
    
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Answer_Question", "Question")]
        public Question Question
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Question>("FENLATIA.FK_Answer_Question", "Question").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Question>("FENLATIA.FK_Answer_Question", "Question").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Question> QuestionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Question>("FENLATIA.FK_Answer_Question", "Question");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Question>("FENLATIA.FK_Answer_Question", "Question", value);
                }
            }
        }
    
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_MatrixRecord_Answer", "AnswerMatrixRecord")]
        public EntityCollection<AnswerMatrixRecord> AnswerMatrixRecords
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AnswerMatrixRecord>("FENLATIA.FK_MatrixRecord_Answer", "AnswerMatrixRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AnswerMatrixRecord>("FENLATIA.FK_MatrixRecord_Answer", "AnswerMatrixRecord", value);
                }
            }
        }

        #endregion
    }
    
    
    /// <summary>
    /// Матрица ответа.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FENLATIA", Name="AnswerMatrixRecord")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    internal partial class AnswerMatrixRecord : EntityObject
    {
        /// <summary>
        /// Create a new AnswerMatrixRecord object.
        /// </summary>
        /// <param name="idMatrixRecord">Initial value of the IdMatrixRecord property.</param>
        /// <param name="idAnswer">Initial value of the IdAnswer property.</param>
        public static AnswerMatrixRecord CreateAnswerMatrixRecord(global::System.Int32 idMatrixRecord, global::System.Int32 idAnswer)
        {
            AnswerMatrixRecord answerMatrixRecord = new AnswerMatrixRecord();
            answerMatrixRecord.IdMatrixRecord = idMatrixRecord;
            answerMatrixRecord.IdAnswer = idAnswer;
            return answerMatrixRecord;
        }
        #region Простые свойства
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdMatrixRecord
        {
            get
            {
                return _IdMatrixRecord;
            }
            set
            {
                if (_IdMatrixRecord != value)
                {
                    OnIdMatrixRecordChanging(value);
                    ReportPropertyChanging("IdMatrixRecord");
                    _IdMatrixRecord = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdMatrixRecord");
                    OnIdMatrixRecordChanged();
                }
            }
        }
        private global::System.Int32 _IdMatrixRecord;
        partial void OnIdMatrixRecordChanging(global::System.Int32 value);
        partial void OnIdMatrixRecordChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdAnswer
        {
            get
            {
                return _IdAnswer;
            }
            set
            {
                OnIdAnswerChanging(value);
                ReportPropertyChanging("IdAnswer");
                _IdAnswer = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdAnswer");
                OnIdAnswerChanged();
            }
        }
        private global::System.Int32 _IdAnswer;
        partial void OnIdAnswerChanging(global::System.Int32 value);
        partial void OnIdAnswerChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Post
        {
            get
            {
                return _Post;
            }
            set
            {
                OnPostChanging(value);
                ReportPropertyChanging("Post");
                _Post = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Post");
                OnPostChanged();
            }
        }
        private global::System.String _Post;
        partial void OnPostChanging(global::System.String value);
        partial void OnPostChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Diploma
        {
            get
            {
                return _Diploma;
            }
            set
            {
                OnDiplomaChanging(value);
                ReportPropertyChanging("Diploma");
                _Diploma = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Diploma");
                OnDiplomaChanged();
            }
        }
        private global::System.String _Diploma;
        partial void OnDiplomaChanging(global::System.String value);
        partial void OnDiplomaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PostInfo
        {
            get
            {
                return _PostInfo;
            }
            set
            {
                OnPostInfoChanging(value);
                ReportPropertyChanging("PostInfo");
                _PostInfo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PostInfo");
                OnPostInfoChanged();
            }
        }
        private global::System.String _PostInfo;
        partial void OnPostInfoChanging(global::System.String value);
        partial void OnPostInfoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Certification
        {
            get
            {
                return _Certification;
            }
            set
            {
                OnCertificationChanging(value);
                ReportPropertyChanging("Certification");
                _Certification = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Certification");
                OnCertificationChanged();
            }
        }
        private global::System.String _Certification;
        partial void OnCertificationChanging(global::System.String value);
        partial void OnCertificationChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> WorkYearsWithOperator
        {
            get
            {
                return _WorkYearsWithOperator;
            }
            set
            {
                OnWorkYearsWithOperatorChanging(value);
                ReportPropertyChanging("WorkYearsWithOperator");
                _WorkYearsWithOperator = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WorkYearsWithOperator");
                OnWorkYearsWithOperatorChanged();
            }
        }
        private Nullable<global::System.Int32> _WorkYearsWithOperator;
        partial void OnWorkYearsWithOperatorChanging(Nullable<global::System.Int32> value);
        partial void OnWorkYearsWithOperatorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> WorkYearsOnPost
        {
            get
            {
                return _WorkYearsOnPost;
            }
            set
            {
                OnWorkYearsOnPostChanging(value);
                ReportPropertyChanging("WorkYearsOnPost");
                _WorkYearsOnPost = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WorkYearsOnPost");
                OnWorkYearsOnPostChanged();
            }
        }
        private Nullable<global::System.Int32> _WorkYearsOnPost;
        partial void OnWorkYearsOnPostChanging(Nullable<global::System.Int32> value);
        partial void OnWorkYearsOnPostChanged();

        #endregion

        #region Навигационные свойства
    
        [DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_MatrixRecord_Answer", "Answer")]
        public Answer Answer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Answer>("FENLATIA.FK_MatrixRecord_Answer", "Answer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Answer>("FENLATIA.FK_MatrixRecord_Answer", "Answer").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Answer> AnswerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Answer>("FENLATIA.FK_MatrixRecord_Answer", "Answer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Answer>("FENLATIA.FK_MatrixRecord_Answer", "Answer", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// Общие данные (обновления и т.д.).
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "FENLATIA", Name = "CommonData")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class CommonData : EntityObject
    {
        /// <summary>
        /// Create a new CommonData object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static CommonData CreateCommonData(global::System.Int32 id, global::System.String programVersion)
        {
            CommonData CommonData = new CommonData();
            CommonData.Id = id;
            CommonData.ProgramVersion = programVersion;
            return CommonData;
        }
        #region Простые свойства

        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatesDate
        {
            get
            {
                return _UpdatesDate;
            }
            set
            {
                OnUpdatesDateChanging(value);
                ReportPropertyChanging("UpdatesDate");
                _UpdatesDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatesDate");
                OnUpdatesDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _UpdatesDate;
        partial void OnUpdatesDateChanging(Nullable<global::System.DateTime> value);
        partial void OnUpdatesDateChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UpdatesVersion
        {
            get
            {
                return _UpdatesVersion;
            }
            set
            {
                OnUpdatesVersionChanging(value);
                ReportPropertyChanging("UpdatesVersion");
                _UpdatesVersion = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatesVersion");
                OnUpdatesVersionChanged();
            }
        }
        private Nullable<global::System.Int32> _UpdatesVersion;
        partial void OnUpdatesVersionChanging(Nullable<global::System.Int32> value);
        partial void OnUpdatesVersionChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> UpdatesProgramWorkStatus
        {
            get
            {
                return _UpdatesProgramWorkStatus;
            }
            set
            {
                OnUpdatesProgramWorkStatusChanging(value);
                ReportPropertyChanging("UpdatesProgramWorkStatus");
                _UpdatesProgramWorkStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatesProgramWorkStatus");
                OnUpdatesProgramWorkStatusChanged();
            }
        }
        private Nullable<global::System.Boolean> _UpdatesProgramWorkStatus;
        partial void OnUpdatesProgramWorkStatusChanging(Nullable<global::System.Boolean> value);
        partial void OnUpdatesProgramWorkStatusChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String ProgramVersion
        {
            get
            {
                return _ProgramVersion;
            }
            set
            {
                OnProgramVersionChanging(value);
                ReportPropertyChanging("ProgramVersion");
                _ProgramVersion = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ProgramVersion");
                OnProgramVersionChanged();
            }
        }
        private global::System.String _ProgramVersion;
        partial void OnProgramVersionChanging(global::System.String value);
        partial void OnProgramVersionChanged();
        #endregion

    }
}

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    #region Существующие типы сущностей
    /// <summary>
    /// Тип объекта с именем "norreza_ObservationType" в пространстве имен "ShipManager".
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_ObservationType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class norreza_ObservationType : EntityObject
    {
        #region Методы фабрики
    
        /// <summary>
        /// Создание нового объекта norreza_ObservationType.
        /// </summary>
        /// <param name="idType">Начальное значение свойства IdType.</param>
        /// <param name="typeName">Начальное значение свойства TypeName.</param>
        /// <param name="isForShip">Начальное значение свойства IsForShip.</param>
        public static norreza_ObservationType Createiaa_ObservationType(global::System.Int32 idType, global::System.String typeName, global::System.Boolean isForShip)
        {
            return new norreza_ObservationType() { IdType = idType, TypeName = typeName, IsForShip = isForShip };
        }

        #endregion

        #region Простые свойства

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdType
        {
            get
            {
                return _IdType;
            }
            set
            {
                if (_IdType != value)
                {
                    OnIdTypeChanging(value);
                    ReportPropertyChanging("IdType");
                    _IdType = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdType");
                    OnIdTypeChanged();
                }
            }
        }
        private global::System.Int32 _IdType;
        partial void OnIdTypeChanging(global::System.Int32 value);
        partial void OnIdTypeChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TypeName
        {
            get
            {
                return _TypeName;
            }
            set
            {
                OnTypeNameChanging(value);
                ReportPropertyChanging("TypeName");
                _TypeName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TypeName");
                OnTypeNameChanged();
            }
        }
        private global::System.String _TypeName;
        partial void OnTypeNameChanging(global::System.String value);
        partial void OnTypeNameChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsForShip
        {
            get
            {
                return _IsForShip;
            }
            set
            {
                OnIsForShipChanging(value);
                ReportPropertyChanging("IsForShip");
                _IsForShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsForShip");
                OnIsForShipChanged();
            }
        }
        private global::System.Boolean _IsForShip;
        partial void OnIsForShipChanging(global::System.Boolean value);
        partial void OnIsForShipChanged();

        #endregion
    
        #region Свойства навигации

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_norreza_AnswerCompany_norreza_ObservationType", "norreza_AnswerCompany")]
        public EntityCollection<norreza_AnswerCompany> norreza_AnswerCompanies
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_AnswerCompany>("ShipManager.FK_norreza_AnswerCompany_norreza_ObservationType", "norreza_AnswerCompany");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_AnswerCompany>("ShipManager.FK_norreza_AnswerCompany_norreza_ObservationType", "norreza_AnswerCompany", value);
                }
            }
        }

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_norreza_AnswerFlotInner_norreza_ObservationType", "norreza_AnswerFlotInner")]
        public EntityCollection<norreza_AnswerFlotInner> norreza_AnswerFlotInners
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_AnswerFlotInner>("ShipManager.FK_norreza_AnswerFlotInner_norreza_ObservationType", "norreza_AnswerFlotInner");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_AnswerFlotInner>("ShipManager.FK_norreza_AnswerFlotInner_norreza_ObservationType", "norreza_AnswerFlotInner", value);
                }
            }
        }

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_norreza_AnswerFlotOuter_norreza_ObservationType", "norreza_AnswerFlotOuter")]
        public EntityCollection<norreza_AnswerFlotOuter> norreza_AnswerFlotOuters
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_AnswerFlotOuter>("ShipManager.FK_norreza_AnswerFlotOuter_norreza_ObservationType", "norreza_AnswerFlotOuter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_AnswerFlotOuter>("ShipManager.FK_norreza_AnswerFlotOuter_norreza_ObservationType", "norreza_AnswerFlotOuter", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// Тип объекта с именем "norreza_Question" в пространстве имен "ShipManager".
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_Question")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class norreza_Question : EntityObject
    {
        #region Методы фабрики
    
        /// <summary>
        /// Создание нового объекта norreza_Question.
        /// </summary>
        /// <param name="idQuestion">Начальное значение свойства IdQuestion.</param>
        /// <param name="idQuestPartition">Начальное значение свойства IdQuestPartition.</param>
        /// <param name="question">Начальное значение свойства Question.</param>
        /// <param name="id">Начальное значение свойства ID.</param>
        /// <param name="isAnswerChoice">Начальное значение свойства IsAnswerChoice.</param>
        public static norreza_Question Createiaa_Question(global::System.Int32 idQuestion, global::System.Int32 idQuestPartition, global::System.String question, global::System.String id, global::System.Boolean isAnswerChoice)
        {
            return new norreza_Question() { IdQuestion = idQuestion, IdQuestPartition = idQuestPartition, Question = question, ID = id, IsAnswerChoice = isAnswerChoice };
        }

        #endregion

        #region Простые свойства

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdQuestion
        {
            get
            {
                return _IdQuestion;
            }
            set
            {
                if (_IdQuestion != value)
                {
                    OnIdQuestionChanging(value);
                    ReportPropertyChanging("IdQuestion");
                    _IdQuestion = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdQuestion");
                    OnIdQuestionChanged();
                }
            }
        }
        private global::System.Int32 _IdQuestion;
        partial void OnIdQuestionChanging(global::System.Int32 value);
        partial void OnIdQuestionChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdQuestPartition
        {
            get
            {
                return _IdQuestPartition;
            }
            set
            {
                OnIdQuestPartitionChanging(value);
                ReportPropertyChanging("IdQuestPartition");
                _IdQuestPartition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdQuestPartition");
                OnIdQuestPartitionChanged();
            }
        }
        private global::System.Int32 _IdQuestPartition;
        partial void OnIdQuestPartitionChanging(global::System.Int32 value);
        partial void OnIdQuestPartitionChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Question
        {
            get
            {
                return _Question;
            }
            set
            {
                OnQuestionChanging(value);
                ReportPropertyChanging("Question");
                _Question = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Question");
                OnQuestionChanged();
            }
        }
        private global::System.String _Question;
        partial void OnQuestionChanging(global::System.String value);
        partial void OnQuestionChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.String _ID;
        partial void OnIDChanging(global::System.String value);
        partial void OnIDChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Guidelines
        {
            get
            {
                return _Guidelines;
            }
            set
            {
                OnGuidelinesChanging(value);
                ReportPropertyChanging("Guidelines");
                _Guidelines = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Guidelines");
                OnGuidelinesChanged();
            }
        }
        private global::System.String _Guidelines;
        partial void OnGuidelinesChanging(global::System.String value);
        partial void OnGuidelinesChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsAnswerChoice
        {
            get
            {
                return _IsAnswerChoice;
            }
            set
            {
                OnIsAnswerChoiceChanging(value);
                ReportPropertyChanging("IsAnswerChoice");
                _IsAnswerChoice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsAnswerChoice");
                OnIsAnswerChoiceChanged();
            }
        }
        private global::System.Boolean _IsAnswerChoice;
        partial void OnIsAnswerChoiceChanging(global::System.Boolean value);
        partial void OnIsAnswerChoiceChanged();

        #endregion
    
        #region Свойства навигации

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerComp_Question", "norreza_AnswerCompany")]
        public EntityCollection<norreza_AnswerCompany> norreza_AnswerCompanies
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_AnswerCompany>("ShipManager.FK_AnswerComp_Question", "norreza_AnswerCompany");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_AnswerCompany>("ShipManager.FK_AnswerComp_Question", "norreza_AnswerCompany", value);
                }
            }
        }

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotInner_Question", "norreza_AnswerFlotInner")]
        public EntityCollection<norreza_AnswerFlotInner> norreza_AnswerFlotInners
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_AnswerFlotInner>("ShipManager.FK_AnswerFlotInner_Question", "norreza_AnswerFlotInner");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_AnswerFlotInner>("ShipManager.FK_AnswerFlotInner_Question", "norreza_AnswerFlotInner", value);
                }
            }
        }

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotOuter_Question", "norreza_AnswerFlotOuter")]
        public EntityCollection<norreza_AnswerFlotOuter> norreza_AnswerFlotOuters
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_AnswerFlotOuter>("ShipManager.FK_AnswerFlotOuter_Question", "norreza_AnswerFlotOuter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_AnswerFlotOuter>("ShipManager.FK_AnswerFlotOuter_Question", "norreza_AnswerFlotOuter", value);
                }
            }
        }

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_QuestionnairePartition> norreza_QuestionnairePartitionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_QuestionnairePartition>("ShipManager.FK_Question_QuestionnairePartition", "norreza_QuestionnairePartition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_QuestionnairePartition>("ShipManager.FK_Question_QuestionnairePartition", "norreza_QuestionnairePartition", value);
                }
            }
        }
        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_Question_QuestionnairePartition", "norreza_QuestionnairePartition")]
        public norreza_QuestionnairePartition norreza_QuestionnairePartition
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_QuestionnairePartition>("ShipManager.FK_Question_QuestionnairePartition", "norreza_QuestionnairePartition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_QuestionnairePartition>("ShipManager.FK_Question_QuestionnairePartition", "norreza_QuestionnairePartition").Value = value;
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Тип объекта с именем "norreza_Questionnaire" в пространстве имен "ShipManager".
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_Questionnaire")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class norreza_Questionnaire : EntityObject
    {
        #region Методы фабрики
    
        /// <summary>
        /// Создание нового объекта norreza_Questionnaire.
        /// </summary>
        /// <param name="idQuestionnaire">Начальное значение свойства IdQuestionnaire.</param>
        /// <param name="iDQ">Начальное значение свойства IDQ.</param>
        /// <param name="version">Начальное значение свойства Version.</param>
        /// <param name="name">Начальное значение свойства Name.</param>
        /// <param name="state">Начальное значение свойства State.</param>
        public static norreza_Questionnaire Createiaa_Questionnaire(global::System.Int32 idQuestionnaire, global::System.String iDQ, global::System.String version, global::System.String name, global::System.Int32 state)
        {
            return new norreza_Questionnaire() { IdQuestionnaire = idQuestionnaire, IDQ = iDQ, Version = version, Name = name, State = state };
        }

        #endregion

        #region Простые свойства

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdQuestionnaire
        {
            get
            {
                return _IdQuestionnaire;
            }
            set
            {
                if (_IdQuestionnaire != value)
                {
                    OnIdQuestionnaireChanging(value);
                    ReportPropertyChanging("IdQuestionnaire");
                    _IdQuestionnaire = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdQuestionnaire");
                    OnIdQuestionnaireChanged();
                }
            }
        }
        private global::System.Int32 _IdQuestionnaire;
        partial void OnIdQuestionnaireChanging(global::System.Int32 value);
        partial void OnIdQuestionnaireChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IDQ
        {
            get
            {
                return _IDQ;
            }
            set
            {
                OnIDQChanging(value);
                ReportPropertyChanging("IDQ");
                _IDQ = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IDQ");
                OnIDQChanged();
            }
        }
        private global::System.String _IDQ;
        partial void OnIDQChanging(global::System.String value);
        partial void OnIDQChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Version
        {
            get
            {
                return _Version;
            }
            set
            {
                OnVersionChanging(value);
                ReportPropertyChanging("Version");
                _Version = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Version");
                OnVersionChanged();
            }
        }
        private global::System.String _Version;
        partial void OnVersionChanging(global::System.String value);
        partial void OnVersionChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FullName
        {
            get
            {
                return _FullName;
            }
            set
            {
                OnFullNameChanging(value);
                ReportPropertyChanging("FullName");
                _FullName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FullName");
                OnFullNameChanged();
            }
        }
        private global::System.String _FullName;
        partial void OnFullNameChanging(global::System.String value);
        partial void OnFullNameChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String QuestAboutInspFactDate
        {
            get
            {
                return _QuestAboutInspFactDate;
            }
            set
            {
                OnQuestAboutInspFactDateChanging(value);
                ReportPropertyChanging("QuestAboutInspFactDate");
                _QuestAboutInspFactDate = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("QuestAboutInspFactDate");
                OnQuestAboutInspFactDateChanged();
            }
        }
        private global::System.String _QuestAboutInspFactDate;
        partial void OnQuestAboutInspFactDateChanging(global::System.String value);
        partial void OnQuestAboutInspFactDateChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsSire
        {
            get
            {
                return _IsSire;
            }
            set
            {
                OnIsSireChanging(value);
                ReportPropertyChanging("IsSire");
                _IsSire = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSire");
                OnIsSireChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsSire;
        partial void OnIsSireChanging(Nullable<global::System.Boolean> value);
        partial void OnIsSireChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 State
        {
            get
            {
                return _State;
            }
            set
            {
                OnStateChanging(value);
                ReportPropertyChanging("State");
                _State = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("State");
                OnStateChanged();
            }
        }
        private global::System.Int32 _State;
        partial void OnStateChanging(global::System.Int32 value);
        partial void OnStateChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastModificationDate
        {
            get
            {
                return _LastModificationDate;
            }
            set
            {
                OnLastModificationDateChanging(value);
                ReportPropertyChanging("LastModificationDate");
                _LastModificationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastModificationDate");
                OnLastModificationDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _LastModificationDate;
        partial void OnLastModificationDateChanging(Nullable<global::System.DateTime> value);
        partial void OnLastModificationDateChanged();

        #endregion
    
        #region Свойства навигации

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspCompany_Questionnaire", "norreza_InspCompany")]
        public EntityCollection<norreza_InspCompany> norreza_InspCompanies
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_InspCompany>("ShipManager.FK_InspCompany_Questionnaire", "norreza_InspCompany");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_InspCompany>("ShipManager.FK_InspCompany_Questionnaire", "norreza_InspCompany", value);
                }
            }
        }

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspFlotInner_Questionnaire", "norreza_InspFlotInner")]
        public EntityCollection<norreza_InspFlotInner> norreza_InspFlotInners
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_InspFlotInner>("ShipManager.FK_InspFlotInner_Questionnaire", "norreza_InspFlotInner");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_InspFlotInner>("ShipManager.FK_InspFlotInner_Questionnaire", "norreza_InspFlotInner", value);
                }
            }
        }

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspFlotOuter_Questionnaire", "norreza_InspFlotOuter")]
        public EntityCollection<norreza_InspFlotOuter> norreza_InspFlotOuters
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_InspFlotOuter>("ShipManager.FK_InspFlotOuter_Questionnaire", "norreza_InspFlotOuter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_InspFlotOuter>("ShipManager.FK_InspFlotOuter_Questionnaire", "norreza_InspFlotOuter", value);
                }
            }
        }

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_QuestionnairePartition_Questionnaire", "norreza_QuestionnairePartition")]
        public EntityCollection<norreza_QuestionnairePartition> norreza_QuestionnairePartitions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_QuestionnairePartition>("ShipManager.FK_QuestionnairePartition_Questionnaire", "norreza_QuestionnairePartition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_QuestionnairePartition>("ShipManager.FK_QuestionnairePartition_Questionnaire", "norreza_QuestionnairePartition", value);
                }
            }
        }

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspectionName_Questionnaire", "norreza_InspectionName")]
        public EntityCollection<norreza_InspectionName> norreza_InspectionNames
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_InspectionName>("ShipManager.FK_InspectionName_Questionnaire", "norreza_InspectionName");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_InspectionName>("ShipManager.FK_InspectionName_Questionnaire", "norreza_InspectionName", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// Тип объекта с именем "norreza_QuestionnairePartition" в пространстве имен "ShipManager".
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_QuestionnairePartition")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class norreza_QuestionnairePartition : EntityObject
    {
        #region Методы фабрики
    
        /// <summary>
        /// Создание нового объекта norreza_QuestionnairePartition.
        /// </summary>
        /// <param name="idQuestPartition">Начальное значение свойства IdQuestPartition.</param>
        /// <param name="name">Начальное значение свойства Name.</param>
        /// <param name="number">Начальное значение свойства Number.</param>
        /// <param name="idQuestionnaire">Начальное значение свойства IdQuestionnaire.</param>
        public static norreza_QuestionnairePartition Createiaa_QuestionnairePartition(global::System.Int32 idQuestPartition, global::System.String name, global::System.Int32 number, global::System.Int32 idQuestionnaire)
        {
            return new norreza_QuestionnairePartition() { IdQuestPartition = idQuestPartition, Name = name, Number = number, IdQuestionnaire = idQuestionnaire };
        }

        #endregion

        #region Простые свойства

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdQuestPartition
        {
            get
            {
                return _IdQuestPartition;
            }
            set
            {
                if (_IdQuestPartition != value)
                {
                    OnIdQuestPartitionChanging(value);
                    ReportPropertyChanging("IdQuestPartition");
                    _IdQuestPartition = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdQuestPartition");
                    OnIdQuestPartitionChanged();
                }
            }
        }
        private global::System.Int32 _IdQuestPartition;
        partial void OnIdQuestPartitionChanging(global::System.Int32 value);
        partial void OnIdQuestPartitionChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Number
        {
            get
            {
                return _Number;
            }
            set
            {
                OnNumberChanging(value);
                ReportPropertyChanging("Number");
                _Number = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
                OnNumberChanged();
            }
        }
        private global::System.Int32 _Number;
        partial void OnNumberChanging(global::System.Int32 value);
        partial void OnNumberChanged();

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdQuestionnaire
        {
            get
            {
                return _IdQuestionnaire;
            }
            set
            {
                OnIdQuestionnaireChanging(value);
                ReportPropertyChanging("IdQuestionnaire");
                _IdQuestionnaire = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdQuestionnaire");
                OnIdQuestionnaireChanged();
            }
        }
        private global::System.Int32 _IdQuestionnaire;
        partial void OnIdQuestionnaireChanging(global::System.Int32 value);
        partial void OnIdQuestionnaireChanged();

        #endregion
    
        #region Свойства навигации

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_Question_QuestionnairePartition", "norreza_Question")]
        public EntityCollection<norreza_Question> norreza_Questions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_Question>("ShipManager.FK_Question_QuestionnairePartition", "norreza_Question");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_Question>("ShipManager.FK_Question_QuestionnairePartition", "norreza_Question", value);
                }
            }
        }

        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_Questionnaire> norreza_QuestionnaireReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_QuestionnairePartition_Questionnaire", "norreza_Questionnaire");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Questionnaire>("ShipManager.FK_QuestionnairePartition_Questionnaire", "norreza_Questionnaire", value);
                }
            }
        }
        /// <summary>
        /// Нет резюме документации для свойства, отмеченного тегами.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_QuestionnairePartition_Questionnaire", "norreza_Questionnaire")]
        public norreza_Questionnaire norreza_Questionnaire
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_QuestionnairePartition_Questionnaire", "norreza_Questionnaire").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_QuestionnairePartition_Questionnaire", "norreza_Questionnaire").Value = value;
            }
        }
        #endregion
    }

    #endregion
}

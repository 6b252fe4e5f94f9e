using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.FENLATIA {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FENLATIA", Name="Inspection")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    internal partial class Inspection : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new Inspection object.
        /// </summary>
        /// <param name="idInsp">Initial value of the IdInsp property.</param>
        /// <param name="inspOrAuditName">Initial value of the InspOrAuditName property.</param>
        /// <param name="factDate">Initial value of the FactDate property.</param>
        /// <param name="idQuestionnaire">Initial value of the IdQuestionnaire property.</param>
        /// <param name="inspectType">Initial value of the InspectType property.</param>
        public static Inspection CreateInspection(int idInsp, string inspOrAuditName, global::System.DateTime factDate, int idQuestionnaire, int inspectType) {
            Inspection inspection = new Inspection();
            inspection.IdInsp = idInsp;
            inspection.InspOrAuditName = inspOrAuditName;
            inspection.FactDate = factDate;
            inspection.IdQuestionnaire = idQuestionnaire;
            inspection.InspectType = inspectType;
            return inspection;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdInsp {
            get {
                return _IdInsp;
            }
            set {
                if (_IdInsp != value) {
                    OnIdInspChanging(value);
                    ReportPropertyChanging("IdInsp");
                    _IdInsp = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdInsp");
                    OnIdInspChanged();
                }
            }
        }
        private int _IdInsp;
        partial void OnIdInspChanging(int value);
        partial void OnIdInspChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string InspOrAuditName {
            get {
                return _InspOrAuditName;
            }
            set {
                OnInspOrAuditNameChanging(value);
                ReportPropertyChanging("InspOrAuditName");
                _InspOrAuditName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("InspOrAuditName");
                OnInspOrAuditNameChanged();
            }
        }
        private string _InspOrAuditName;
        partial void OnInspOrAuditNameChanging(string value);
        partial void OnInspOrAuditNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime FactDate {
            get {
                return _FactDate;
            }
            set {
                OnFactDateChanging(value);
                ReportPropertyChanging("FactDate");
                _FactDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FactDate");
                OnFactDateChanged();
            }
        }
        private global::System.DateTime _FactDate;
        partial void OnFactDateChanging(global::System.DateTime value);
        partial void OnFactDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Ship {
            get {
                return _Ship;
            }
            set {
                OnShipChanging(value);
                ReportPropertyChanging("Ship");
                _Ship = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Ship");
                OnShipChanged();
            }
        }
        private string _Ship;
        partial void OnShipChanging(string value);
        partial void OnShipChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ShipIMO {
            get {
                return _ShipIMO;
            }
            set {
                OnShipIMOChanging(value);
                ReportPropertyChanging("ShipIMO");
                _ShipIMO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipIMO");
                OnShipIMOChanged();
            }
        }
        private string _ShipIMO;
        partial void OnShipIMOChanging(string value);
        partial void OnShipIMOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PortOrCity {
            get {
                return _PortOrCity;
            }
            set {
                OnPortOrCityChanging(value);
                ReportPropertyChanging("PortOrCity");
                _PortOrCity = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PortOrCity");
                OnPortOrCityChanged();
            }
        }
        private string _PortOrCity;
        partial void OnPortOrCityChanging(string value);
        partial void OnPortOrCityChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DepartmentName {
            get {
                return _DepartmentName;
            }
            set {
                OnDepartmentNameChanging(value);
                ReportPropertyChanging("DepartmentName");
                _DepartmentName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DepartmentName");
                OnDepartmentNameChanged();
            }
        }
        private string _DepartmentName;
        partial void OnDepartmentNameChanging(string value);
        partial void OnDepartmentNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdQuestionnaire {
            get {
                return _IdQuestionnaire;
            }
            set {
                OnIdQuestionnaireChanging(value);
                ReportPropertyChanging("IdQuestionnaire");
                _IdQuestionnaire = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdQuestionnaire");
                OnIdQuestionnaireChanged();
            }
        }
        private int _IdQuestionnaire;
        partial void OnIdQuestionnaireChanging(int value);
        partial void OnIdQuestionnaireChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int InspectType {
            get {
                return _InspectType;
            }
            set {
                OnInspectTypeChanging(value);
                ReportPropertyChanging("InspectType");
                _InspectType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InspectType");
                OnInspectTypeChanged();
            }
        }
        private int _InspectType;
        partial void OnInspectTypeChanging(int value);
        partial void OnInspectTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> IdShipType {
            get {
                return _IdShipType;
            }
            set {
                OnIdShipTypeChanging(value);
                ReportPropertyChanging("IdShipType");
                _IdShipType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShipType");
                OnIdShipTypeChanged();
            }
        }
        private Nullable<int> _IdShipType;
        partial void OnIdShipTypeChanging(Nullable<int> value);
        partial void OnIdShipTypeChanged();
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Answer_Inspection", "Answer")]
        public EntityCollection<Answer> Answers {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Answer>("FENLATIA.FK_Answer_Inspection", "Answer");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Answer>("FENLATIA.FK_Answer_Inspection", "Answer", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Questionnaire> QuestionnaireReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Questionnaire>("FENLATIA.FK_Inspection_Questionnaire", "Questionnaire");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Questionnaire>("FENLATIA.FK_Inspection_Questionnaire", "Questionnaire", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Inspection_Questionnaire", "Questionnaire")]
        public Questionnaire Questionnaire {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Questionnaire>("FENLATIA.FK_Inspection_Questionnaire", "Questionnaire").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Questionnaire>("FENLATIA.FK_Inspection_Questionnaire", "Questionnaire").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ShipType> ShipTypeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipType>("FENLATIA.FK_Inspection_ShipType", "ShipType");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShipType>("FENLATIA.FK_Inspection_ShipType", "ShipType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Inspection_ShipType", "ShipType")]
        public ShipType ShipType {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipType>("FENLATIA.FK_Inspection_ShipType", "ShipType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipType>("FENLATIA.FK_Inspection_ShipType", "ShipType").Value = value;
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FENLATIA", Name="Question")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    internal partial class Question : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new Question object.
        /// </summary>
        /// <param name="idQuestion">Initial value of the IdQuestion property.</param>
        /// <param name="idQuestPartition">Initial value of the IdQuestPartition property.</param>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="isAnswerChoice">Initial value of the IsAnswerChoice property.</param>
        /// <param name="isMatrixType">Initial value of the IsMatrixType property.</param>
        /// <param name="questionText">Initial value of the QuestionText property.</param>
        public static Question CreateQuestion(int idQuestion, int idQuestPartition, string id, bool isAnswerChoice, bool isMatrixType, string questionText) {
            Question question = new Question();
            question.IdQuestion = idQuestion;
            question.IdQuestPartition = idQuestPartition;
            question.ID = id;
            question.IsAnswerChoice = isAnswerChoice;
            question.IsMatrixType = isMatrixType;
            question.QuestionText = questionText;
            return question;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdQuestion {
            get {
                return _IdQuestion;
            }
            set {
                if (_IdQuestion != value) {
                    OnIdQuestionChanging(value);
                    ReportPropertyChanging("IdQuestion");
                    _IdQuestion = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdQuestion");
                    OnIdQuestionChanged();
                }
            }
        }
        private int _IdQuestion;
        partial void OnIdQuestionChanging(int value);
        partial void OnIdQuestionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdQuestPartition {
            get {
                return _IdQuestPartition;
            }
            set {
                OnIdQuestPartitionChanging(value);
                ReportPropertyChanging("IdQuestPartition");
                _IdQuestPartition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdQuestPartition");
                OnIdQuestPartitionChanged();
            }
        }
        private int _IdQuestPartition;
        partial void OnIdQuestPartitionChanging(int value);
        partial void OnIdQuestPartitionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ID {
            get {
                return _ID;
            }
            set {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private string _ID;
        partial void OnIDChanging(string value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Guidelines {
            get {
                return _Guidelines;
            }
            set {
                OnGuidelinesChanging(value);
                ReportPropertyChanging("Guidelines");
                _Guidelines = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Guidelines");
                OnGuidelinesChanged();
            }
        }
        private string _Guidelines;
        partial void OnGuidelinesChanging(string value);
        partial void OnGuidelinesChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsAnswerChoice {
            get {
                return _IsAnswerChoice;
            }
            set {
                OnIsAnswerChoiceChanging(value);
                ReportPropertyChanging("IsAnswerChoice");
                _IsAnswerChoice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsAnswerChoice");
                OnIsAnswerChoiceChanged();
            }
        }
        private bool _IsAnswerChoice;
        partial void OnIsAnswerChoiceChanging(bool value);
        partial void OnIsAnswerChoiceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsMatrixType {
            get {
                return _IsMatrixType;
            }
            set {
                OnIsMatrixTypeChanging(value);
                ReportPropertyChanging("IsMatrixType");
                _IsMatrixType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsMatrixType");
                OnIsMatrixTypeChanged();
            }
        }
        private bool _IsMatrixType;
        partial void OnIsMatrixTypeChanging(bool value);
        partial void OnIsMatrixTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string QuestionText {
            get {
                return _QuestionText;
            }
            set {
                OnQuestionTextChanging(value);
                ReportPropertyChanging("QuestionText");
                _QuestionText = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("QuestionText");
                OnQuestionTextChanged();
            }
        }
        private string _QuestionText;
        partial void OnQuestionTextChanging(string value);
        partial void OnQuestionTextChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Answer_Question", "Answer")]
        public EntityCollection<Answer> Answers {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Answer>("FENLATIA.FK_Answer_Question", "Answer");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Answer>("FENLATIA.FK_Answer_Question", "Answer", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<QuestionnairePartition> QuestionnairePartitionReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuestionnairePartition>("FENLATIA.FK_Question_Partition", "QuestionnairePartition");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<QuestionnairePartition>("FENLATIA.FK_Question_Partition", "QuestionnairePartition", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Question_Partition", "QuestionnairePartition")]
        public QuestionnairePartition QuestionnairePartition {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuestionnairePartition>("FENLATIA.FK_Question_Partition", "QuestionnairePartition").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuestionnairePartition>("FENLATIA.FK_Question_Partition", "QuestionnairePartition").Value = value;
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FENLATIA", Name="Questionnaire")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    internal partial class Questionnaire : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new Questionnaire object.
        /// </summary>
        /// <param name="idQuestionnaire">Initial value of the IdQuestionnaire property.</param>
        /// <param name="iDQ">Initial value of the IDQ property.</param>
        /// <param name="version">Initial value of the Version property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        /// <param name="inspectType">Initial value of the InspectType property.</param>
        public static Questionnaire CreateQuestionnaire(int idQuestionnaire, string iDQ, string version, string name, bool isActive, int inspectType) {
            Questionnaire questionnaire = new Questionnaire();
            questionnaire.IdQuestionnaire = idQuestionnaire;
            questionnaire.IDQ = iDQ;
            questionnaire.Version = version;
            questionnaire.Name = name;
            questionnaire.IsActive = isActive;
            questionnaire.InspectType = inspectType;
            return questionnaire;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdQuestionnaire {
            get {
                return _IdQuestionnaire;
            }
            set {
                if (_IdQuestionnaire != value) {
                    OnIdQuestionnaireChanging(value);
                    ReportPropertyChanging("IdQuestionnaire");
                    _IdQuestionnaire = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdQuestionnaire");
                    OnIdQuestionnaireChanged();
                }
            }
        }
        private int _IdQuestionnaire;
        partial void OnIdQuestionnaireChanging(int value);
        partial void OnIdQuestionnaireChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string IDQ {
            get {
                return _IDQ;
            }
            set {
                OnIDQChanging(value);
                ReportPropertyChanging("IDQ");
                _IDQ = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IDQ");
                OnIDQChanged();
            }
        }
        private string _IDQ;
        partial void OnIDQChanging(string value);
        partial void OnIDQChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Version {
            get {
                return _Version;
            }
            set {
                OnVersionChanging(value);
                ReportPropertyChanging("Version");
                _Version = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Version");
                OnVersionChanged();
            }
        }
        private string _Version;
        partial void OnVersionChanging(string value);
        partial void OnVersionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FullName {
            get {
                return _FullName;
            }
            set {
                OnFullNameChanging(value);
                ReportPropertyChanging("FullName");
                _FullName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FullName");
                OnFullNameChanged();
            }
        }
        private string _FullName;
        partial void OnFullNameChanging(string value);
        partial void OnFullNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsActive {
            get {
                return _IsActive;
            }
            set {
                OnIsActiveChanging(value);
                ReportPropertyChanging("IsActive");
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
                OnIsActiveChanged();
            }
        }
        private bool _IsActive;
        partial void OnIsActiveChanging(bool value);
        partial void OnIsActiveChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int InspectType {
            get {
                return _InspectType;
            }
            set {
                OnInspectTypeChanging(value);
                ReportPropertyChanging("InspectType");
                _InspectType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InspectType");
                OnInspectTypeChanged();
            }
        }
        private int _InspectType;
        partial void OnInspectTypeChanging(int value);
        partial void OnInspectTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> IdShipType {
            get {
                return _IdShipType;
            }
            set {
                OnIdShipTypeChanging(value);
                ReportPropertyChanging("IdShipType");
                _IdShipType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShipType");
                OnIdShipTypeChanged();
            }
        }
        private Nullable<int> _IdShipType;
        partial void OnIdShipTypeChanging(Nullable<int> value);
        partial void OnIdShipTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ReportTitleText {
            get {
                return _ReportTitleText;
            }
            set {
                OnReportTitleTextChanging(value);
                ReportPropertyChanging("ReportTitleText");
                _ReportTitleText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReportTitleText");
                OnReportTitleTextChanged();
            }
        }
        private string _ReportTitleText;
        partial void OnReportTitleTextChanging(string value);
        partial void OnReportTitleTextChanged();
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Inspection_Questionnaire", "Inspection")]
        public EntityCollection<Inspection> Inspections {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inspection>("FENLATIA.FK_Inspection_Questionnaire", "Inspection");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inspection>("FENLATIA.FK_Inspection_Questionnaire", "Inspection", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Partition_Questionnaire", "QuestionnairePartition")]
        public EntityCollection<QuestionnairePartition> QuestionnairePartitions {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QuestionnairePartition>("FENLATIA.FK_Partition_Questionnaire", "QuestionnairePartition");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QuestionnairePartition>("FENLATIA.FK_Partition_Questionnaire", "QuestionnairePartition", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ShipType> ShipTypeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipType>("FENLATIA.FK_Questionnaire_ShipType", "ShipType");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShipType>("FENLATIA.FK_Questionnaire_ShipType", "ShipType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Questionnaire_ShipType", "ShipType")]
        public ShipType ShipType {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipType>("FENLATIA.FK_Questionnaire_ShipType", "ShipType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipType>("FENLATIA.FK_Questionnaire_ShipType", "ShipType").Value = value;
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FENLATIA", Name="QuestionnairePartition")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    internal partial class QuestionnairePartition : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new QuestionnairePartition object.
        /// </summary>
        /// <param name="idQuestPartition">Initial value of the IdQuestPartition property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="number">Initial value of the Number property.</param>
        /// <param name="idQuestionnaire">Initial value of the IdQuestionnaire property.</param>
        public static QuestionnairePartition CreateQuestionnairePartition(int idQuestPartition, string name, int number, int idQuestionnaire) {
            QuestionnairePartition questionnairePartition = new QuestionnairePartition();
            questionnairePartition.IdQuestPartition = idQuestPartition;
            questionnairePartition.Name = name;
            questionnairePartition.Number = number;
            questionnairePartition.IdQuestionnaire = idQuestionnaire;
            return questionnairePartition;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdQuestPartition {
            get {
                return _IdQuestPartition;
            }
            set {
                if (_IdQuestPartition != value) {
                    OnIdQuestPartitionChanging(value);
                    ReportPropertyChanging("IdQuestPartition");
                    _IdQuestPartition = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdQuestPartition");
                    OnIdQuestPartitionChanged();
                }
            }
        }
        private int _IdQuestPartition;
        partial void OnIdQuestPartitionChanging(int value);
        partial void OnIdQuestPartitionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Number {
            get {
                return _Number;
            }
            set {
                OnNumberChanging(value);
                ReportPropertyChanging("Number");
                _Number = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
                OnNumberChanged();
            }
        }
        private int _Number;
        partial void OnNumberChanging(int value);
        partial void OnNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdQuestionnaire {
            get {
                return _IdQuestionnaire;
            }
            set {
                OnIdQuestionnaireChanging(value);
                ReportPropertyChanging("IdQuestionnaire");
                _IdQuestionnaire = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdQuestionnaire");
                OnIdQuestionnaireChanged();
            }
        }
        private int _IdQuestionnaire;
        partial void OnIdQuestionnaireChanging(int value);
        partial void OnIdQuestionnaireChanged();
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Question_Partition", "Question")]
        public EntityCollection<Question> Questions {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Question>("FENLATIA.FK_Question_Partition", "Question");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Question>("FENLATIA.FK_Question_Partition", "Question", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Questionnaire> QuestionnaireReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Questionnaire>("FENLATIA.FK_Partition_Questionnaire", "Questionnaire");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Questionnaire>("FENLATIA.FK_Partition_Questionnaire", "Questionnaire", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Partition_Questionnaire", "Questionnaire")]
        public Questionnaire Questionnaire {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Questionnaire>("FENLATIA.FK_Partition_Questionnaire", "Questionnaire").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Questionnaire>("FENLATIA.FK_Partition_Questionnaire", "Questionnaire").Value = value;
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FENLATIA", Name="Setting")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    internal partial class Setting : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new Setting object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Setting CreateSetting(int id) {
            Setting setting = new Setting();
            setting.Id = id;
            return setting;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ObservationClosedPeriod_Months {
            get {
                return _ObservationClosedPeriod_Months;
            }
            set {
                OnObservationClosedPeriod_MonthsChanging(value);
                ReportPropertyChanging("ObservationClosedPeriod_Months");
                _ObservationClosedPeriod_Months = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ObservationClosedPeriod_Months");
                OnObservationClosedPeriod_MonthsChanged();
            }
        }
        private Nullable<int> _ObservationClosedPeriod_Months;
        partial void OnObservationClosedPeriod_MonthsChanging(Nullable<int> value);
        partial void OnObservationClosedPeriod_MonthsChanged();
        #endregion

    }

    #endregion

}

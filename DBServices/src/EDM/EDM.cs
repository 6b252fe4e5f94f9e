namespace DBServices.EDM {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
   
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_AnswerFlotOuter")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class norreza_AnswerFlotOuter : EntityObject {
        /// <summary>
        /// Create a new norreza_AnswerFlotOuter object.
        /// </summary>
        /// <param name="idShip">Initial value of the IdShip property.</param>
        /// <param name="idAnswer">Initial value of the IdAnswer property.</param>
        /// <param name="idInsp">Initial value of the IdInsp property.</param>
        public static norreza_AnswerFlotOuter Createiaa_AnswerFlotOuter(int idShip, int idAnswer, int idInsp) {
            // Only the non-nullable columns are parameters. Every nullable property starts as null
            // and must be set afterwards if needed. The object is created detached; it is tracked
            // only after it is added or attached to a context.
            norreza_AnswerFlotOuter norreza_AnswerFlotOuter = new norreza_AnswerFlotOuter();
            norreza_AnswerFlotOuter.IdShip = idShip;
            norreza_AnswerFlotOuter.IdAnswer = idAnswer;
            // IdInsp is required but is not part of the key. The same ship and answer pair can be
            // moved to another inspection, on a tracked entity, without the key-change exception.
            norreza_AnswerFlotOuter.IdInsp = idInsp;
            return norreza_AnswerFlotOuter;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdShip {
            get {
                return _IdShip;
            }
            set {
                // IdShip is part of the entity key, so the setter reports a change only when the
                // value really differs. Entity Framework throws when a key property of an entity
                // tracked by an ObjectContext is changed. The guard turns a same-value assignment
                // into a no-op, so tracked entities survive that case. Assigning a different value
                // still throws once the entity is attached.
                if ((_IdShip != value)) {
                    this.ReportPropertyChanging("IdShip");
                    // SetValidValue for a non-nullable int returns the value unchanged. The
                    // Changing and Changed calls around it are what the change tracker sees. Their
                    // order matters: Changing must come before the field is written so the
                    // original value can be captured.
                    this._IdShip = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdShip");
                }
            }
        }
        /// <summary>
        /// Backing field for a key column. Write it only through the property, so that change
        /// tracking sees every change.
        /// </summary>
        private int _IdShip;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdAnswer {
            get {
                return _IdAnswer;
            }
            set {
                // IdAnswer is the second part of the composite key (IdShip, IdAnswer). The same
                // rule applies: a real change is allowed only while the entity is detached or
                // newly added. Two answers with the same IdShip and IdAnswer pair cannot both be
                // tracked in one context.
                if ((_IdAnswer != value)) {
                    this.ReportPropertyChanging("IdAnswer");
                    this._IdAnswer = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdAnswer");
                }
            }
        }
        private int _IdAnswer;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdInsp {
            get {
                return _IdInsp;
            }
            set {
                // Unlike the key setters, this setter has no equality check. Assigning the current
                // value still raises the change events. On a tracked entity this marks IdInsp, and
                // the entity, as modified, so SaveChanges includes the column in its update. The
                // same applies to every non-key scalar property in both classes.
                this.ReportPropertyChanging("IdInsp");
                this._IdInsp = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdInsp");
            }
        }
        private int _IdInsp;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IdQuestion {
            get {
                return _IdQuestion;
            }
            set {
                this.ReportPropertyChanging("IdQuestion");
                // IdQuestion may be null, for an answer not tied to a question. Clearing it does
                // not by itself clear the norreza_Question navigation value already in memory.
                this._IdQuestion = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdQuestion");
            }
        }
        private Nullable<int> _IdQuestion;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AnswerText {
            get {
                return _AnswerText;
            }
            set {
                this.ReportPropertyChanging("AnswerText");
                // The second argument true tells SetValidValue that null is accepted, matching
                // IsNullable=true. If it were false, assigning null would raise a constraint
                // exception before the value is stored. Each string property here passes true, so
                // null always reaches the backing field. An empty string is stored as given, not
                // turned into null.
                this._AnswerText = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AnswerText");
            }
        }
        private string _AnswerText;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> AnswerChoice {
            get {
                return _AnswerChoice;
            }
            set {
                this.ReportPropertyChanging("AnswerChoice");
                // AnswerChoice is a nullable int with no range check. Null means no choice was
                // recorded, which differs from choice zero.
                this._AnswerChoice = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AnswerChoice");
            }
        }
        private Nullable<int> _AnswerChoice;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AnswerComment {
            get {
                return _AnswerComment;
            }
            set {
                this.ReportPropertyChanging("AnswerComment");
                this._AnswerComment = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AnswerComment");
            }
        }
        private string _AnswerComment;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Observation {
            get {
                return _Observation;
            }
            set {
                this.ReportPropertyChanging("Observation");
                this._Observation = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Observation");
            }
        }
        private string _Observation;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Reason {
            get {
                return _Reason;
            }
            set {
                this.ReportPropertyChanging("Reason");
                this._Reason = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Reason");
            }
        }
        private string _Reason;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ReasonOper {
            get {
                return _ReasonOper;
            }
            set {
                this.ReportPropertyChanging("ReasonOper");
                this._ReasonOper = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ReasonOper");
            }
        }
        private string _ReasonOper;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CorrectAction {
            get {
                return _CorrectAction;
            }
            set {
                this.ReportPropertyChanging("CorrectAction");
                this._CorrectAction = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CorrectAction");
            }
        }
        private string _CorrectAction;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CorrectActionOper {
            get {
                return _CorrectActionOper;
            }
            set {
                this.ReportPropertyChanging("CorrectActionOper");
                this._CorrectActionOper = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CorrectActionOper");
            }
        }
        private string _CorrectActionOper;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Warning {
            get {
                return _Warning;
            }
            set {
                this.ReportPropertyChanging("Warning");
                this._Warning = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Warning");
            }
        }
        private string _Warning;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string WarningOper {
            get {
                return _WarningOper;
            }
            set {
                this.ReportPropertyChanging("WarningOper");
                this._WarningOper = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WarningOper");
            }
        }
        private string _WarningOper;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> ClosedTillDate {
            get {
                return _ClosedTillDate;
            }
            set {
                this.ReportPropertyChanging("ClosedTillDate");
                // ClosedTillDate and ClosedDate are independent nullable values. Nothing here
                // requires one to be set before the other or orders them.
                this._ClosedTillDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ClosedTillDate");
            }
        }
        private Nullable<System.DateTime> _ClosedTillDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Responsible {
            get {
                return _Responsible;
            }
            set {
                this.ReportPropertyChanging("Responsible");
                this._Responsible = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Responsible");
            }
        }
        private string _Responsible;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> ClosedDate {
            get {
                return _ClosedDate;
            }
            set {
                this.ReportPropertyChanging("ClosedDate");
                this._ClosedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ClosedDate");
            }
        }
        private Nullable<System.DateTime> _ClosedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IdRisk {
            get {
                return _IdRisk;
            }
            set {
                this.ReportPropertyChanging("IdRisk");
                // IdRisk may be null for an answer without a risk. No range check is made, so any
                // int is accepted here.
                this._IdRisk = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdRisk");
            }
        }
        private Nullable<int> _IdRisk;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string BestPI {
            get {
                return _BestPI;
            }
            set {
                this.ReportPropertyChanging("BestPI");
                this._BestPI = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BestPI");
            }
        }
        private string _BestPI;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IdObservationType {
            get {
                return _IdObservationType;
            }
            set {
                this.ReportPropertyChanging("IdObservationType");
                // IdObservationType accepts null or any int. Validity is left to the database
                // constraint behind the relationship.
                this._IdObservationType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdObservationType");
            }
        }
        private Nullable<int> _IdObservationType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> PIC {
            get {
                return _PIC;
            }
            set {
                this.ReportPropertyChanging("PIC");
                // PIC is stored as a nullable int id, not as text. Null means no value was set.
                this._PIC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PIC");
            }
        }
        private Nullable<int> _PIC;

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotOuter_InspFlotOuter", "norreza_InspFlotOuter")]
        public norreza_InspFlotOuter norreza_InspFlotOuter {
            get {
                // Value is null both when no related norreza_InspFlotOuter exists and when it has not
                // been loaded into the context. Callers that need to tell these apart must load
                // the reference first.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspFlotOuter>("ShipManager.FK_AnswerFlotOuter_InspFlotOuter", "norreza_InspFlotOuter").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspFlotOuter>("ShipManager.FK_AnswerFlotOuter_InspFlotOuter", "norreza_InspFlotOuter").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_InspFlotOuter> norreza_InspFlotOuterReference {
            get {
                // Returns the EntityReference object itself, never null. Use it to call Load or to
                // read the EntityKey of the related inspection without loading that entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspFlotOuter>("ShipManager.FK_AnswerFlotOuter_InspFlotOuter", "norreza_InspFlotOuter");
            }
            set {
                // A null assignment is ignored rather than clearing the relationship. To detach
                // the related norreza_InspFlotOuter, set the norreza_InspFlotOuter navigation property's
                // value to null instead. A non-null reference is handed to
                // InitializeRelatedReference, which binds it to this entity. This path serves
                // serializers that rebuild the object graph through the Reference property.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_InspFlotOuter>("ShipManager.FK_AnswerFlotOuter_InspFlotOuter", "norreza_InspFlotOuter", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotOuter_Question", "norreza_Question")]
        public norreza_Question norreza_Question {
            get {
                // Returns null when IdQuestion has no related row or the question is not loaded.
                // Setting this property updates the relationship through the relationship manager,
                // not through the IdQuestion field directly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Question>("ShipManager.FK_AnswerFlotOuter_Question", "norreza_Question").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Question>("ShipManager.FK_AnswerFlotOuter_Question", "norreza_Question").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_Question> norreza_QuestionReference {
            get {
                // The reference object exposes the question's EntityKey even when the question is
                // not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Question>("ShipManager.FK_AnswerFlotOuter_Question", "norreza_Question");
            }
            set {
                // Null is ignored here as well. Clearing the question link must go through the
                // norreza_Question navigation property.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Question>("ShipManager.FK_AnswerFlotOuter_Question", "norreza_Question", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotOuter_Risk", "norreza_Risk")]
        public norreza_Risk norreza_Risk {
            get {
                // Returns null when no risk is linked or it has not been loaded. The relationship
                // is named FK_AnswerFlotOuter_Risk in the ShipManager model, and that string must
                // match the model exactly or the call fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Risk>("ShipManager.FK_AnswerFlotOuter_Risk", "norreza_Risk").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Risk>("ShipManager.FK_AnswerFlotOuter_Risk", "norreza_Risk").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_Risk> norreza_RiskReference {
            get {
                // The reference object, never null; its Value matches the norreza_Risk property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Risk>("ShipManager.FK_AnswerFlotOuter_Risk", "norreza_Risk");
            }
            set {
                // Null is ignored. Remove the risk link by setting norreza_Risk to null, not this
                // reference.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Risk>("ShipManager.FK_AnswerFlotOuter_Risk", "norreza_Risk", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_norreza_AnswerFlotOuter_norreza_ObservationType", "norreza_ObservationType")]
        public norreza_ObservationType norreza_ObservationType {
            get {
                // The relationship name here carries the norreza_ prefix, unlike the other three on
                // this class. It must be kept exactly as written, because a mismatch is reported
                // only at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_ObservationType>("ShipManager.FK_norreza_AnswerFlotOuter_norreza_ObservationType", "norreza_ObservationType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_ObservationType>("ShipManager.FK_norreza_AnswerFlotOuter_norreza_ObservationType", "norreza_ObservationType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_ObservationType> norreza_ObservationTypeReference {
            get {
                // The reference object, never null; its Value matches the norreza_ObservationType
                // property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_ObservationType>("ShipManager.FK_norreza_AnswerFlotOuter_norreza_ObservationType", "norreza_ObservationType");
            }
            set {
                // Null is ignored. Remove the observation type by setting norreza_ObservationType to
                // null.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_ObservationType>("ShipManager.FK_norreza_AnswerFlotOuter_norreza_ObservationType", "norreza_ObservationType", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_InspCompany")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class norreza_InspCompany : EntityObject {
        /// <summary>
        /// Create a new norreza_InspCompany object.
        /// </summary>
        /// <param name="idInsp">Initial value of the IdInsp property.</param>
        /// <param name="idInspName">Initial value of the IdInspName property.</param>
        /// <param name="planDate">Initial value of the PlanDate property.</param>
        /// <param name="notifyDays">Initial value of the NotifyDays property.</param>
        /// <param name="idInspector">Initial value of the IdInspector property.</param>
        /// <param name="closed">Initial value of the Closed property.</param>
        public static norreza_InspCompany Createiaa_InspCompany(int idInsp, int idInspName, global::System.DateTime planDate, int notifyDays, int idInspector, bool closed) {
            // Every non-nullable column of the inspection plan is a parameter. FactDate, Notice
            // and IdQuestionnaire start as null. Closed takes whatever the caller passes and has
            // no default beyond the parameter.
            norreza_InspCompany norreza_InspCompany = new norreza_InspCompany();
            norreza_InspCompany.IdInsp = idInsp;
            norreza_InspCompany.IdInspName = idInspName;
            // PlanDate is a non-nullable DateTime, so it always holds a value. If a caller passes
            // default(DateTime), that value is stored as is; no check is made here.
            norreza_InspCompany.PlanDate = planDate;
            norreza_InspCompany.NotifyDays = notifyDays;
            norreza_InspCompany.IdInspector = idInspector;
            norreza_InspCompany.Closed = closed;
            return norreza_InspCompany;
        }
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
                // IdInsp is the whole key of norreza_InspCompany, so it is guarded like the other key
                // setters. Re-assigning the current value is ignored, and any other value on a
                // tracked entity throws.
                if ((_IdInsp != value)) {
                    this.ReportPropertyChanging("IdInsp");
                    this._IdInsp = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdInsp");
                }
            }
        }
        /// <summary>
        /// Backing field for the key. Write it only through the property.
        /// </summary>
        private int _IdInsp;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdInspName {
            get {
                return _IdInspName;
            }
            set {
                this.ReportPropertyChanging("IdInspName");
                // IdInspName is required. Like IdInspector, it is not checked here against
                // existing rows.
                this._IdInspName = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdInspName");
            }
        }
        private int _IdInspName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime PlanDate {
            get {
                return _PlanDate;
            }
            set {
                this.ReportPropertyChanging("PlanDate");
                this._PlanDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PlanDate");
            }
        }
        private global::System.DateTime _PlanDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int NotifyDays {
            get {
                return _NotifyDays;
            }
            set {
                this.ReportPropertyChanging("NotifyDays");
                // NotifyDays is a non-nullable int with no range check, so zero and negative
                // values are stored as given.
                this._NotifyDays = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NotifyDays");
            }
        }
        private int _NotifyDays;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdInspector {
            get {
                return _IdInspector;
            }
            set {
                this.ReportPropertyChanging("IdInspector");
                // IdInspector is required. The setter accepts any int, and only the database
                // enforces that it refers to an existing inspector.
                this._IdInspector = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdInspector");
            }
        }
        private int _IdInspector;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> FactDate {
            get {
                return _FactDate;
            }
            set {
                this.ReportPropertyChanging("FactDate");
                // FactDate is nullable while PlanDate is not. A plan can exist without FactDate,
                // but never without PlanDate.
                this._FactDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FactDate");
            }
        }
        private Nullable<global::System.DateTime> _FactDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Closed {
            get {
                return _Closed;
            }
            set {
                this.ReportPropertyChanging("Closed");
                // Closed always holds true or false. Assigning the current value still marks the
                // entity as modified.
                this._Closed = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Closed");
            }
        }
        private bool _Closed;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Notice {
            get {
                return _Notice;
            }
            set {
                this.ReportPropertyChanging("Notice");
                // Notice accepts null; the true argument allows it, as for the other string
                // columns.
                this._Notice = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Notice");
            }
        }
        private string _Notice;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IdQuestionnaire {
            get {
                return _IdQuestionnaire;
            }
            set {
                this.ReportPropertyChanging("IdQuestionnaire");
                // IdQuestionnaire may be null, so a plan without a questionnaire is allowed.
                this._IdQuestionnaire = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdQuestionnaire");
            }
        }
        private Nullable<int> _IdQuestionnaire;

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerComp_InspComp", "norreza_AnswerCompany")]
        public EntityCollection<norreza_AnswerCompany> norreza_AnswerCompanies {
            get {
                // The collection holds only the norreza_AnswerCompany entities that are loaded or
                // attached. An empty result can mean the related rows have not been loaded yet,
                // not that none exist. Loading them is a separate step when lazy loading is off.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_AnswerCompany>("ShipManager.FK_AnswerComp_InspComp", "norreza_AnswerCompany");
            }
            set {
                // A null assignment leaves the existing collection in place. The getter always
                // returns an EntityCollection, possibly empty, so callers need not test it for
                // null. A non-null collection is bound to this entity by
                // InitializeRelatedCollection when the graph is rebuilt.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_AnswerCompany>("ShipManager.FK_AnswerComp_InspComp", "norreza_AnswerCompany", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspComp_Inspector", "norreza_Inspector")]
        public norreza_Inspector norreza_Inspector {
            get {
                // Returns null when the inspector is not loaded. IdInspector is non-nullable, so a
                // saved plan always carries an inspector id even when this property reads null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspector>("ShipManager.FK_InspComp_Inspector", "norreza_Inspector").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspector>("ShipManager.FK_InspComp_Inspector", "norreza_Inspector").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_Inspector> norreza_InspectorReference {
            get {
                // The reference object, never null; use it to load the inspector on demand.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspector>("ShipManager.FK_InspComp_Inspector", "norreza_Inspector");
            }
            set {
                // Null is ignored. Remove the inspector through the norreza_Inspector navigation
                // property.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Inspector>("ShipManager.FK_InspComp_Inspector", "norreza_Inspector", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspComp_InspName", "norreza_InspectionName")]
        public norreza_InspectionName norreza_InspectionName {
            get {
                // Returns null when the inspection name is not loaded, although IdInspName itself
                // is always set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspectionName>("ShipManager.FK_InspComp_InspName", "norreza_InspectionName").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspectionName>("ShipManager.FK_InspComp_InspName", "norreza_InspectionName").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_InspectionName> norreza_InspectionNameReference {
            get {
                // The reference object, never null; use it to load the inspection name on demand.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspectionName>("ShipManager.FK_InspComp_InspName", "norreza_InspectionName");
            }
            set {
                // Null is ignored. Remove the inspection name through the norreza_InspectionName
                // navigation property.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_InspectionName>("ShipManager.FK_InspComp_InspName", "norreza_InspectionName", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspCompany_Questionnaire", "norreza_Questionnaire")]
        public norreza_Questionnaire norreza_Questionnaire {
            get {
                // IdQuestionnaire is nullable, so a null here may mean either no questionnaire or
                // one that is not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspCompany_Questionnaire", "norreza_Questionnaire").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspCompany_Questionnaire", "norreza_Questionnaire").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_Questionnaire> norreza_QuestionnaireReference {
            get {
                // The reference object, never null; use it to load the questionnaire on demand.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspCompany_Questionnaire", "norreza_Questionnaire");
            }
            set {
                // Null is ignored. Remove the questionnaire through the norreza_Questionnaire
                // navigation property.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspCompany_Questionnaire", "norreza_Questionnaire", value);
                }
            }
        }

        #endregion

    }
}

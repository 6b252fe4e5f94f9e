/*
 * Maps one answer row of the ShipManager model as an Entity Framework entity. It is keyed by
 * IdAnswer, carries a required IdInsp and a set of optional ids, texts and dates. Every scalar
 * setter wraps its write in ReportPropertyChanging and ReportPropertyChanged, so a change tracker
 * and any property-change listeners see each edit. Five navigation properties resolve the related
 * C_Responsible, norreza_InspCompany, norreza_Question, norreza_Risk and norreza_ObservationType
 * through the relationship manager by association name. Each has a paired EntityReference property
 * for explicit loading and for deserialization. The factory builds a detached instance holding
 * only the two required values.
 */
namespace DBServices.EDM
{
    using DBServices.EDM;
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_AnswerCompany")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class norreza_AnswerCompany : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new norreza_AnswerCompany object.
        /// </summary>
        /// <param name="idAnswer">Initial value of the IdAnswer property.</param>
        /// <param name="idInsp">Initial value of the IdInsp property.</param>
        public static norreza_AnswerCompany Createiaa_AnswerCompany(global::System.Int32 idAnswer, global::System.Int32 idInsp)
        {
            // The new entity belongs to no ObjectContext and is not tracked until it is added or
            // attached. The setters below still raise their notifications, but no tracker records
            // them and no listener has subscribed yet.
            norreza_AnswerCompany norreza_AnswerCompany = new norreza_AnswerCompany();
            // This goes through the key setter, so its equality guard applies. The field starts at
            // its default 0, so Createiaa_AnswerCompany(0, 5) leaves IdAnswer at 0 without any
            // notification. Passing 12 raises the Changing and Changed pair for IdAnswer.
            norreza_AnswerCompany.IdAnswer = idAnswer;
            // The IdInsp setter has no guard, so this assignment always reports a change, even
            // when idInsp is 0.
            norreza_AnswerCompany.IdInsp = idInsp;
            // Every property not set above stays at its default. The nullable ints, dates and
            // strings are null, and no related entity is linked through any of the five navigation
            // properties.
            return norreza_AnswerCompany;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // Only this key property compares before notifying. Assigning the key its current
                // value skips the changing/changed pair entirely. The other setters in this class
                // report a change on every assignment, even when the value is the same.
                if (_IdAnswer != value)
                {
                    // Changing must be reported before the field is written and Changed after it.
                    // This lets the tracker and PropertyChanging listeners observe the old value
                    // first. The two calls form a bracket around the write and should stay paired
                    // and in this order.
                    ReportPropertyChanging("IdAnswer");
                    // For a non-nullable int, SetValidValue returns the value unchanged. No range
                    // is checked, so negative ids and 0 are stored as given.
                    _IdAnswer = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdAnswer");
                }
            }
        }
        /// <summary>
        /// This is the backing field of the entity key. It is written through the setter above so
        /// the key change passes through the notification pair; writing the field directly would
        /// bypass that.
        /// </summary>
        private global::System.Int32 _IdAnswer;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdInsp
        {
            get
            {
                return _IdInsp;
            }
            set
            {
                // IdInsp is non-nullable, so an answer always carries an inspection id, even when
                // the norreza_InspCompany reference is not loaded.
                ReportPropertyChanging("IdInsp");
                _IdInsp = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdInsp");
            }
        }
        /// <summary>
        /// This field starts at 0 until the factory or the setter assigns it. Nothing in this class
        /// checks that an inspection with this id exists.
        /// </summary>
        private global::System.Int32 _IdInsp;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdQuestion
        {
            get
            {
                return _IdQuestion;
            }
            set
            {
                // IdQuestion may be null, so an answer can exist without a question; code that
                // follows norreza_Question must handle null.
                ReportPropertyChanging("IdQuestion");
                _IdQuestion = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdQuestion");
            }
        }
        /// <summary>
        /// Null here is a valid stored state, not a missing load. This field holds the scalar value
        /// only and is separate from whatever the norreza_Question navigation property currently
        /// returns.
        /// </summary>
        private Nullable<global::System.Int32> _IdQuestion;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("AnswerText");
                // The true argument tells SetValidValue that null is allowed, matching
                // IsNullable=true on the attribute. With false, a null string would raise a
                // ConstraintException. Empty strings pass through unchanged.
                _AnswerText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AnswerText");
            }
        }
        private global::System.String _AnswerText;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // There is no equality check here. Rewriting the same AnswerChoice value still
                // runs the changing/changed pair and raises PropertyChanged for every listener.
                // Null and any int, including negatives, are accepted.
                ReportPropertyChanging("AnswerChoice");
                _AnswerChoice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AnswerChoice");
            }
        }
        private Nullable<global::System.Int32> _AnswerChoice;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("AnswerComment");
                // AnswerComment follows the same nullable-string rule as AnswerText. The setter
                // checks no length or content, so whatever string is given is stored as is.
                _AnswerComment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AnswerComment");
            }
        }
        private global::System.String _AnswerComment;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("Observation");
                // Observation is another free-text field stored without checks. It is independent
                // of IdObservationType, and either can be set or left null without the other.
                _Observation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Observation");
            }
        }
        private global::System.String _Observation;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("Reason");
                // Reason is set the same way: null, empty or any text is accepted, and each
                // assignment reports a change.
                _Reason = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Reason");
            }
        }
        private global::System.String _Reason;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("CorrectAction");
                // CorrectAction is stored without validation. Nothing here ties it to Reason or
                // Warning, so any combination of the three may be null.
                _CorrectAction = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CorrectAction");
            }
        }
        private global::System.String _CorrectAction;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("Warning");
                // Warning is stored like the other nullable strings: null is allowed and a change
                // is reported even when the value does not change.
                _Warning = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Warning");
            }
        }
        private global::System.String _Warning;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("ClosedTillDate");
                // A nullable DateTime passes through SetValidValue unchanged. No ordering between
                // ClosedTillDate and ClosedDate is enforced, and either may be set while the other
                // stays null.
                _ClosedTillDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClosedTillDate");
            }
        }
        private Nullable<global::System.DateTime> _ClosedTillDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdResponsible
        {
            get
            {
                return _IdResponsible;
            }
            set
            {
                ReportPropertyChanging("IdResponsible");
                // This setter writes only the scalar id. It does not itself read or assign the
                // C_Responsible navigation property.
                _IdResponsible = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdResponsible");
            }
        }
        private Nullable<global::System.Int32> _IdResponsible;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("ClosedDate");
                // ClosedDate can be assigned or cleared to null at any time. No check against
                // ClosedTillDate or any other field is made here.
                _ClosedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClosedDate");
            }
        }
        private Nullable<global::System.DateTime> _ClosedDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdRisk
        {
            get
            {
                return _IdRisk;
            }
            set
            {
                // IdRisk is optional; a null value means no risk entry is linked, and norreza_Risk
                // reads null.
                ReportPropertyChanging("IdRisk");
                _IdRisk = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdRisk");
            }
        }
        private Nullable<global::System.Int32> _IdRisk;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BestPI
        {
            get
            {
                return _BestPI;
            }
            set
            {
                ReportPropertyChanging("BestPI");
                // BestPI is stored like the other optional strings, with null accepted because of
                // the true flag.
                _BestPI = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BestPI");
            }
        }
        private global::System.String _BestPI;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdObservationType
        {
            get
            {
                return _IdObservationType;
            }
            set
            {
                // IdObservationType is optional in the same way; norreza_ObservationType reads null
                // when it is unset or not loaded.
                ReportPropertyChanging("IdObservationType");
                _IdObservationType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdObservationType");
            }
        }
        /// <summary>
        /// This backing field stays null until the setter assigns a value.
        /// </summary>
        private Nullable<global::System.Int32> _IdObservationType;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerComp_Responsible", "C_Responsible")]
        public C_Responsible C_Responsible
        {
            get
            {
                // GetRelatedReference finds the single-valued end of the association
                // ShipManager.FK_AnswerComp_Responsible with the target role C_Responsible. Value
                // is the related entity, or null when none is related or it has not been loaded.
                // The association and role strings must match the model's metadata exactly, or the
                // lookup fails at runtime.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Responsible>("ShipManager.FK_AnswerComp_Responsible", "C_Responsible").Value;
            }
            // Assigning an entity replaces the current related C_Responsible, and assigning null
            // removes the link. The relationship manager handles the change, not a backing field
            // in this class.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Responsible>("ShipManager.FK_AnswerComp_Responsible", "C_Responsible").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_Responsible> C_ResponsibleReference
        {
            get
            {
                // Returning the EntityReference itself lets callers use Load and IsLoaded to fetch
                // the related responsible explicitly instead of reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Responsible>("ShipManager.FK_AnswerComp_Responsible", "C_Responsible");
            }
            set
            {
                // A null value is ignored. A non-null reference, such as one produced by
                // deserialization, is joined to this entity's relationship manager through
                // InitializeRelatedReference for this association and role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Responsible>("ShipManager.FK_AnswerComp_Responsible", "C_Responsible", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerComp_InspComp", "norreza_InspCompany")]
        public norreza_InspCompany norreza_InspCompany
        {
            get
            {
                // This reads through the FK_AnswerComp_InspComp association. It returns null when
                // the inspection has not been loaded, even though IdInsp always holds a number.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspCompany>("ShipManager.FK_AnswerComp_InspComp", "norreza_InspCompany").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspCompany>("ShipManager.FK_AnswerComp_InspComp", "norreza_InspCompany").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_InspCompany> norreza_InspCompanyReference
        {
            get
            {
                // Each call looks up the same association by name through the relationship
                // manager, so every read of this property reaches the same relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspCompany>("ShipManager.FK_AnswerComp_InspComp", "norreza_InspCompany");
            }
            set
            {
                // Null is ignored here; the inspection link is changed through norreza_InspCompany or
                // IdInsp.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_InspCompany>("ShipManager.FK_AnswerComp_InspComp", "norreza_InspCompany", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerComp_Question", "norreza_Question")]
        public norreza_Question norreza_Question
        {
            // The navigation properties carry DataMember but also XmlIgnore and SoapIgnore.
            // DataContractSerializer includes them and, with IsReference=true on the class, keeps
            // shared objects and cycles intact; XmlSerializer and SOAP serialization leave them
            // out.
            get
            {
                // This returns null both when no question is linked and when a linked question has
                // not been loaded. Because IdQuestion is nullable, callers must handle null here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Question>("ShipManager.FK_AnswerComp_Question", "norreza_Question").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Question>("ShipManager.FK_AnswerComp_Question", "norreza_Question").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_Question> norreza_QuestionReference
        {
            get
            {
                // Like the other Reference properties, this is hidden from designers by
                // Browsable(false) but still exposed to data-contract serialization through
                // DataMember.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Question>("ShipManager.FK_AnswerComp_Question", "norreza_Question");
            }
            set
            {
                // A null value here is skipped rather than treated as a request to unlink. Only a
                // non-null reference is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Question>("ShipManager.FK_AnswerComp_Question", "norreza_Question", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerComp_Risk", "norreza_Risk")]
        public norreza_Risk norreza_Risk
        {
            get
            {
                // The norreza_Risk navigation property resolves the FK_AnswerComp_Risk association
                // through the relationship manager. It returns null when nothing is linked or the
                // risk entry has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Risk>("ShipManager.FK_AnswerComp_Risk", "norreza_Risk").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Risk>("ShipManager.FK_AnswerComp_Risk", "norreza_Risk").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_Risk> norreza_RiskReference
        {
            get
            {
                // This returns the EntityReference for the risk link, which callers can use to
                // load the risk on demand.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Risk>("ShipManager.FK_AnswerComp_Risk", "norreza_Risk");
            }
            set
            {
                // A null argument does nothing; set norreza_Risk to null to remove the risk link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Risk>("ShipManager.FK_AnswerComp_Risk", "norreza_Risk", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_norreza_AnswerCompany_norreza_ObservationType", "norreza_ObservationType")]
        public norreza_ObservationType norreza_ObservationType
        {
            get
            {
                // The association name here uses the long
                // FK_norreza_AnswerCompany_norreza_ObservationType form. Renaming the association
                // in the model requires updating this string and the two below it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_ObservationType>("ShipManager.FK_norreza_AnswerCompany_norreza_ObservationType", "norreza_ObservationType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_ObservationType>("ShipManager.FK_norreza_AnswerCompany_norreza_ObservationType", "norreza_ObservationType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_ObservationType> norreza_ObservationTypeReference
        {
            get
            {
                // This returns the EntityReference for the observation-type link, from which
                // callers can load the related entity explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_ObservationType>("ShipManager.FK_norreza_AnswerCompany_norreza_ObservationType", "norreza_ObservationType");
            }
            set
            {
                // As with the other Reference setters, null does nothing. Clearing the observation
                // type is done by setting norreza_ObservationType to null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_ObservationType>("ShipManager.FK_norreza_AnswerCompany_norreza_ObservationType", "norreza_ObservationType", value);
                }
            }
        }

        #endregion
    }
}

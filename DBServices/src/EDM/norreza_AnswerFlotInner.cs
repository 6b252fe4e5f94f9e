/*
 * Holds one answer row of the ShipManager entity model as an Entity Framework EntityObject, so an
 * ObjectContext can query, track and save it. The row is keyed by IdAnswer, must carry IdInsp, and
 * has many nullable integer, text and date columns. Every scalar setter runs the same sequence: a
 * partial Changing hook, change-tracker notifications around the write, then a partial Changed
 * hook. Five navigation properties, each paired with a Reference property, reach related rows
 * through the RelationshipManager by relationship name and role name. DataContract with
 * IsReference lets graphs of linked entities serialize without duplicating shared objects or
 * looping on cycles.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_AnswerFlotInner")]
    public partial class norreza_AnswerFlotInner : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new norreza_AnswerFlotInner object.
        /// </summary>
        /// <param name="idAnswer">Initial value of the IdAnswer property.</param>
        /// <param name="idInsp">Initial value of the IdInsp property.</param>
        public static norreza_AnswerFlotInner Createiaa_AnswerFlotInner(global::System.Int32 idAnswer, global::System.Int32 idInsp)
        {
            // Builds a detached entity through the parameterless constructor and fills only the
            // two non-nullable columns. Every other scalar stays null and every navigation
            // reference stays empty until set. The object is not tracked until a context adds or
            // attaches it.
            norreza_AnswerFlotInner norreza_AnswerFlotInner = new norreza_AnswerFlotInner();
            // Goes through the key setter and its equality guard. A key of 0 matches the field's
            // default, so it raises no change notifications. A key of 5 raises them once.
            norreza_AnswerFlotInner.IdAnswer = idAnswer;
            // IdInsp has no equality guard, so this always raises the notifications and hooks,
            // even when idInsp is 0.
            norreza_AnswerFlotInner.IdInsp = idInsp;
            return norreza_AnswerFlotInner;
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
            // Reads the backing field directly; no tracker call or hook runs on a read.
            get
            {
                return _IdAnswer;
            }
            // The key setter is the only scalar setter here that compares before writing.
            set
            {
                // Skips every step when the value is unchanged. Entity Framework rejects a change
                // to a key property of a tracked entity. The guard lets code reassign the same
                // key, such as setting 7 over 7, without reaching the tracker calls that would
                // reject it.
                if (_IdAnswer != value)
                {
                    // Runs the optional Changing hook first, with the incoming value, before the
                    // tracker hears of the change.
                    OnIdAnswerChanging(value);
                    // Must come before the field is written, so the change tracker notes the
                    // change while the old value is still in place. For a key on a tracked entity,
                    // this is the call that refuses a real change.
                    ReportPropertyChanging("IdAnswer");
                    // For a plain int there is nothing to validate, so SetValidValue hands the
                    // value back and it is stored unchanged.
                    _IdAnswer = StructuralObject.SetValidValue(value);
                    // Follows the write, so the tracker records the new value and PropertyChanged
                    // listeners find it already stored.
                    ReportPropertyChanged("IdAnswer");
                    // The Changed hook runs last, after both notifications, so an implementation
                    // sees the final state of the entity.
                    OnIdAnswerChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the entity key; it is 0 on a new object until the factory or a setter
        /// assigns it.
        /// </summary>
        private global::System.Int32 _IdAnswer;
        /// <summary>
        /// Partial hooks need no body. If no other part of this partial class implements one,
        /// calling it does nothing and its argument is not evaluated; the same holds for every hook
        /// pair below.
        /// </summary>
        partial void OnIdAnswerChanging(global::System.Int32 value);
        partial void OnIdAnswerChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdInsp
        {
            // Plain field read, like every scalar getter in this class.
            get
            {
                return _IdInsp;
            }
            // Unlike the key, this setter always raises both notifications and runs both hooks,
            // even when the new value equals the old one.
            set
            {
                OnIdInspChanging(value);
                ReportPropertyChanging("IdInsp");
                _IdInsp = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdInsp");
                OnIdInspChanged();
            }
        }
        /// <summary>
        /// Non-nullable and not part of the key, which is why the factory demands it. A new object
        /// built another way holds 0 here.
        /// </summary>
        private global::System.Int32 _IdInsp;
        partial void OnIdInspChanging(global::System.Int32 value);
        partial void OnIdInspChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdQuestion
        {
            // Returns null when the column has no value; callers must check HasValue before
            // reading Value.
            get
            {
                return _IdQuestion;
            }
            set
            {
                // Null is a legal value here and goes through the same hook and notification steps
                // as any number.
                OnIdQuestionChanging(value);
                ReportPropertyChanging("IdQuestion");
                // SetValidValue on a nullable int returns its argument unchanged, null included.
                _IdQuestion = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdQuestion");
                OnIdQuestionChanged();
            }
        }
        /// <summary>
        /// Starts as null on a new object; IsNullable on the attribute matches this.
        /// </summary>
        private Nullable<global::System.Int32> _IdQuestion;
        partial void OnIdQuestionChanging(Nullable<global::System.Int32> value);
        partial void OnIdQuestionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AnswerText
        {
            // Returns the stored reference; null is possible, since the column is nullable.
            get
            {
                return _AnswerText;
            }
            set
            {
                OnAnswerTextChanging(value);
                ReportPropertyChanging("AnswerText");
                // The second argument tells SetValidValue the column accepts null, so null is
                // stored. With false, a null assignment would raise a constraint error instead.
                // This call checks no length.
                _AnswerText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AnswerText");
                OnAnswerTextChanged();
            }
        }
        /// <summary>
        /// Null on a new object; the same nullable-string rule applies to every string column
        /// below.
        /// </summary>
        private global::System.String _AnswerText;
        partial void OnAnswerTextChanging(global::System.String value);
        partial void OnAnswerTextChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AnswerChoice
        {
            // Nullable, so an unanswered choice reads as null rather than 0.
            get
            {
                return _AnswerChoice;
            }
            set
            {
                OnAnswerChoiceChanging(value);
                ReportPropertyChanging("AnswerChoice");
                // Stored unchanged; this setter applies no range check, so any int, negative
                // included, is accepted.
                _AnswerChoice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AnswerChoice");
                OnAnswerChoiceChanged();
            }
        }
        private Nullable<global::System.Int32> _AnswerChoice;
        partial void OnAnswerChoiceChanging(Nullable<global::System.Int32> value);
        partial void OnAnswerChoiceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AnswerComment
        {
            // Returns null until a comment is assigned.
            get
            {
                return _AnswerComment;
            }
            set
            {
                OnAnswerCommentChanging(value);
                ReportPropertyChanging("AnswerComment");
                // Nullable string, so null and an empty string are both accepted and kept apart.
                _AnswerComment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AnswerComment");
                OnAnswerCommentChanged();
            }
        }
        private global::System.String _AnswerComment;
        partial void OnAnswerCommentChanging(global::System.String value);
        partial void OnAnswerCommentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Observation
        {
            // Reads the stored text, which may be null.
            get
            {
                return _Observation;
            }
            set
            {
                OnObservationChanging(value);
                ReportPropertyChanging("Observation");
                // Same nullable rule as the other strings: null is kept, and no length is checked
                // by this call.
                _Observation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Observation");
                OnObservationChanged();
            }
        }
        private global::System.String _Observation;
        partial void OnObservationChanging(global::System.String value);
        partial void OnObservationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Reason
        {
            // Returns the stored value; no formatting or trimming happens on read.
            get
            {
                return _Reason;
            }
            set
            {
                OnReasonChanging(value);
                ReportPropertyChanging("Reason");
                // Text is stored as given, with no trimming, so surrounding spaces survive a round
                // trip.
                _Reason = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Reason");
                OnReasonChanged();
            }
        }
        private global::System.String _Reason;
        partial void OnReasonChanging(global::System.String value);
        partial void OnReasonChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ReasonOper
        {
            // Returns the stored value, which may be null.
            get
            {
                return _ReasonOper;
            }
            set
            {
                OnReasonOperChanging(value);
                ReportPropertyChanging("ReasonOper");
                // Writes with the nullable flag set, as for Reason; the two columns are
                // independent and neither setter touches the other.
                _ReasonOper = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReasonOper");
                OnReasonOperChanged();
            }
        }
        private global::System.String _ReasonOper;
        partial void OnReasonOperChanging(global::System.String value);
        partial void OnReasonOperChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CorrectAction
        {
            // Returns the stored value, which may be null.
            get
            {
                return _CorrectAction;
            }
            set
            {
                OnCorrectActionChanging(value);
                ReportPropertyChanging("CorrectAction");
                // Stored as given; setting this column does not change CorrectActionOper or any
                // other column.
                _CorrectAction = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CorrectAction");
                OnCorrectActionChanged();
            }
        }
        private global::System.String _CorrectAction;
        partial void OnCorrectActionChanging(global::System.String value);
        partial void OnCorrectActionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CorrectActionOper
        {
            // Returns the stored value, which may be null.
            get
            {
                return _CorrectActionOper;
            }
            set
            {
                OnCorrectActionOperChanging(value);
                ReportPropertyChanging("CorrectActionOper");
                _CorrectActionOper = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CorrectActionOper");
                OnCorrectActionOperChanged();
            }
        }
        private global::System.String _CorrectActionOper;
        partial void OnCorrectActionOperChanging(global::System.String value);
        partial void OnCorrectActionOperChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Warning
        {
            // Returns the stored value, which may be null.
            get
            {
                return _Warning;
            }
            set
            {
                OnWarningChanging(value);
                ReportPropertyChanging("Warning");
                // Nullable string write; a null here clears the column when changes are saved.
                _Warning = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Warning");
                OnWarningChanged();
            }
        }
        private global::System.String _Warning;
        partial void OnWarningChanging(global::System.String value);
        partial void OnWarningChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WarningOper
        {
            // Returns the stored value, which may be null.
            get
            {
                return _WarningOper;
            }
            set
            {
                OnWarningOperChanging(value);
                ReportPropertyChanging("WarningOper");
                _WarningOper = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WarningOper");
                OnWarningOperChanged();
            }
        }
        private global::System.String _WarningOper;
        partial void OnWarningOperChanging(global::System.String value);
        partial void OnWarningOperChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ClosedTillDate
        {
            // Returns null when no date is set; the value comes back exactly as it was stored.
            get
            {
                return _ClosedTillDate;
            }
            set
            {
                OnClosedTillDateChanging(value);
                ReportPropertyChanging("ClosedTillDate");
                // SetValidValue on a nullable DateTime returns its argument unchanged, so the
                // setter keeps the date exactly as passed.
                _ClosedTillDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClosedTillDate");
                OnClosedTillDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ClosedTillDate;
        partial void OnClosedTillDateChanging(Nullable<global::System.DateTime> value);
        partial void OnClosedTillDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ResponsibleShip
        {
            // Returns the stored text, which may be null.
            get
            {
                return _ResponsibleShip;
            }
            set
            {
                OnResponsibleShipChanging(value);
                ReportPropertyChanging("ResponsibleShip");
                // Free text with the nullable flag; it is a separate column from the integer
                // ResponsibleCompany and from the C_Responsible link.
                _ResponsibleShip = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ResponsibleShip");
                OnResponsibleShipChanged();
            }
        }
        private global::System.String _ResponsibleShip;
        partial void OnResponsibleShipChanging(global::System.String value);
        partial void OnResponsibleShipChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ClosedDate
        {
            // Returns null until a date is assigned.
            get
            {
                return _ClosedDate;
            }
            set
            {
                OnClosedDateChanging(value);
                ReportPropertyChanging("ClosedDate");
                // Stored unchanged. Nothing here ties it to ClosedTillDate or ClosedDateShip, so
                // no ordering between the dates is enforced.
                _ClosedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClosedDate");
                OnClosedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ClosedDate;
        partial void OnClosedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnClosedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ClosedDateShip
        {
            // Returns null until a date is assigned.
            get
            {
                return _ClosedDateShip;
            }
            set
            {
                OnClosedDateShipChanging(value);
                ReportPropertyChanging("ClosedDateShip");
                _ClosedDateShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClosedDateShip");
                OnClosedDateShipChanged();
            }
        }
        private Nullable<global::System.DateTime> _ClosedDateShip;
        partial void OnClosedDateShipChanging(Nullable<global::System.DateTime> value);
        partial void OnClosedDateShipChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdRisk
        {
            // Nullable integer column; null means no value is stored.
            get
            {
                return _IdRisk;
            }
            set
            {
                OnIdRiskChanging(value);
                ReportPropertyChanging("IdRisk");
                // Stored as given. This setter does not touch the norreza_Risk navigation
                // property, which is reached through the RelationshipManager.
                _IdRisk = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdRisk");
                OnIdRiskChanged();
            }
        }
        private Nullable<global::System.Int32> _IdRisk;
        partial void OnIdRiskChanging(Nullable<global::System.Int32> value);
        partial void OnIdRiskChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BestPI
        {
            // Returns the stored text, which may be null.
            get
            {
                return _BestPI;
            }
            set
            {
                OnBestPIChanging(value);
                ReportPropertyChanging("BestPI");
                _BestPI = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BestPI");
                OnBestPIChanged();
            }
        }
        private global::System.String _BestPI;
        partial void OnBestPIChanging(global::System.String value);
        partial void OnBestPIChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ResponsibleCompany
        {
            // Nullable integer column; null means no value is stored.
            get
            {
                return _ResponsibleCompany;
            }
            set
            {
                OnResponsibleCompanyChanging(value);
                ReportPropertyChanging("ResponsibleCompany");
                // Any int or null is stored unchanged; no lookup against another table happens
                // here.
                _ResponsibleCompany = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ResponsibleCompany");
                OnResponsibleCompanyChanged();
            }
        }
        private Nullable<global::System.Int32> _ResponsibleCompany;
        partial void OnResponsibleCompanyChanging(Nullable<global::System.Int32> value);
        partial void OnResponsibleCompanyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdObservationType
        {
            // Nullable integer column; null means no value is stored.
            get
            {
                return _IdObservationType;
            }
            set
            {
                OnIdObservationTypeChanging(value);
                ReportPropertyChanging("IdObservationType");
                // Stored as given. The norreza_ObservationType navigation property is read
                // separately through the RelationshipManager and is not updated by this setter.
                _IdObservationType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdObservationType");
                OnIdObservationTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _IdObservationType;
        partial void OnIdObservationTypeChanging(Nullable<global::System.Int32> value);
        partial void OnIdObservationTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PIC
        {
            // Nullable integer column; null means no value is stored.
            get
            {
                return _PIC;
            }
            set
            {
                OnPICChanging(value);
                ReportPropertyChanging("PIC");
                // Stored unchanged, with the same hook and notification order as every other
                // scalar setter.
                _PIC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PIC");
                OnPICChanged();
            }
        }
        private Nullable<global::System.Int32> _PIC;
        partial void OnPICChanging(Nullable<global::System.Int32> value);
        partial void OnPICChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotInner_Responsible", "C_Responsible")]
        public C_Responsible C_Responsible
        {
            // Looks up the reference end for FK_AnswerFlotInner_Responsible on each access instead
            // of caching it in a field. The RelationshipManager stays the single owner of the
            // link.
            get
            {
                // Value is null when no related row is attached or loaded for this end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Responsible>("ShipManager.FK_AnswerFlotInner_Responsible", "C_Responsible").Value;
            }
            // Assigning an entity sets or replaces the single related end. Assigning null removes
            // the link and does not delete the related row.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Responsible>("ShipManager.FK_AnswerFlotInner_Responsible", "C_Responsible").Value = value;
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
                // Hands out the EntityReference itself. Its Load, IsLoaded and EntityKey members
                // let callers work with the link without going through the Value property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Responsible>("ShipManager.FK_AnswerFlotInner_Responsible", "C_Responsible");
            }
            set
            {
                // A null reference is ignored, so the current link stays as it is. A non-null one
                // is handed to InitializeRelatedReference, which wires a reference supplied from
                // outside, such as one rebuilt by the data-contract serializer, into this entity.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Responsible>("ShipManager.FK_AnswerFlotInner_Responsible", "C_Responsible", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotInner_InspFlotInner", "norreza_InspFlotInner")]
        public norreza_InspFlotInner norreza_InspFlotInner
        {
            get
            {
                // Uses the FK_AnswerFlotInner_InspFlotInner relationship and role name. The
                // strings must match the model's names, or the lookup fails when the property is
                // used.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspFlotInner>("ShipManager.FK_AnswerFlotInner_InspFlotInner", "norreza_InspFlotInner").Value;
            }
            // Sets or clears the single related inspection entity through the same reference end
            // the getter reads.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspFlotInner>("ShipManager.FK_AnswerFlotInner_InspFlotInner", "norreza_InspFlotInner").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_InspFlotInner> norreza_InspFlotInnerReference
        {
            // Returns the reference end without reading Value, so no related entity has to be
            // present to call it.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspFlotInner>("ShipManager.FK_AnswerFlotInner_InspFlotInner", "norreza_InspFlotInner");
            }
            set
            {
                // Null is ignored, leaving the existing inspection reference in place; otherwise
                // the given reference is initialized onto this entity.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_InspFlotInner>("ShipManager.FK_AnswerFlotInner_InspFlotInner", "norreza_InspFlotInner", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotInner_Question", "norreza_Question")]
        public norreza_Question norreza_Question
        {
            get
            {
                // The related question comes from the FK_AnswerFlotInner_Question end; it is null
                // when nothing is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Question>("ShipManager.FK_AnswerFlotInner_Question", "norreza_Question").Value;
            }
            // Setting null breaks the link only; the question row itself is left alone.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Question>("ShipManager.FK_AnswerFlotInner_Question", "norreza_Question").Value = value;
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
                // Same relationship and role strings as the navigation property, so both
                // properties operate on one shared end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Question>("ShipManager.FK_AnswerFlotInner_Question", "norreza_Question");
            }
            set
            {
                // Null is ignored, so a serializer that sends no reference leaves the current link
                // unchanged.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Question>("ShipManager.FK_AnswerFlotInner_Question", "norreza_Question", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotInner_Risk", "norreza_Risk")]
        public norreza_Risk norreza_Risk
        {
            get
            {
                // Reads the FK_AnswerFlotInner_Risk end; null when no risk entity is attached or
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Risk>("ShipManager.FK_AnswerFlotInner_Risk", "norreza_Risk").Value;
            }
            // Writes through the same end as the getter, so a value set here is what the getter
            // returns next.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Risk>("ShipManager.FK_AnswerFlotInner_Risk", "norreza_Risk").Value = value;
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
                // Returns the risk reference end, through which the link can be loaded or
                // inspected.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Risk>("ShipManager.FK_AnswerFlotInner_Risk", "norreza_Risk");
            }
            set
            {
                // Null is skipped; a non-null reference is initialized onto this entity under the
                // risk relationship.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Risk>("ShipManager.FK_AnswerFlotInner_Risk", "norreza_Risk", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_norreza_AnswerFlotInner_norreza_ObservationType", "norreza_ObservationType")]
        public norreza_ObservationType norreza_ObservationType
        {
            get
            {
                // The relationship name here carries the norreza_ prefix, unlike the other four, and
                // must match the model exactly or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_ObservationType>("ShipManager.FK_norreza_AnswerFlotInner_norreza_ObservationType", "norreza_ObservationType").Value;
            }
            // Uses the same prefixed relationship name as the getter; if the two strings differed,
            // reads and writes would target different relationships.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_ObservationType>("ShipManager.FK_norreza_AnswerFlotInner_norreza_ObservationType", "norreza_ObservationType").Value = value;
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
                // Returns the observation-type reference end under the prefixed relationship name
                // used by the navigation property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_ObservationType>("ShipManager.FK_norreza_AnswerFlotInner_norreza_ObservationType", "norreza_ObservationType");
            }
            set
            {
                // Null is ignored; otherwise the reference is initialized under the same prefixed
                // name the getter uses, keeping the pair consistent.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_ObservationType>("ShipManager.FK_norreza_AnswerFlotInner_norreza_ObservationType", "norreza_ObservationType", value);
                }
            }
        }

        #endregion
    }
}

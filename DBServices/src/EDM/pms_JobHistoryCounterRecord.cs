/*
 * Maps one row of the ShipManager model's pms_JobHistoryCounterRecord entity onto an Entity
 * Framework EntityObject, so an ObjectContext can track, load and save it. Each scalar property
 * keeps its value in a private field and wraps every write between ReportPropertyChanging and
 * ReportPropertyChanged, which is how the change tracker learns which columns to send on save.
 * Three navigation properties reach pms_Counter, pms_JobHistoryRecord and pms_CounterType through
 * the entity's RelationshipManager instead of fields, and each has a companion EntityReference
 * property for loading or attaching that link. The static factory fills the two non-nullable
 * scalars, and every nullable column starts as null.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace DBServices.EDM
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_JobHistoryCounterRecord")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class pms_JobHistoryCounterRecord : EntityObject, IPMS_JobPeriodEntity
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_JobHistoryCounterRecord object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idJobHistoryRecord">Initial value of the IdJobHistoryRecord property.</param>
        public static pms_JobHistoryCounterRecord Createpms_JobHistoryCounterRecord(global::System.Int32 id, global::System.Int32 idJobHistoryRecord)
        {
            // Builds the object with the parameterless constructor and then assigns through the
            // public setters, so the new object goes through the same change reporting as any
            // later write; nothing is added to a context here, so the caller must still add or
            // attach it.
            pms_JobHistoryCounterRecord pms_jobhistorycounterrecord = new pms_JobHistoryCounterRecord();
            // Passing 0 leaves the object as it was, because the Id setter skips equal values and
            // the field already holds 0.
            pms_jobhistorycounterrecord.Id = id;
            // This setter has no equality test, so even a 0 here is reported as a change.
            pms_jobhistorycounterrecord.IdJobHistoryRecord = idJobHistoryRecord;
            return pms_jobhistorycounterrecord;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only the key setter compares first: assigning the value it already holds skips
                // change reporting entirely, while a different value is reported as a key change,
                // which Entity Framework does not accept for an entity its state manager already
                // tracks.
                if (_Id != value)
                {
                    // Runs before the field is written so the tracker can read the current value
                    // as the original; swapping the order would record the new value as the
                    // original one.
                    ReportPropertyChanging("Id");
                    // An Int32 has nothing to validate, so the value passed in is the value
                    // stored.
                    _Id = StructuralObject.SetValidValue(value);
                    // After the write this marks Id as modified in the object's state entry and
                    // raises PropertyChanged for any bound listeners.
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Holds 0 until a setter runs, whether from the factory or when a row is loaded.
        /// </summary>
        private global::System.Int32 _Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdJobHistoryRecord
        {
            get
            {
                return _IdJobHistoryRecord;
            }
            set
            {
                // Unlike Id, no equality test guards this setter, so assigning the value it
                // already holds still reports a change to the tracker.
                ReportPropertyChanging("IdJobHistoryRecord");
                _IdJobHistoryRecord = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobHistoryRecord");
            }
        }
        private global::System.Int32 _IdJobHistoryRecord;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdCounter
        {
            get
            {
                return _IdCounter;
            }
            set
            {
                // Null is accepted because the column is declared nullable; for a Nullable of
                // Int32, SetValidValue stores the value as given, null included.
                ReportPropertyChanging("IdCounter");
                _IdCounter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdCounter");
            }
        }
        private Nullable<global::System.Int32> _IdCounter;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CounterValue
        {
            get
            {
                return _CounterValue;
            }
            set
            {
                // Counter readings are held as Decimal, so fractional values round-trip without
                // the binary rounding a Double would bring.
                ReportPropertyChanging("CounterValue");
                _CounterValue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CounterValue");
            }
        }
        private Nullable<global::System.Decimal> _CounterValue;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateValue
        {
            get
            {
                return _DateValue;
            }
            set
            {
                // The value and the date are separate nullable columns: a record can carry either,
                // both or neither, and nothing here requires one when the other is set.
                ReportPropertyChanging("DateValue");
                _DateValue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateValue");
            }
        }
        private Nullable<global::System.DateTime> _DateValue;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Period
        {
            get
            {
                return _Period;
            }
            set
            {
                // Period and the three integer parts below are separate columns that no code here
                // ties together; setting Period_year changes neither Period nor the other parts.
                ReportPropertyChanging("Period");
                _Period = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period");
            }
        }
        private Nullable<global::System.Decimal> _Period;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Period_year
        {
            get
            {
                return _Period_year;
            }
            set
            {
                // Any Int32 or null is stored as given, with no range test, so any limit on the
                // year must be applied by the caller.
                ReportPropertyChanging("Period_year");
                _Period_year = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period_year");
            }
        }
        private Nullable<global::System.Int32> _Period_year;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Period_month
        {
            get
            {
                return _Period_month;
            }
            set
            {
                // A value such as 13 or 0 is stored unchanged, since SetValidValue for an Int32
                // does no bounds check.
                ReportPropertyChanging("Period_month");
                _Period_month = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period_month");
            }
        }
        private Nullable<global::System.Int32> _Period_month;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Period_day
        {
            get
            {
                return _Period_day;
            }
            set
            {
                // As with the month, no check relates the day to the month or year; a day of 31 is
                // kept even when Period_month holds 2.
                ReportPropertyChanging("Period_day");
                _Period_day = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period_day");
            }
        }
        private Nullable<global::System.Int32> _Period_day;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CounterValue_PostponedTo
        {
            get
            {
                return _CounterValue_PostponedTo;
            }
            set
            {
                // The _PostponedTo, _Plan and _OnEnter properties each repeat the value-and-date
                // pair as their own nullable columns, and each setter reports only its own
                // property name, so a save touches only the columns that were written.
                ReportPropertyChanging("CounterValue_PostponedTo");
                _CounterValue_PostponedTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CounterValue_PostponedTo");
            }
        }
        private Nullable<global::System.Decimal> _CounterValue_PostponedTo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateValue_PostponedTo
        {
            get
            {
                return _DateValue_PostponedTo;
            }
            set
            {
                // Reported under its own name only, so setting this date leaves
                // CounterValue_PostponedTo and DateValue unmarked.
                ReportPropertyChanging("DateValue_PostponedTo");
                _DateValue_PostponedTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateValue_PostponedTo");
            }
        }
        private Nullable<global::System.DateTime> _DateValue_PostponedTo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CounterValue_Plan
        {
            get
            {
                return _CounterValue_Plan;
            }
            set
            {
                // Writing a planned value does not copy it into CounterValue or any other column;
                // each property here stands alone.
                ReportPropertyChanging("CounterValue_Plan");
                _CounterValue_Plan = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CounterValue_Plan");
            }
        }
        private Nullable<global::System.Decimal> _CounterValue_Plan;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateValue_Plan
        {
            get
            {
                return _DateValue_Plan;
            }
            set
            {
                // The name passed to both Report calls must match the property name exactly, or
                // the tracker cannot find the member it is told about.
                ReportPropertyChanging("DateValue_Plan");
                _DateValue_Plan = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateValue_Plan");
            }
        }
        private Nullable<global::System.DateTime> _DateValue_Plan;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CounterValue_OnEnter
        {
            get
            {
                return _CounterValue_OnEnter;
            }
            set
            {
                // As with the other nullable scalars, assigning null is a real change and marks
                // the column modified when the entity is tracked.
                ReportPropertyChanging("CounterValue_OnEnter");
                _CounterValue_OnEnter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CounterValue_OnEnter");
            }
        }
        private Nullable<global::System.Decimal> _CounterValue_OnEnter;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateValue_OnEnter
        {
            get
            {
                return _DateValue_OnEnter;
            }
            set
            {
                // Same pattern as the date pairs above: the stored DateTime is whatever the caller
                // assigned, reported under this property's name.
                ReportPropertyChanging("DateValue_OnEnter");
                _DateValue_OnEnter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateValue_OnEnter");
            }
        }
        private Nullable<global::System.DateTime> _DateValue_OnEnter;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdCounterType
        {
            get
            {
                return _IdCounterType;
            }
            set
            {
                // This scalar lives in its own field, while the pms_CounterType link below lives
                // in the RelationshipManager; nothing in this class copies one into the other.
                ReportPropertyChanging("IdCounterType");
                _IdCounterType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdCounterType");
            }
        }
        private Nullable<global::System.Int32> _IdCounterType;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryCounterRecord_pms_Counter", "pms_Counter")]
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public pms_Counter pms_Counter
        {
            get
            {
                // The reference is found by the fully qualified association name and the target
                // role name; both strings must match the conceptual model exactly or the lookup
                // fails at run time. Value is whatever related object the reference currently
                // holds, which may be null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Counter>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_Counter", "pms_Counter").Value;
            }
            // Assigning through Value changes the relationship itself; assigning null removes the
            // link to the counter.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Counter>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_Counter", "pms_Counter").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Counter> pms_CounterReference
        {
            get
            {
                // Returns the EntityReference object itself, which a caller can use to call Load
                // or to set an EntityKey without having the related counter in memory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Counter>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_Counter", "pms_Counter");
            }
            set
            {
                // A null value is ignored and the existing reference stays; a non-null one is
                // installed with InitializeRelatedReference, which takes a reference created apart
                // from this entity, such as one built by DataContract deserialization of this
                // member.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Counter>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_Counter", "pms_Counter", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryCounterRecord_pms_JobHistoryRecord", "pms_JobHistoryRecord")]
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public pms_JobHistoryRecord pms_JobHistoryRecord
        {
            // Tagged DataMember but ignored by XmlSerializer and SOAP, so only DataContract
            // serialization carries the related object; IsReference=true on the class lets shared
            // or circular graphs be written with each object once instead of repeating or looping.
            get
            {
                // Uses the same association name as the reference property below; if the two
                // strings disagree, the object and its reference refer to different relationships.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_JobHistoryRecord", "pms_JobHistoryRecord").Value;
            }
            // Setting a job history record here replaces the current link; setting null removes
            // it, though IdJobHistoryRecord keeps its own separate field.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_JobHistoryRecord", "pms_JobHistoryRecord").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_JobHistoryRecord> pms_JobHistoryRecordReference
        {
            get
            {
                // A caller can Load through this reference when the job history record was not
                // brought in with this row.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_JobHistoryRecord", "pms_JobHistoryRecord");
            }
            set
            {
                // As with the counter reference, null is skipped so deserializing a missing member
                // cannot clear an existing link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_JobHistoryRecord", "pms_JobHistoryRecord", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryCounterRecord_pms_CounterType", "pms_CounterType")]
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public pms_CounterType pms_CounterType
        {
            get
            {
                // The counter type is reached only through the RelationshipManager; reading
                // IdCounterType does not load this object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_CounterType>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_CounterType", "pms_CounterType").Value;
            }
            // Replaces or, with null, removes the counter type link; the IdCounterType field is
            // left as it was.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_CounterType>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_CounterType", "pms_CounterType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_CounterType> pms_CounterTypeReference
        {
            get
            {
                // Same lookup as the property above, returning the EntityReference so its
                // EntityKey or Load can be used directly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_CounterType>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_CounterType", "pms_CounterType");
            }
            set
            {
                // A null value leaves the existing counter type reference untouched; only a
                // non-null one replaces it through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_CounterType>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_CounterType", "pms_CounterType", value);
                }
            }
        }

        #endregion

    }
}

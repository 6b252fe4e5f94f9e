/*
 * Defines an Entity Framework entity for the ShipManager model that holds one job-period row: key
 * and link ids, decimal period and notification values, and separate year, month and day parts of
 * each. Every scalar property reads and writes a private backing field, and each setter wraps the
 * write in ReportPropertyChanging and ReportPropertyChanged so the owning object context can track
 * the change. The four reference navigation properties and one collection property do not store
 * anything themselves. They go through the RelationshipManager, keyed by association and role
 * names that must match the model. The static factory fills only the non-nullable scalars, so
 * callers set the rest before saving.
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
    /// IsReference=true makes the DataContract serializer keep object identity, so a graph where a
    /// period and its related entities point back at each other serializes without looping. The
    /// model attribute binds this class to the pms_JobPeriod entity type in the ShipManager
    /// namespace, so renaming the class or its mapped properties breaks the mapping unless the
    /// model changes too.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_JobPeriod")]
    public class pms_JobPeriod : EntityObject, IPMS_JobPeriodEntity, IPMS_JobNotifyEntity, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_JobPeriod object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idJob">Initial value of the IdJob property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        public static pms_JobPeriod Createpms_JobPeriod(global::System.Int32 id, global::System.Int32 idJob, global::System.Int32 idChangeInfo)
        {
            // Only the three non-nullable scalars are set; every nullable property stays null and
            // no relationship is attached. For example, Createpms_JobPeriod(5, 12, 3) yields Id 5,
            // IdJob 12 and IdChangeInfo 3, with Period, Notification, IdObjCounter and all year,
            // month and day fields null. Each assignment runs through its property setter, so
            // change notifications fire even on this fresh, untracked object.
            pms_JobPeriod pms_JobPeriod = new pms_JobPeriod();
            pms_JobPeriod.Id = id;
            pms_JobPeriod.IdJob = idJob;
            pms_JobPeriod.IdChangeInfo = idChangeInfo;
            return pms_JobPeriod;
        }

        #endregion;

        #region Primitive Properties
    
        /// <summary>
        /// Id is the entity key. Once the object is attached to a context, the framework does not
        /// accept a changed key value through the change-tracking calls below.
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
                // The equality guard makes assigning the current key a silent no-op. Without it,
                // re-assigning the same Id to an attached entity would still go through the
                // change-reporting calls that the framework treats as a key change.
                if (_Id != value)
                {
                    // Changing must be reported before the field is written and Changed after it,
                    // so the tracker can capture the old value first; swapping or dropping either
                    // call desynchronises the tracked state.
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Backing fields for the scalar properties; writing them directly bypasses change
        /// reporting, so the context would not see the new value.
        /// </summary>
        private global::System.Int32 _Id;
        private global::System.Int32 _IdJob;
        /// <summary>
        /// Nullable fields start as null, which the model also allows (IsNullable=true on the
        /// matching properties); the non-nullable ints start at 0 until set.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _IdObjCounter;
        /// <summary>
        /// Period and Notification are decimals, while their year, month and day parts below are
        /// stored in separate integer fields. No code here derives one form from the other or keeps
        /// them consistent.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _Period;
        private global::System.Nullable<global::System.Decimal> _Notification;
        private global::System.Int32 _IdChangeInfo;
        private global::System.Nullable<global::System.Int32> _IDOuter;
        private global::System.Nullable<global::System.Int32> _IdTJobPeriod;
        /// <summary>
        /// The six part fields are independent nullable ints; nothing in this class checks their
        /// ranges, so any int, negative or zero included, is stored as given.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _Period_year;
        private global::System.Nullable<global::System.Int32> _Period_month;
        private global::System.Nullable<global::System.Int32> _Period_day;
        private global::System.Nullable<global::System.Int32> _Notification_year;
        private global::System.Nullable<global::System.Int32> _Notification_month;
        private global::System.Nullable<global::System.Int32> _Notification_day;
        
    
        /// <summary>
        /// Unlike Id, this setter has no equality check, so assigning the same value still raises
        /// both notifications; the same holds for every scalar setter below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdJob
        {
            get
            {
                return _IdJob;
            }
            set
            {
                // SetValidValue is the framework's validation hook for scalar values; for a plain
                // int it returns the value as given, so the check adds no range limit here.
                ReportPropertyChanging("IdJob");
                _IdJob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJob");
            }
        }
    
        /// <summary>
        /// Nullable: null is a legal value and is stored and reported like any other assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> IdObjCounter
        {
            get
            {
                return _IdObjCounter;
            }
            set
            {
                ReportPropertyChanging("IdObjCounter");
                _IdObjCounter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdObjCounter");
            }
        }
    
        /// <summary>
        /// Assigning null clears the period value; nothing here updates Period_year, Period_month
        /// or Period_day to match.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> Period
        {
            get
            {
                return _Period;
            }
            set
            {
                ReportPropertyChanging("Period");
                _Period = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> Notification
        {
            get
            {
                return _Notification;
            }
            set
            {
                ReportPropertyChanging("Notification");
                _Notification = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Notification");
            }
        }
    
        /// <summary>
        /// Declared non-nullable and required by the factory, so every instance carries some
        /// IdChangeInfo, even if only the default 0 when built with the parameterless constructor.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdChangeInfo
        {
            get
            {
                return _IdChangeInfo;
            }
            set
            {
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
            }
        }
    
        /// <summary>
        /// Nullable int with no other use in this class; it is persisted and change-tracked like
        /// the other scalars.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> IDOuter
        {
            get
            {
                return _IDOuter;
            }
            set
            {
                ReportPropertyChanging("IDOuter");
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
            }
        }
    
        /// <summary>
        /// Scalar id stored beside the pms_TJobPeriod navigation property; this class copies
        /// nothing between them, so one can be set without the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> IdTJobPeriod
        {
            get
            {
                return _IdTJobPeriod;
            }
            set
            {
                ReportPropertyChanging("IdTJobPeriod");
                _IdTJobPeriod = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTJobPeriod");
            }
        }
    
        /// <summary>
        /// The year, month and day setters each report their own property name, so each part is
        /// tracked as a separate column change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Period_year
        {
            get
            {
                return _Period_year;
            }
            set
            {
                ReportPropertyChanging("Period_year");
                _Period_year = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period_year");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Period_month
        {
            get
            {
                return _Period_month;
            }
            set
            {
                ReportPropertyChanging("Period_month");
                _Period_month = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period_month");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Period_day
        {
            get
            {
                return _Period_day;
            }
            set
            {
                ReportPropertyChanging("Period_day");
                _Period_day = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period_day");
            }
        }
    
        /// <summary>
        /// The notification parts mirror the period parts and are just as unconstrained by this
        /// class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Notification_year
        {
            get
            {
                return _Notification_year;
            }
            set
            {
                ReportPropertyChanging("Notification_year");
                _Notification_year = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Notification_year");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Notification_month
        {
            get
            {
                return _Notification_month;
            }
            set
            {
                ReportPropertyChanging("Notification_month");
                _Notification_month = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Notification_month");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Notification_day
        {
            get
            {
                return _Notification_day;
            }
            set
            {
                ReportPropertyChanging("Notification_day");
                _Notification_day = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Notification_day");
            }
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The reference is excluded from XML and SOAP serialization by the ignore attributes but
        /// still serialized by the DataContract serializer, which is why IsReference on the class
        /// matters.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPeriod_pms_Job", "pms_Job")]
        public pms_Job pms_Job
        {
            get
            {
                // The getter returns the reference's current Value. If the related pms_Job has not
                // been loaded or attached, the result is null. The same pattern is used by every
                // reference getter in this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_JobPeriod_pms_Job", "pms_Job").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_JobPeriod_pms_Job", "pms_Job").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference wrapper itself, through which callers can load or inspect
        /// the relationship. Browsable(false) only hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Job> pms_JobReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_JobPeriod_pms_Job", "pms_Job");
            }
            set
            {
                // A null assignment is ignored, leaving any existing reference in place. A
                // non-null value is passed to InitializeRelatedReference, which is how a
                // deserialized reference gets reconnected to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Job>("ShipManager.FK_pms_JobPeriod_pms_Job", "pms_Job", value);
                }
            }
        }
    
        /// <summary>
        /// Navigates to the related pms_Object_Counter through the
        /// FK_pms_JobPeriod_pms_Object_Counter association. Assigning the Value property through
        /// the setter changes the relationship and is tracked by the context.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPeriod_pms_Object_Counter", "pms_Object_Counter")]
        public pms_Object_Counter pms_Object_Counter
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object_Counter>("ShipManager.FK_pms_JobPeriod_pms_Object_Counter", "pms_Object_Counter").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object_Counter>("ShipManager.FK_pms_JobPeriod_pms_Object_Counter", "pms_Object_Counter").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Object_Counter> pms_Object_CounterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object_Counter>("ShipManager.FK_pms_JobPeriod_pms_Object_Counter", "pms_Object_Counter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Object_Counter>("ShipManager.FK_pms_JobPeriod_pms_Object_Counter", "pms_Object_Counter", value);
                }
            }
        }
    
        /// <summary>
        /// Reference to the pms_TJobPeriod row. Both the association and role strings must match
        /// the model exactly; a typo fails only at run time, when the RelationshipManager looks
        /// them up.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPeriod_pms_TJobPeriod", "pms_TJobPeriod")]
        public pms_TJobPeriod pms_TJobPeriod
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TJobPeriod>("ShipManager.FK_pms_JobPeriod_pms_TJobPeriod", "pms_TJobPeriod").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TJobPeriod>("ShipManager.FK_pms_JobPeriod_pms_TJobPeriod", "pms_TJobPeriod").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_TJobPeriod> pms_TJobPeriodReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TJobPeriod>("ShipManager.FK_pms_JobPeriod_pms_TJobPeriod", "pms_TJobPeriod");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_TJobPeriod>("ShipManager.FK_pms_JobPeriod_pms_TJobPeriod", "pms_TJobPeriod", value);
                }
            }
        }
    
        /// <summary>
        /// The association for the change-info reference is FK_pms_JobPeriod_pms_ChangeInfo1, with
        /// the 1 suffix, while the role is C_ChangeInfo. Both are used verbatim in the getter and
        /// setter and in C_ChangeInfoReference below.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPeriod_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobPeriod_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobPeriod_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobPeriod_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobPeriod_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        /// <summary>
        /// Unlike the other navigation properties, this one is a collection: one period can have
        /// many pms_JobPeriod_OldCopy entries, and there is no single-value form of it.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPeriod_OldCopy_pms_JobPeriod", "pms_JobPeriod_OldCopy")]
        public EntityCollection<pms_JobPeriod_OldCopy> pms_JobPeriod_OldCopies
        {
            get
            {
                // The RelationshipManager returns the collection for this association, which may
                // be empty. Adding to it or removing from it is tracked as a relationship change.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobPeriod_OldCopy>("ShipManager.FK_pms_JobPeriod_OldCopy_pms_JobPeriod", "pms_JobPeriod_OldCopy");
            }
            set
            {
                // As with the reference setters, null is ignored and the existing collection is
                // kept; a non-null collection is attached through InitializeRelatedCollection
                // rather than copied item by item.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobPeriod_OldCopy>("ShipManager.FK_pms_JobPeriod_OldCopy_pms_JobPeriod", "pms_JobPeriod_OldCopy", value);
                }
            }
        }

        #endregion
    }
}

/*
 * Maps the ShipManager model's pms_TJobPeriod entity onto an Entity Framework EntityObject. For
 * one pms_TJob it stores an optional counter type, a decimal Period and a decimal Notification,
 * and separate year, month and day parts for each of the two. Scalars sit in private fields behind
 * setters that notify the change tracker before and after each write. Navigation properties to
 * pms_CounterType, pms_TJob, C_ChangeInfo and a collection of pms_JobPeriod rows go through the
 * RelationshipManager. Nothing here derives one period form from the other or ties scalar ids to
 * their navigation properties; keeping them consistent is up to the code that sets them.
 */
namespace DBServices.EDM {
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
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_TJobPeriod")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class pms_TJobPeriod : EntityObject, IPMS_JobPeriodEntity, IPMS_JobNotifyEntity {
        /// <summary>
        /// Create a new pms_TJobPeriod object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idTJob">Initial value of the IdTJob property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        public static pms_TJobPeriod Createpms_TJobPeriod(int id, int idTJob, int idChangeInfo) {
            // Only Id, IdTJob and IdChangeInfo are required by the factory. Every Nullable
            // property stays null until it is set. For example, Createpms_TJobPeriod(5, 12, 3)
            // yields an object with IdCounterType, Period, Notification and all six year/month/day
            // parts equal to null.
            pms_TJobPeriod pms_TJobPeriod = new pms_TJobPeriod();
            pms_TJobPeriod.Id = id;
            pms_TJobPeriod.IdTJob = idTJob;
            pms_TJobPeriod.IdChangeInfo = idChangeInfo;
            return pms_TJobPeriod;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            // Public members such as these are what satisfy IPMS_JobPeriodEntity and
            // IPMS_JobNotifyEntity, so renaming or retyping a property may break those interfaces.
            get {
                return _Id;
            }
            set {
                // Only the key compares before writing. Assigning the value it already holds
                // raises no ReportPropertyChanging or ReportPropertyChanged call.
                if (_Id != value) {
                    ReportPropertyChanging("Id");
                    // SetValidValue returns a non-nullable int unchanged, so no range is enforced
                    // on the key.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key (EntityKeyProperty=true); the object context identifies
        /// this row by it.
        /// </summary>
        private int _Id;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdTJob {
            get {
                return _IdTJob;
            }
            set {
                // Reports a change on every write, including rewrites of the same value. This id
                // is not synchronised with the pms_TJob navigation property.
                ReportPropertyChanging("IdTJob");
                _IdTJob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTJob");
            }
        }
        private int _IdTJob;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IdCounterType {
            get {
                // IdCounterType is the only nullable id here (IsNullable=true); null means no
                // counter type id is stored. The pms_CounterType reference is read and written
                // separately.
                return _IdCounterType;
            }
            set {
                ReportPropertyChanging("IdCounterType");
                // For Nullable<int>, SetValidValue passes null through, so clearing the id is a
                // valid write that still raises both notifications.
                _IdCounterType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdCounterType");
            }
        }
        private Nullable<int> _IdCounterType;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> Period {
            get {
                // Period is a Nullable<decimal>, so it can hold a fractional value or null. The
                // setter checks neither the sign nor the scale.
                return _Period;
            }
            set {
                ReportPropertyChanging("Period");
                // Writing Period leaves Period_year, Period_month and Period_day untouched; each
                // form has to be updated on its own.
                _Period = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period");
            }
        }
        private Nullable<decimal> _Period;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> Notification {
            get {
                // Notification has the same nullable decimal shape as Period, and no rule in this
                // class orders the two against each other.
                return _Notification;
            }
            set {
                ReportPropertyChanging("Notification");
                _Notification = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Notification");
            }
        }
        private Nullable<decimal> _Notification;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdChangeInfo {
            get {
                return _IdChangeInfo;
            }
            set {
                // IdChangeInfo is non-nullable, so every stored row carries a change-info id even
                // though the C_ChangeInfo reference may read as null when not loaded.
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
            }
        }
        private int _IdChangeInfo;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Period_year {
            get {
                // Period_year, Period_month and Period_day are three independent nullable ints.
                // Nothing bounds the month to 1-12 or the day to a month's length, and negative
                // values pass SetValidValue unchanged.
                return _Period_year;
            }
            set {
                ReportPropertyChanging("Period_year");
                _Period_year = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period_year");
            }
        }
        private Nullable<int> _Period_year;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Period_month {
            get {
                // Each part can be null on its own, so a period such as year null, month 6, day
                // null is storable; readers must handle any mix of nulls.
                return _Period_month;
            }
            set {
                ReportPropertyChanging("Period_month");
                _Period_month = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period_month");
            }
        }
        private Nullable<int> _Period_month;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Period_day {
            get {
                return _Period_day;
            }
            set {
                ReportPropertyChanging("Period_day");
                _Period_day = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period_day");
            }
        }
        private Nullable<int> _Period_day;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Notification_year {
            get {
                // Notification_year, Notification_month and Notification_day mirror the Period
                // parts field for field, with the same lack of range checks and the same
                // independence from the decimal Notification.
                return _Notification_year;
            }
            set {
                ReportPropertyChanging("Notification_year");
                _Notification_year = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Notification_year");
            }
        }
        private Nullable<int> _Notification_year;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Notification_month {
            get {
                return _Notification_month;
            }
            set {
                ReportPropertyChanging("Notification_month");
                _Notification_month = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Notification_month");
            }
        }
        private Nullable<int> _Notification_month;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Notification_day {
            get {
                return _Notification_day;
            }
            set {
                ReportPropertyChanging("Notification_day");
                // As with every non-key setter here, notifications fire even when the day value
                // does not change.
                _Notification_day = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Notification_day");
            }
        }
        private Nullable<int> _Notification_day;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJobPeriod_pms_CounterType", "pms_CounterType")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public pms_CounterType pms_CounterType {
            get {
                // Value is null both when no counter type is related and when it has not been
                // loaded. XmlIgnore and SoapIgnore hide it from the XML and SOAP serializers,
                // while DataMember keeps it for DataContractSerializer.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_CounterType>("ShipManager.FK_pms_TJobPeriod_pms_CounterType", "pms_CounterType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_CounterType>("ShipManager.FK_pms_TJobPeriod_pms_CounterType", "pms_CounterType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_CounterType> pms_CounterTypeReference {
            get {
                // Returns the EntityReference itself, which exposes Load and IsLoaded;
                // Browsable(false) hides it from designer grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_CounterType>("ShipManager.FK_pms_TJobPeriod_pms_CounterType", "pms_CounterType");
            }
            set {
                // A null assignment is ignored. Only a non-null reference is passed to
                // InitializeRelatedReference, the route used when restoring a reference during
                // deserialization.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_CounterType>("ShipManager.FK_pms_TJobPeriod_pms_CounterType", "pms_CounterType", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPeriod_pms_TJobPeriod", "pms_JobPeriod")]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        public EntityCollection<pms_JobPeriod> pms_JobPeriods {
            get {
                // The pms_JobPeriod rows on the many side of FK_pms_JobPeriod_pms_TJobPeriod. The
                // collection object is never null, but it holds only rows loaded into or added to
                // the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobPeriod>("ShipManager.FK_pms_JobPeriod_pms_TJobPeriod", "pms_JobPeriod");
            }
            set {
                // Null is ignored; a non-null collection is attached through
                // InitializeRelatedCollection.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobPeriod>("ShipManager.FK_pms_JobPeriod_pms_TJobPeriod", "pms_JobPeriod", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJobPeriod_pms_TJob", "pms_TJob")]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        public pms_TJob pms_TJob {
            get {
                // Relationship FK_pms_TJobPeriod_pms_TJob with role pms_TJob; both strings must
                // match the conceptual model exactly, or the lookup fails at runtime.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TJob>("ShipManager.FK_pms_TJobPeriod_pms_TJob", "pms_TJob").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TJob>("ShipManager.FK_pms_TJobPeriod_pms_TJob", "pms_TJob").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_TJob> pms_TJobReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TJob>("ShipManager.FK_pms_TJobPeriod_pms_TJob", "pms_TJob");
            }
            set {
                // The same null guard as the other reference setters, so this property cannot
                // clear the link; assign pms_TJob = null for that.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_TJob>("ShipManager.FK_pms_TJobPeriod_pms_TJob", "pms_TJob", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJobPeriod_pms_ChangeInfo1", "C_ChangeInfo")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public C_ChangeInfo C_ChangeInfo {
            get {
                // The relationship name ends in ChangeInfo1 and must be used exactly as written;
                // this reference is kept separate from IdChangeInfo.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJobPeriod_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJobPeriod_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJobPeriod_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set {
                // Null is ignored; a non-null EntityReference is attached through
                // InitializeRelatedReference.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJobPeriod_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    }
}

/*
 * Defines an Entity Framework entity for the ShipManager model's pms_JobPeriod_OldCopy type. It
 * holds a key, a required integer IdJobPeriod, nullable decimal Period and Notification values
 * each alongside nullable integer _year, _month and _day fields, and a reference to a
 * pms_JobPeriod entity. Each scalar setter wraps its field write in ReportPropertyChanging and
 * ReportPropertyChanged so the base EntityObject's change tracking and property-change events see
 * the edit. The navigation property and its Reference accessor both go through the
 * RelationshipManager with the same relationship and role names, so they always address the same
 * related end. Instances come from the static factory or from the framework when it materializes
 * query results.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName="ShipManager", Name="pms_JobPeriod_OldCopy")]
    [Serializable()]
    [DataContract(IsReference=true)]//This attribute allows cyclical references
    public class pms_JobPeriod_OldCopy : EntityObject, IPMS_JobPeriodEntity, IPMS_JobNotifyEntity
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_JobPeriod_OldCopy object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idJobPeriod">Initial value of the IdJobPeriod property.</param>
        public static pms_JobPeriod_OldCopy Createpms_JobPeriod_OldCopy(global::System.Int32 id, global::System.Int32 idJobPeriod)
        {
            // The factory sets only the two non-nullable scalars and leaves every Period and
            // Notification field at its default of null, so Createpms_JobPeriod_OldCopy(5, 12)
            // yields Id 5, IdJobPeriod 12 and nothing else set.
            pms_JobPeriod_OldCopy pms_JobPeriod_OldCopy = new pms_JobPeriod_OldCopy();
            // Values go through the property setters rather than the backing fields, so the same
            // notification path runs here as for any later edit.
            pms_JobPeriod_OldCopy.Id = id;
            pms_JobPeriod_OldCopy.IdJobPeriod = idJobPeriod;
            return pms_JobPeriod_OldCopy;
        }

        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only Id skips an unchanged assignment, so setting the key to its current value
                // never reaches ReportPropertyChanging, where edits to a key property of a tracked
                // entity are checked.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    // For a non-nullable Int32, SetValidValue returns its argument unchanged; the
                    // call keeps every setter in the same shape.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int32 _Id;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int IdJobPeriod
        {
            get
            {
                return _IdJobPeriod;
            }
            set
            {
                // Unlike Id, there is no equality check here, so writing the same value still
                // raises both the changing and changed notifications.
                ReportPropertyChanging("IdJobPeriod");
                _IdJobPeriod = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobPeriod");
            }
        }
        private global::System.Int32 _IdJobPeriod;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> Period
        {
            get
            {
                return _Period;
            }
            set
            {
                ReportPropertyChanging("Period");
                // For Nullable<decimal>, SetValidValue passes the value through, including null,
                // which the mapping allows because the property is declared IsNullable=true.
                _Period = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period");
            }
        }
        private Nullable<global::System.Decimal> _Period;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> Period_year
        {
            get
            {
                return _Period_year;
            }
            set
            {
                ReportPropertyChanging("Period_year");
                // Period_year, Period_month and Period_day are independent fields; nothing in this
                // class checks them against each other or against Period, so any combination,
                // including all null, can be stored.
                _Period_year = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Period_year");
            }
        }
        private Nullable<global::System.Int32> _Period_year;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> Period_month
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
        private Nullable<global::System.Int32> _Period_month;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> Period_day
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
        private Nullable<global::System.Int32> _Period_day;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> Notification
        {
            get
            {
                return _Notification;
            }
            set
            {
                ReportPropertyChanging("Notification");
                // Notification follows the same pattern as Period: a nullable decimal plus its own
                // nullable year, month and day fields, each validated and reported on its own.
                _Notification = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Notification");
            }
        }
        private Nullable<global::System.Decimal> _Notification;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> Notification_year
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
        private Nullable<global::System.Int32> _Notification_year;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> Notification_month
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
        private Nullable<global::System.Int32> _Notification_month;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> Notification_day
        {
            get
            {
                return _Notification_day;
            }
            set
            {
                ReportPropertyChanging("Notification_day");
                // Each setter passes its own property name to both report calls; a mismatched
                // string would report the change against the wrong member.
                _Notification_day = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Notification_day");
            }
        }
        private Nullable<global::System.Int32> _Notification_day;
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_JobPeriod_OldCopy_pms_JobPeriod", "pms_JobPeriod")]
        public pms_JobPeriod pms_JobPeriod
        {
            // XmlIgnore and SoapIgnore keep XML and SOAP serializers off this navigation, while
            // DataMember still lets the DataContractSerializer include it, relying on
            // IsReference=true so an object graph that leads back to this entity writes it only
            // once.
            get
            {
                // The relationship name must be namespace-qualified and the role must match the
                // navigation attribute; Value is null when no related pms_JobPeriod is attached to
                // this end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobPeriod>("ShipManager.FK_pms_JobPeriod_OldCopy_pms_JobPeriod", "pms_JobPeriod").Value;
            }
            // Assigning Value changes the relationship through the manager; assigning null removes
            // the link but deletes neither entity.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobPeriod>("ShipManager.FK_pms_JobPeriod_OldCopy_pms_JobPeriod", "pms_JobPeriod").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<pms_JobPeriod> pms_JobPeriodReference
        {
            get
            {
                // Returns the EntityReference object itself rather than its Value, giving callers
                // Load, IsLoaded and EntityKey; BrowsableAttribute(false) hides it from designers.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobPeriod>("ShipManager.FK_pms_JobPeriod_OldCopy_pms_JobPeriod", "pms_JobPeriod");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays in place; a
                // non-null reference, such as one rebuilt during deserialization, is attached with
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_JobPeriod>("ShipManager.FK_pms_JobPeriod_OldCopy_pms_JobPeriod", "pms_JobPeriod", value);
                }
            }
        }

        #endregion

    }
}

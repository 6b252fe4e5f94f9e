/*
 * Maps a job statistic setting record of the ShipManager model onto a change-tracked entity. It
 * holds two optional periods, an optional IDOuter, and a required link to a change-info record.
 * Every scalar setter wraps the field write in partial hooks and changing/changed reports to the
 * EntityObject tracker. The change-info record is reached through the RelationshipManager by
 * relationship name, not stored in a field. Createpms_JobStatisticSetting needs only the key and
 * the change-info id.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    #region Source Metadata

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_JobStatisticSetting")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_JobStatisticSetting : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_JobStatisticSetting object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        public static pms_JobStatisticSetting Createpms_JobStatisticSetting(global::System.Int32 id, global::System.Int32 idChangeInfo)
        {
            // Only Id and IdChangeInfo are required, so both period values and IDOuter start as
            // null.
            pms_JobStatisticSetting pms_JobStatisticSetting = new pms_JobStatisticSetting();
            pms_JobStatisticSetting.Id = id;
            pms_JobStatisticSetting.IdChangeInfo = idChangeInfo;
            return pms_JobStatisticSetting;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Key property. The equality guard skips hooks and notifications when the same id is
        /// assigned again, so passing 0 to the factory on a new instance changes nothing and
        /// reports nothing.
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
    
        /// <summary>
        /// Optional period in days. Null means no value is stored. This class neither validates the
        /// number nor relates it to the percent value below, so both, either or neither may be set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PeriodOfJobDataInputInDays
        {
            get
            {
                return _PeriodOfJobDataInputInDays;
            }
            set
            {
                OnPeriodOfJobDataInputInDaysChanging(value);
                ReportPropertyChanging("PeriodOfJobDataInputInDays");
                _PeriodOfJobDataInputInDays = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PeriodOfJobDataInputInDays");
                OnPeriodOfJobDataInputInDaysChanged();
            }
        }
        private Nullable<global::System.Int32> _PeriodOfJobDataInputInDays;
        partial void OnPeriodOfJobDataInputInDaysChanging(Nullable<global::System.Int32> value);
        partial void OnPeriodOfJobDataInputInDaysChanged();
    
        /// <summary>
        /// Optional integer with no range check here. Values outside 0 to 100, or negative ones,
        /// are stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PeriodOfJobDataInputInPercent
        {
            get
            {
                return _PeriodOfJobDataInputInPercent;
            }
            set
            {
                OnPeriodOfJobDataInputInPercentChanging(value);
                ReportPropertyChanging("PeriodOfJobDataInputInPercent");
                _PeriodOfJobDataInputInPercent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PeriodOfJobDataInputInPercent");
                OnPeriodOfJobDataInputInPercentChanged();
            }
        }
        private Nullable<global::System.Int32> _PeriodOfJobDataInputInPercent;
        partial void OnPeriodOfJobDataInputInPercentChanging(Nullable<global::System.Int32> value);
        partial void OnPeriodOfJobDataInputInPercentChanged();
    
        /// <summary>
        /// Optional integer, not used by any navigation property of this class. Every assignment,
        /// including null, raises both notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IDOuter
        {
            get
            {
                return _IDOuter;
            }
            set
            {
                OnIDOuterChanging(value);
                ReportPropertyChanging("IDOuter");
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        /// <summary>
        /// Required id of the related change-info record. The C_ChangeInfo navigation property is
        /// resolved separately and is not updated when this value changes here.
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
                OnIdChangeInfoChanging(value);
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Resolves the change-info entity on each access through the relationship manager. Value
        /// is null until the reference is loaded or attached. Serializers honouring XmlIgnore or
        /// SoapIgnore skip it, while DataContract serialization keeps it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobStatisticSetting__ChangeInfo", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                // The relationship name carries the ShipManager namespace prefix, and
                // "C_ChangeInfo" is the target role. Both must match the model, or the lookup
                // fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobStatisticSetting__ChangeInfo", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobStatisticSetting__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// Gives access to the EntityReference, for explicit loading or for checking whether it is
        /// loaded, and is hidden from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobStatisticSetting__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                // Null is ignored, so the manager keeps its current reference. A non-null value is
                // bound to this entity through InitializeRelatedReference, as happens after
                // deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobStatisticSetting__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }

        #endregion
    }

    #endregion
}

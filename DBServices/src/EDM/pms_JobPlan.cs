/*
 * Maps a job plan record of the ShipManager model onto an object whose changes the EntityObject
 * base class tracks. Each scalar setter calls an optional partial hook, reports the change before
 * and after writing the field, then calls a second hook. Navigation properties hold no fields of
 * their own: each access asks the RelationshipManager for the reference or collection named by a
 * relationship string. Createpms_JobPlan fills the required columns through the same setters.
 * DataContract serialization with IsReference keeps shared and cyclic references between plans,
 * jobs and history records intact.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    #region Source Metadata

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_JobPlan")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_JobPlan : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_JobPlan object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idJob">Initial value of the IdJob property.</param>
        /// <param name="planDate">Initial value of the PlanDate property.</param>
        /// <param name="result">Initial value of the Result property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        public static pms_JobPlan Createpms_JobPlan(global::System.Int32 id, global::System.Int32 idJob, global::System.DateTime planDate, global::System.Int32 result, global::System.Int32 idChangeInfo)
        {
            // Only the non-nullable scalars are assigned here. IdResponsible, IDOuter and
            // IdJobOrderItem stay null, and no navigation property is set, so the caller links
            // related entities afterwards. Every assignment goes through the public setter, so
            // hooks and change notifications fire during construction too.
            pms_JobPlan pms_JobPlan = new pms_JobPlan();
            // On a fresh object _Id already holds 0. Passing id 0 is therefore stopped by the
            // equality guard in the Id setter, and neither hooks nor notifications run; any other
            // id runs them.
            pms_JobPlan.Id = id;
            pms_JobPlan.IdJob = idJob;
            pms_JobPlan.PlanDate = planDate;
            pms_JobPlan.Result = result;
            pms_JobPlan.IdChangeInfo = idChangeInfo;
            return pms_JobPlan;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Entity key. Unlike the other setters, this one does nothing when the value is unchanged.
        /// Re-assigning the current key on an attached entity therefore never reaches
        /// ReportPropertyChanging, where the change tracker rejects edits to a tracked entity's
        /// key.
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
                    // The hook runs before any notification while the old value is still stored,
                    // so an implementation in another part of the partial class can inspect or
                    // reject the new value. If no part implements it, the call is removed at
                    // compile time.
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // For an Int32, SetValidValue returns the value unchanged. The field is
                    // written between the two Report calls so the tracker records the old value
                    // first and the new one after.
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
        /// Required job id. There is no equality check here, so every assignment raises both
        /// notifications and both hooks, even one that repeats the current value. Neither this
        /// setter nor the pms_Job property updates the other.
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
                OnIdJobChanging(value);
                ReportPropertyChanging("IdJob");
                _IdJob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJob");
                OnIdJobChanged();
            }
        }
        private global::System.Int32 _IdJob;
        partial void OnIdJobChanging(global::System.Int32 value);
        partial void OnIdJobChanged();
    
        /// <summary>
        /// Non-nullable DateTime. An instance built with the parameterless constructor and never
        /// assigned keeps DateTime.MinValue. The value is stored as given, including its Kind.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime PlanDate
        {
            get
            {
                return _PlanDate;
            }
            set
            {
                OnPlanDateChanging(value);
                ReportPropertyChanging("PlanDate");
                _PlanDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlanDate");
                OnPlanDateChanged();
            }
        }
        private global::System.DateTime _PlanDate;
        partial void OnPlanDateChanging(global::System.DateTime value);
        partial void OnPlanDateChanged();
    
        /// <summary>
        /// Stored as a plain Int32 with no range check in this class, so any integer is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Result
        {
            get
            {
                return _Result;
            }
            set
            {
                OnResultChanging(value);
                ReportPropertyChanging("Result");
                _Result = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Result");
                OnResultChanged();
            }
        }
        private global::System.Int32 _Result;
        partial void OnResultChanging(global::System.Int32 value);
        partial void OnResultChanged();
    
        /// <summary>
        /// Nullable, so null is a valid stored value and SetValidValue passes it through. Changing
        /// it does not touch the C_Person navigation property, which is read separately through the
        /// relationship manager.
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
                OnIdResponsibleChanging(value);
                ReportPropertyChanging("IdResponsible");
                _IdResponsible = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdResponsible");
                OnIdResponsibleChanged();
            }
        }
        private Nullable<global::System.Int32> _IdResponsible;
        partial void OnIdResponsibleChanging(Nullable<global::System.Int32> value);
        partial void OnIdResponsibleChanged();
    
        /// <summary>
        /// Optional integer that no navigation property in this class uses; null is accepted and
        /// kept.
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
        /// Required and set by the factory. The C_ChangeInfo property reaches the related record by
        /// a separate path and is not refreshed from this value here.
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
    
        /// <summary>
        /// Optional. Null means no order item id is stored, and the pms_JobOrderItem reference is
        /// read independently of this field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdJobOrderItem
        {
            get
            {
                return _IdJobOrderItem;
            }
            set
            {
                OnIdJobOrderItemChanging(value);
                ReportPropertyChanging("IdJobOrderItem");
                _IdJobOrderItem = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobOrderItem");
                OnIdJobOrderItemChanged();
            }
        }
        private Nullable<global::System.Int32> _IdJobOrderItem;
        partial void OnIdJobOrderItemChanging(Nullable<global::System.Int32> value);
        partial void OnIdJobOrderItemChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Reads the related person on every access. Value is null when the reference is neither
        /// loaded nor attached, and whether reading it triggers a load depends on the owning
        /// context. XmlIgnore and SoapIgnore keep XML and SOAP serializers out of the graph, while
        /// DataMember still includes it in DataContract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPlan__Person", "C_Person")]
        public C_Person C_Person
        {
            get
            {
                // The first argument must be the namespace-qualified relationship name, the
                // attribute's namespace plus its relationship name, and the second must be the
                // target role. A mismatch compiles but fails when the property is first used.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Person>("ShipManager.FK_pms_JobPlan__Person", "C_Person").Value;
            }
            // Assigning an entity sets the single related end; assigning null removes the
            // relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Person>("ShipManager.FK_pms_JobPlan__Person", "C_Person").Value = value;
            }
        }
        /// <summary>
        /// Returns the EntityReference object itself, which callers use to load the person
        /// explicitly or to check whether it is loaded. Browsable(false) hides it from property
        /// grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_Person> C_PersonReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Person>("ShipManager.FK_pms_JobPlan__Person", "C_Person");
            }
            set
            {
                // A null assignment is ignored, so the reference the manager already holds stays
                // in place. A non-null value goes to InitializeRelatedReference, which binds a
                // deserialized EntityReference to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Person>("ShipManager.FK_pms_JobPlan__Person", "C_Person", value);
                }
            }
        }
    
        /// <summary>
        /// Single job this plan belongs to, resolved through the same relationship name as
        /// pms_JobReference. Both properties must keep identical strings to reach the same end.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPlan_pms_Job", "pms_Job")]
        public pms_Job pms_Job
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_JobPlan_pms_Job", "pms_Job").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_JobPlan_pms_Job", "pms_Job").Value = value;
            }
        }
        /// <summary>
        /// Use Load on this reference to fetch the job when it is not yet in memory; the pms_Job
        /// getter only returns what the reference already holds.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Job> pms_JobReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_JobPlan_pms_Job", "pms_Job");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Job>("ShipManager.FK_pms_JobPlan_pms_Job", "pms_Job", value);
                }
            }
        }
    
        /// <summary>
        /// Many side of the history relationship. The getter returns the live EntityCollection, so
        /// Add and Remove on it change the relationships the context tracks.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobHistoryRecord")]
        public EntityCollection<pms_JobHistoryRecord> pms_JobHistoryRecords
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobHistoryRecord");
            }
            set
            {
                // Null is ignored. A non-null collection is handed to InitializeRelatedCollection,
                // which binds a deserialized collection to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobHistoryRecord", value);
                }
            }
        }
    
        /// <summary>
        /// Another many-side collection, keyed by its own relationship name; it follows the same
        /// rules as pms_JobHistoryRecords.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_StoreReserveForJobPlan")]
        public EntityCollection<pms_StoreReserveForJobPlan> pms_StoreReserveForJobPlans
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreReserveForJobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_StoreReserveForJobPlan");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreReserveForJobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_StoreReserveForJobPlan", value);
                }
            }
        }
    
        /// <summary>
        /// The relationship string, including its trailing digit, must match the model exactly.
        /// C_ChangeInfoReference below repeats it, and both must stay identical.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPlan_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobPlan_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobPlan_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobPlan_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobPlan_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        /// <summary>
        /// Reference to the optional order item. Setting it to null removes the relationship but
        /// leaves IdJobOrderItem as this class last stored it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPlan_pms_JobOrderItem", "pms_JobOrderItem")]
        public pms_JobOrderItem pms_JobOrderItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobOrderItem>("ShipManager.FK_pms_JobPlan_pms_JobOrderItem", "pms_JobOrderItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobOrderItem>("ShipManager.FK_pms_JobPlan_pms_JobOrderItem", "pms_JobOrderItem").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_JobOrderItem> pms_JobOrderItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobOrderItem>("ShipManager.FK_pms_JobPlan_pms_JobOrderItem", "pms_JobOrderItem");
            }
            set
            {
                // As with the other references, null is ignored and a non-null reference is bound
                // with InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_JobOrderItem>("ShipManager.FK_pms_JobPlan_pms_JobOrderItem", "pms_JobOrderItem", value);
                }
            }
        }

        #endregion
    }

    #endregion
}

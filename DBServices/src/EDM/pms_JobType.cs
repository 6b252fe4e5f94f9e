/*
 * Maps a job type record of the ShipManager model onto a change-tracked entity with a required
 * name and a replacement flag. Scalar setters run a partial hook, notify the EntityObject tracker
 * before and after writing, and then run a second hook. The type is the one side of two
 * relationships, to jobs and to TJob records, exposed as live collections, plus a reference to a
 * change-info record. All of these are fetched from the RelationshipManager by relationship name.
 * Createpms_JobType sets the required values through the same setters.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    #region Source Metadata

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_JobType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_JobType : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_JobType object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        /// <param name="isReplacement">Initial value of the IsReplacement property.</param>
        public static pms_JobType Createpms_JobType(global::System.Int32 id, global::System.String name, global::System.Int32 idChangeInfo, global::System.Boolean isReplacement)
        {
            // Assignments run in parameter order. A null name therefore throws after Id has
            // already been set on the half-built object, and IdChangeInfo and IsReplacement are
            // not reached.
            pms_JobType pms_JobType = new pms_JobType();
            pms_JobType.Id = id;
            pms_JobType.Name = name;
            pms_JobType.IdChangeInfo = idChangeInfo;
            pms_JobType.IsReplacement = isReplacement;
            return pms_JobType;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Key property. Only this setter compares with the current value first, so re-assigning
        /// the same key skips both notifications, and the tracker's refusal of key changes on
        /// attached entities is never triggered.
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
        /// Required string. The getter returns whatever is stored, including an empty string,
        /// because only null is rejected by the setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The false argument makes SetValidValue throw a ConstraintException for null.
                // This happens after ReportPropertyChanging has run, and the old name stays in the
                // field.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// Optional integer that no navigation property here uses; null is accepted and stored.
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
        /// Required change-info id. The C_ChangeInfo reference is read separately and is not
        /// refreshed from this value.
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
        /// Non-nullable flag. An instance not created by the factory starts false. There is no
        /// equality check, so assigning the current value still raises notifications and hooks.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsReplacement
        {
            get
            {
                return _IsReplacement;
            }
            set
            {
                OnIsReplacementChanging(value);
                ReportPropertyChanging("IsReplacement");
                _IsReplacement = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsReplacement");
                OnIsReplacementChanged();
            }
        }
        private global::System.Boolean _IsReplacement;
        partial void OnIsReplacementChanging(global::System.Boolean value);
        partial void OnIsReplacementChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Jobs that reference this type. The returned EntityCollection is live, so adding or
        /// removing a job here changes the tracked relationship rather than a copy.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_pms_JobType", "pms_Job")]
        public EntityCollection<pms_Job> pms_Jobs
        {
            get
            {
                // The first argument must be the namespace-qualified relationship name and the
                // second the role of the jobs' end. A misspelling compiles but fails when the
                // collection is first requested.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Job>("ShipManager.FK_pms_Job_pms_JobType", "pms_Job");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Job>("ShipManager.FK_pms_Job_pms_JobType", "pms_Job", value);
                }
            }
        }
    
        /// <summary>
        /// TJob records that reference this type, handled the same way as pms_Jobs but through a
        /// separate relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_pms_JobType", "pms_TJob")]
        public EntityCollection<pms_TJob> pms_TJobs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TJob>("ShipManager.FK_pms_TJob_pms_JobType", "pms_TJob");
            }
            set
            {
                // Null is ignored. A non-null collection is attached with
                // InitializeRelatedCollection, which binds a deserialized collection to this
                // entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TJob>("ShipManager.FK_pms_TJob_pms_JobType", "pms_TJob", value);
                }
            }
        }
    
        /// <summary>
        /// Single change-info entity, null until loaded or attached. Assigning null through the
        /// setter removes the relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobType_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobType_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobType_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference for explicit loading or load checks. Browsable(false) keeps
        /// it off property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobType_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                // Null assignments leave the existing reference untouched. Non-null ones are bound
                // with InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobType_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }

        #endregion
    }

    #endregion
}

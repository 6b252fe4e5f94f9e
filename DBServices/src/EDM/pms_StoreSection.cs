/*
 * Defines the storage-section entity, which is the same kind of change-tracked record as a storage
 * location, plus a parent link. Sections form a tree through one self-referencing association. One
 * role is exposed as the child collection pms_StoreSections and the other as
 * pms_StoreSection_Parent, with the nullable IdParent column stored alongside. Scalar setters
 * notify the change tracker around each SetValidValue call. Navigation properties delegate to the
 * RelationshipManager by association and role name. The factory sets the key, the name and the
 * change-info id.
 */
namespace DBServices.EDM { 
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// 没有进一步的文档可用。
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_StoreSection")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class pms_StoreSection : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的仓位对象。
        /// </summary>
        /// <param name="id">仓位的ID</param>
        /// <param name="name">仓位的名称</param>
        /// <param name="idChangeInfo">最后变更信息</param>
        public static pms_StoreSection Createpms_StoreSection(int id, global::System.String name, global::System.Int32 idChangeInfo)
        {
            // The parent, ship and IDOuter values are left null here, so a section made this way
            // has no parent until one is assigned.
            pms_StoreSection pms_StoreSection = new pms_StoreSection();
            pms_StoreSection.Id = id;
            pms_StoreSection.Name = name;
            pms_StoreSection.IdChangeInfo = idChangeInfo;
            return pms_StoreSection;
        }
        #endregion
        #region 基元属性
        
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The key setter reports only a real change. Setting the same Id twice raises no
                // events.
                if (_Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;
        #endregion
        #region 导航属性
        
        /// <summary>
        /// This is the collection of items filed under this section, read through the pms_StoreItem
        /// role of its association.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_StoreSection", "pms_StoreItem")]
        public EntityCollection<pms_StoreItem> pms_StoreItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreItem>("ShipManager.FK_pms_StoreItem_pms_StoreSection", "pms_StoreItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreItem>("ShipManager.FK_pms_StoreItem_pms_StoreSection", "pms_StoreItem", value);
                }
            }
        }
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreSection_pms_StoreSection", "pms_StoreSection1")]
        public EntityCollection<pms_StoreSection> pms_StoreSections
        {
            // This is the child end of the self-reference. Role pms_StoreSection1 on
            // FK_pms_StoreSection_pms_StoreSection returns the sections whose parent is this one.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreSection>("ShipManager.FK_pms_StoreSection_pms_StoreSection", "pms_StoreSection1");
            }
            set
            {
                // A null assignment leaves the current child collection untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreSection>("ShipManager.FK_pms_StoreSection_pms_StoreSection", "pms_StoreSection1", value);
                }
            }
        }
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreSection_pms_StoreSection", "pms_StoreSection")]
        public pms_StoreSection pms_StoreSection_Parent
        {
            // This uses the same association as the child collection, through the other role,
            // pms_StoreSection. Because both ends share one relationship, the relationship manager
            // keeps them in step: giving section B the parent A puts B in A.pms_StoreSections.
            get
            {
                // Value is null when the section has no parent or the parent has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreSection>("ShipManager.FK_pms_StoreSection_pms_StoreSection", "pms_StoreSection").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreSection>("ShipManager.FK_pms_StoreSection_pms_StoreSection", "pms_StoreSection").Value = value;
            }
        }
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_StoreSection> pms_StoreSection_ParentReference
        {
            get
            {
                // This returns the underlying reference, so callers can Load the parent or read
                // its key without touching Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreSection>("ShipManager.FK_pms_StoreSection_pms_StoreSection", "pms_StoreSection");
            }
            set
            {
                // Null is ignored, so clearing the parent must go through pms_StoreSection_Parent
                // or this reference's Value.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_StoreSection>("ShipManager.FK_pms_StoreSection_pms_StoreSection", "pms_StoreSection", value);
                }
            }
        }
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreSection_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                // This holds the change-info link in its own association, separate from the parent
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreSection_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreSection_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreSection_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                // Only a non-null reference is installed, and null leaves the current one in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreSection_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
        #endregion
        #region 标量属性
        
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> IdParent
        {
            // This stores the parent id as a plain column. Its setter does not change the
            // pms_StoreSection_Parent navigation property.
            get
            {
                return _IdParent;
            }
            set
            {
                // The change is reported even if the value is the same, unlike the Id setter.
                this.ReportPropertyChanging("IdParent");
                _IdParent = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdParent");
            }
        }
        private global::System.Nullable<int> _IdParent;
        
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // A null name is rejected because false is passed for nullability, which matches
                // IsNullable=false on this property.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
        
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> IdShip
        {
            get
            {
                return _IdShip;
            }
            set
            {
                // This is a nullable ship id, so null is stored as-is.
                this.ReportPropertyChanging("IdShip");
                _IdShip = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdShip");
            }
        }
        private global::System.Nullable<int> _IdShip;
        
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> IDOuter
        {
            get
            {
                return _IDOuter;
            }
            set
            {
                this.ReportPropertyChanging("IDOuter");
                _IDOuter = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IDOuter");
            }
        }
        private global::System.Nullable<int> _IDOuter;
        
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int IdChangeInfo
        {
            get
            {
                return _IdChangeInfo;
            }
            set
            {
                // This is a required integer that the factory sets, and every assignment notifies
                // the tracker, including one that repeats the current value.
                this.ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdChangeInfo");
            }
        }
        private int _IdChangeInfo;
        #endregion
    
    }
}

/*
 * Defines the storage-location entity for the Entity Framework object layer, with a key, a name,
 * two optional integer fields and a change-info id. Each scalar setter runs
 * ReportPropertyChanging, stores the value through StructuralObject.SetValidValue, then runs
 * ReportPropertyChanged, so the change tracker sees every edit. The two navigation properties hold
 * no fields of their own. They read and write through the entity's RelationshipManager, keyed by
 * association and role names that must match the model metadata. The static factory fills the
 * non-nullable members and leaves the nullable ones null.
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
    /// The entity-type attribute maps the class to the pms_StoreLocation type in the ShipManager
    /// model. IsReference=true makes the data-contract serializer keep object identity, so an
    /// entity reached twice in a graph is written once.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_StoreLocation")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class pms_StoreLocation : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的仓库对象。
        /// </summary>
        /// <param name="id">仓库的ID</param>
        /// <param name="name">仓库的名称</param>
        /// <param name="idChangeInfo">最后变更信息</param>
        public static pms_StoreLocation Createpms_StoreLocation(int id, global::System.String name, global::System.Int32 idChangeInfo)
        {
            // Only the three non-nullable members are set here. IdShip and IDOuter start as null,
            // and a null name fails at the Name setter below.
            pms_StoreLocation pms_StoreLocation = new pms_StoreLocation();
            pms_StoreLocation.Id = id;
            pms_StoreLocation.Name = name;
            pms_StoreLocation.IdChangeInfo = idChangeInfo;
            return pms_StoreLocation;
        }
        #endregion
        #region 基元属性
        
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // A notification is raised only when the key really changes. Assigning 5 when Id
                // is already 5 does nothing, whereas the other setters report even an unchanged
                // value.
                if (_Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    // For a non-nullable int, SetValidValue returns the value unchanged, so this
                    // line only keeps the pattern the same as the other setters.
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;
        #endregion
        #region 导航属性
        
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related items out of XML and SOAP serialization, while
        /// DataMember keeps them in data-contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_StoreLocation", "pms_StoreItem")]
        public EntityCollection<pms_StoreItem> pms_StoreItems
        {
            get
            {
                // The association is looked up by its name qualified with "ShipManager." and by
                // the target role. Both strings must match the navigation attribute above, or the
                // relationship manager cannot resolve them.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreItem>("ShipManager.FK_pms_StoreItem_pms_StoreLocation", "pms_StoreItem");
            }
            set
            {
                // A null assignment is ignored, so the existing collection stays in place. A
                // non-null collection is handed to the relationship manager as this end's
                // collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreItem>("ShipManager.FK_pms_StoreItem_pms_StoreLocation", "pms_StoreItem", value);
                }
            }
        }
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreLocation_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                // This reads Value of the related reference, which is null when no change-info
                // entity is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreLocation_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreLocation_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                // This exposes the EntityReference itself, which gives callers Load and the
                // EntityKey without going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreLocation_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                // As with the collection, null is ignored and only a real reference is installed.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreLocation_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
        #endregion
        #region 标量属性
        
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
                // The change is reported even when the new name equals the old one.
                this.ReportPropertyChanging("Name");
                // Passing false marks the column as non-nullable, so SetValidValue rejects a null
                // string instead of storing it.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
        
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> IdShip
        {
            get
            {
                return _IdShip;
            }
            set
            {
                // Null is a valid value here because the scalar property is declared nullable.
                this.ReportPropertyChanging("IdShip");
                _IdShip = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdShip");
            }
        }
        private global::System.Nullable<int> _IdShip;
        
        /// <summary>
        /// 没有进一步的文档可用。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // This stores only the integer id. Setting it here does not touch the C_ChangeInfo
                // navigation property.
                this.ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdChangeInfo");
            }
        }
        private int _IdChangeInfo;
        #endregion
    
    }
}

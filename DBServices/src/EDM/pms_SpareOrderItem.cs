/*
 * Maps one pms_SpareOrderItem entity of the ShipManager model onto an Entity Framework
 * EntityObject, exposing its columns as scalar properties and its links to other entities as
 * navigation properties. Each scalar setter wraps the field write between ReportPropertyChanging
 * and ReportPropertyChanged, so the object context tracking the entity records the new value and
 * can later persist it. The navigation properties keep no fields of their own. Each one asks the
 * RelationshipManager for a reference or collection identified by a relationship name and a role
 * name, and both names must match the model exactly.
 */
namespace DBServices.EDM
{
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;   
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using BaseLib;
    
    /// <summary>
    /// DataContract with IsReference=true makes DataContractSerializer keep object identity, so
    /// this item and the entities it points to can form cycles in a serialized graph without being
    /// duplicated or recursing forever.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_SpareOrderItem")]
    public class pms_SpareOrderItem : EntityObject , IC_EntityWithChangeInfo , IC_LogRecordWithChangeInfo
    {
        /// <summary>
        /// Builds a detached item with only the three non-nullable scalars set. For example,
        /// Createpms_SpareOrderItem(5, 2.5m, 17) yields Id 5, Number 2.5 and IdChangeInfo 17. Every
        /// nullable scalar stays null, and nothing is attached to a context until the caller adds
        /// the item.
        /// </summary>
        public static pms_SpareOrderItem Createpms_SpareOrderItem(int id, decimal number, int idChangeInfo)
        {
            pms_SpareOrderItem pms_SpareOrderItem = new pms_SpareOrderItem();
            pms_SpareOrderItem.Id = id;
            pms_SpareOrderItem.Number = number;
            pms_SpareOrderItem.IdChangeInfo = idChangeInfo;
            return pms_SpareOrderItem;
        }
        /// <summary>
        /// Backing field for the entity key. The setter below is the only one that checks for an
        /// unchanged value.
        /// </summary>
        private int _Id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Assigning the current Id again sends no change notifications. Any other value is
                // reported before and after the write, so the tracker sees the key change.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Nullable column. A null here means no value is stored. This scalar and the
        /// pms_Spare_Ship navigation property further down are separate members.
        /// </summary>
        private System.Nullable<int> _IdSpare_Ship;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<int> IdSpare_Ship
        {
            get
            {
                return _IdSpare_Ship;
            }
            // Unlike Id, this setter reports a change even when the new value equals the old one,
            // as do all the scalar setters below it.
            set
            {
                ReportPropertyChanging("IdSpare_Ship");
                _IdSpare_Ship = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpare_Ship");
            }
        }

        /// <summary>
        /// Free-text name column that may hold null, as the IsNullable=true mapping allows.
        /// </summary>
        private string _OtherSpareName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string OtherSpareName
        {
            get
            {
                return _OtherSpareName;
            }
            set
            {
                ReportPropertyChanging("OtherSpareName");
                // The second argument, true, tells SetValidValue that null is allowed, so a null
                // name is stored rather than rejected. Note and CommentForShip use the same call.
                _OtherSpareName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OtherSpareName");
            }
        }

        private System.Nullable<int> _OtherSpareUnit;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<int> OtherSpareUnit
        {
            get
            {
                return _OtherSpareUnit;
            }
            set
            {
                ReportPropertyChanging("OtherSpareUnit");
                _OtherSpareUnit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OtherSpareUnit");
            }
        }

        private System.Nullable<int> _Status;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<int> Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }

        private System.Nullable<int> _IdRequisitionDepartment;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<int> IdRequisitionDepartment
        {
            get
            {
                return _IdRequisitionDepartment;
            }
            set
            {
                ReportPropertyChanging("IdRequisitionDepartment");
                _IdRequisitionDepartment = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdRequisitionDepartment");
            }
        }

        /// <summary>
        /// Non-nullable decimal. An item that has not been assigned a value holds 0 rather than
        /// null, which is why the factory takes it as a parameter.
        /// </summary>
        private decimal _Number;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal Number
        {
            get
            {
                return _Number;
            }
            set
            {
                // For a value type, SetValidValue passes the value through unchanged. The call
                // mainly keeps every setter on the same pattern.
                ReportPropertyChanging("Number");
                _Number = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
            }
        }

        /// <summary>
        /// Nullable counterpart to Number. Null and 0 are distinct states here, so callers must not
        /// read a missing value as zero.
        /// </summary>
        private System.Nullable<decimal> _NumberConfirm;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<decimal> NumberConfirm
        {
            get
            {
                return _NumberConfirm;
            }
            set
            {
                ReportPropertyChanging("NumberConfirm");
                _NumberConfirm = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumberConfirm");
            }
        }

        private string _Note;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
            }
        }

        private System.Nullable<int> _IDOuter;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<int> IDOuter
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

        private string _CommentForShip;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string CommentForShip
        {
            get
            {
                return _CommentForShip;
            }
            set
            {
                ReportPropertyChanging("CommentForShip");
                _CommentForShip = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CommentForShip");
            }
        }

        /// <summary>
        /// Required column, set through the factory. Its related row is also reachable through the
        /// C_ChangeInfo navigation property near the end.
        /// </summary>
        private int _IdChangeInfo;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int IdChangeInfo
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

        private System.Nullable<int> _IdRequisition;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<int> IdRequisition
        {
            get
            {
                return _IdRequisition;
            }
            set
            {
                ReportPropertyChanging("IdRequisition");
                _IdRequisition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdRequisition");
            }
        }

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep this link out of XML and SOAP serialization, while
        /// DataMember still includes it for DataContractSerializer.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_SpareOrderItem_pms_RequisitionDepartment", "pms_RequisitionDepartment")]
        public pms_RequisitionDepartment pms_RequisitionDepartment
        {
            get
            {
                // Resolves the link through the relationship name, prefixed with the model
                // namespace, and the target role. Value is null when no department is related or
                // the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_RequisitionDepartment>("ShipManager.FK_pms_SpareOrderItem_pms_RequisitionDepartment", "pms_RequisitionDepartment").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_RequisitionDepartment>("ShipManager.FK_pms_SpareOrderItem_pms_RequisitionDepartment", "pms_RequisitionDepartment").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can call Load or check IsLoaded.
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<pms_RequisitionDepartment> pms_RequisitionDepartmentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_RequisitionDepartment>("ShipManager.FK_pms_SpareOrderItem_pms_RequisitionDepartment", "pms_RequisitionDepartment");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is kept. A non-null
                // reference is attached with InitializeRelatedReference, which lets a deserialized
                // reference be wired back into this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_RequisitionDepartment>("ShipManager.FK_pms_SpareOrderItem_pms_RequisitionDepartment", "pms_RequisitionDepartment", value);
                }
            }
        }

        /// <summary>
        /// Same reference pattern as the department link, using the
        /// FK_pms_SpareOrderItem_pms_Spare_Ship relationship. Setting this replaces the related
        /// spare for this item.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_SpareOrderItem_pms_Spare_Ship", "pms_Spare_Ship")]
        public pms_Spare_Ship pms_Spare_Ship
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_SpareOrderItem_pms_Spare_Ship", "pms_Spare_Ship").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_SpareOrderItem_pms_Spare_Ship", "pms_Spare_Ship").Value = value;
            }
        }

        /// <summary>
        /// Reference object for the spare link. Its getter and setter follow the department
        /// reference above.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<pms_Spare_Ship> pms_Spare_ShipReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_SpareOrderItem_pms_Spare_Ship", "pms_Spare_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_SpareOrderItem_pms_Spare_Ship", "pms_Spare_Ship", value);
                }
            }
        }

        /// <summary>
        /// One-to-many link, meaning many inventory records may point at this item. The collection
        /// is empty rather than null when none are loaded.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreInventoryRecord_pms_SpareOrderItem", "pms_StoreInventoryRecord")]
        public EntityCollection<pms_StoreInventoryRecord> pms_StoreInventoryRecords
        {
            get
            {
                // GetRelatedCollection is keyed by the relationship in which
                // pms_StoreInventoryRecord holds the foreign key. The role name identifies the
                // other end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreInventoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_SpareOrderItem", "pms_StoreInventoryRecord");
            }
            set
            {
                // Null is ignored here as well. A non-null collection is attached with
                // InitializeRelatedCollection rather than by copying its members.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreInventoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_SpareOrderItem", "pms_StoreInventoryRecord", value);
                }
            }
        }

        /// <summary>
        /// Reference to the row that IdChangeInfo points at. The relationship name has a double
        /// underscore, and it must be spelled exactly like that to resolve.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_SpareOrderItem__ChangeInfo", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_SpareOrderItem__ChangeInfo", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_SpareOrderItem__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the change-info link. Its null handling matches the other reference
        /// setters.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_SpareOrderItem__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_SpareOrderItem__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }

        /// <summary>
        /// Second collection link. It lists every pms_SpareOrderItem_InnerInfo entity that belongs
        /// to this item through FK_pms_SpareOrderItem_InnerInfo_pms_SpareOrderItem.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_SpareOrderItem_InnerInfo_pms_SpareOrderItem", "pms_SpareOrderItem_InnerInfo")]
        public EntityCollection<pms_SpareOrderItem_InnerInfo> pms_SpareOrderItem_InnerInfos
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_SpareOrderItem_InnerInfo>("ShipManager.FK_pms_SpareOrderItem_InnerInfo_pms_SpareOrderItem", "pms_SpareOrderItem_InnerInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_SpareOrderItem_InnerInfo>("ShipManager.FK_pms_SpareOrderItem_InnerInfo_pms_SpareOrderItem", "pms_SpareOrderItem_InnerInfo", value);
                }
            }
        }

        /// <summary>
        /// Reference to the requisition, kept alongside the nullable IdRequisition scalar. Setting
        /// one does not assign the other in this class.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_SpareOrderItem_pms_Requisition", "pms_Requisition")]
        public pms_Requisition pms_Requisition
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Requisition>("ShipManager.FK_pms_SpareOrderItem_pms_Requisition", "pms_Requisition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Requisition>("ShipManager.FK_pms_SpareOrderItem_pms_Requisition", "pms_Requisition").Value = value;
            }
        }

        /// <summary>
        /// Reference object for the requisition link. Callers can use it to load the requisition
        /// explicitly before reading pms_Requisition.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<pms_Requisition> pms_RequisitionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Requisition>("ShipManager.FK_pms_SpareOrderItem_pms_Requisition", "pms_Requisition");
            }
            set
            {
                // A null value leaves the existing requisition reference unchanged. This matches
                // every other navigation setter in this class.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Requisition>("ShipManager.FK_pms_SpareOrderItem_pms_Requisition", "pms_Requisition", value);
                }
            }
        }

        #endregion
    }

}

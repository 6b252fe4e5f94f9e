/*
 * Represents one Entity Framework entity that stores an optional SupplyInfo text linked to a
 * pms_JobOrderItem and a C_ChangeInfo. Each scalar setter wraps its write in
 * ReportPropertyChanging and ReportPropertyChanged so that the owning ObjectContext's change
 * tracker records the edit. The two navigation properties hold no fields of their own and go
 * through the entity's RelationshipManager, using association and role names that must match the
 * model. The static factory fills the three non-nullable columns and leaves SupplyInfo null.
 */
using BaseLib;
using System;

namespace DBServices.EDM
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer keep object identity, so an entity reached
    /// twice in a graph, or through a cycle, is written once and then referenced.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "ShipManager", Name = "pms_JobOrderItem_InnerInfo")]
    [global::System.Serializable()]
    public class pms_JobOrderItem_InnerInfo : global::System.Data.Objects.DataClasses.EntityObject, IC_LogRecordWithChangeInfo
    {
        /// <summary>
        /// Create a new pms_JobOrderItem_InnerInfo object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idJobOrderItem">Initial value of the IdJobOrderItem property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        public static pms_JobOrderItem_InnerInfo Createpms_JobOrderItem_InnerInfo(int id, int idJobOrderItem, int idChangeInfo)
        {
            // The object initializer runs the public setters, so each value passes through change
            // reporting and SetValidValue rather than going straight into the fields.
            return new pms_JobOrderItem_InnerInfo { Id = id, IdJobOrderItem = idJobOrderItem, IdChangeInfo = idChangeInfo };
        }

        private int _Id;
        /// <summary>
        /// EntityKeyProperty = true makes Id the entity key that the context uses to identify this
        /// row.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only a different value raises notifications, so assigning Id = 5 when it is
                // already 5 does nothing; Entity Framework rejects changing the key of an entity
                // that a context already tracks.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private int _IdJobOrderItem;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IdJobOrderItem
        {
            get
            {
                return _IdJobOrderItem;
            }
            set
            {
                // Unlike Id, there is no equality check, so assigning the current value still
                // reports a changing/changed pair.
                ReportPropertyChanging("IdJobOrderItem");
                _IdJobOrderItem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobOrderItem");
            }
        }

        private string _SupplyInfo;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SupplyInfo
        {
            get
            {
                return _SupplyInfo;
            }
            set
            {
                ReportPropertyChanging("SupplyInfo");
                // The second argument allows null, which matches IsNullable = true; with false,
                // SetValidValue throws on null.
                _SupplyInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SupplyInfo");
            }
        }

        private int _IdChangeInfo;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IdChangeInfo
        {
            get
            {
                return _IdChangeInfo;
            }
            set
            {
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
            }
        }

        /// <summary>
        /// The XML and SOAP ignore attributes keep the related object out of those serializers,
        /// while DataMember still includes it for data contract serialization.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobOrderItem_InnerInfo__ChangeInfo", "C_ChangeInfo")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                // Returns the related object currently held by the relationship manager, which is
                // null when none is attached or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobOrderItem_InnerInfo__ChangeInfo", "C_ChangeInfo").Value;
            }
            // Assigning Value replaces this entity's end of the association, and the context
            // records that relationship change.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobOrderItem_InnerInfo__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the reference from designers and property grids; the reference
        /// object itself exposes loading and the related key.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobOrderItem_InnerInfo__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                // A null assignment is ignored; a non-null reference, such as one rebuilt during
                // deserialization, is bound to this entity's relationship manager through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobOrderItem_InnerInfo__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobOrderItem_InnerInfo_pms_JobOrderItem", "pms_JobOrderItem")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public pms_JobOrderItem pms_JobOrderItem
        {
            get
            {
                // Uses the same association string as pms_JobOrderItemReference, so both
                // properties see the same related object.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobOrderItem>("ShipManager.FK_pms_JobOrderItem_InnerInfo_pms_JobOrderItem", "pms_JobOrderItem").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobOrderItem>("ShipManager.FK_pms_JobOrderItem_InnerInfo_pms_JobOrderItem", "pms_JobOrderItem").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<pms_JobOrderItem> pms_JobOrderItemReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobOrderItem>("ShipManager.FK_pms_JobOrderItem_InnerInfo_pms_JobOrderItem", "pms_JobOrderItem");
            }
            set
            {
                // Same rule as C_ChangeInfoReference: null is skipped and any other reference is
                // initialized as this entity's end of the job order item association.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_JobOrderItem>("ShipManager.FK_pms_JobOrderItem_InnerInfo_pms_JobOrderItem", "pms_JobOrderItem", value);
                }
            }
        }
    }
}

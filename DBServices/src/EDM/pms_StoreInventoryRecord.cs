/*
 * Maps one pms_StoreInventoryRecord entity of the ShipManager model onto an Entity Framework
 * EntityObject, with a factory, scalar properties and relationship properties. Each scalar setter
 * wraps its field write in ReportPropertyChanging and ReportPropertyChanged, so the change tracker
 * of the context holding the object sees each edit before and after it lands. The relationship
 * properties keep no fields of their own. Each one asks the RelationshipManager for the
 * EntityReference named by an association string and a target role, so the context holds the
 * related objects. The data-contract attributes let the entity and its references pass through
 * DataContractSerializer.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace DBServices.EDM
{
    /// <summary>
    /// IsReference=true makes the data-contract serializer write each object once and refer back to
    /// it afterwards, so shared or cyclic references reached through the relationship properties do
    /// not recurse without end.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_StoreInventoryRecord")]
    public class pms_StoreInventoryRecord : EntityObject, IC_LogRecordWithChangeInfo
    {
        /// <summary>
        /// Fills only the non-nullable columns, so Note, IdJobHistoryRecord, IdShip and
        /// IdSpareOrderItem start as null. For example, Createpms_StoreInventoryRecord(0, 5, 2.5m,
        /// true, 7, date) gives IdStoreItem 5, Number 2.5 and IdChangeInfo 7, and links to no
        /// related objects.
        /// </summary>
        public static pms_StoreInventoryRecord Createpms_StoreInventoryRecord(int id, int idStoreItem, decimal number, bool isConsumption, int idChangeInfo, global::System.DateTime date)
        {
            pms_StoreInventoryRecord pms_StoreInventoryRecord = new pms_StoreInventoryRecord();
            pms_StoreInventoryRecord.Id = id;
            pms_StoreInventoryRecord.IdStoreItem = idStoreItem;
            pms_StoreInventoryRecord.Number = number;
            pms_StoreInventoryRecord.IsConsumption = isConsumption;
            pms_StoreInventoryRecord.IdChangeInfo = idChangeInfo;
            pms_StoreInventoryRecord.Date = date;
            return pms_StoreInventoryRecord;
        }
        #region Primitive Properties
        
        /// <summary>
        /// Id is the only property marked EntityKeyProperty=true, so it alone forms the entity key
        /// the context uses to tell records apart.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The guard makes assigning the current key a no-op that raises no notifications.
                // Only a different key goes through the change-tracking calls.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    // For a non-nullable int there is nothing to reject, so SetValidValue hands
                    // the value back unchanged.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdStoreItem
        {
            get
            {
                return _IdStoreItem;
            }
            set
            {
                // This setter has no equality check, unlike Id. Writing the value it already holds
                // still raises both notifications.
                ReportPropertyChanging("IdStoreItem");
                _IdStoreItem = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdStoreItem");
            }
        }
        private int _IdStoreItem;
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal Number
        {
            get
            {
                return _Number;
            }
            set
            {
                // A decimal has no null state, so every value reaches the field as given,
                // including zero and negatives.
                ReportPropertyChanging("Number");
                _Number = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
            }
        }
        private decimal _Number;
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsConsumption
        {
            get
            {
                return _IsConsumption;
            }
            set
            {
                // The flag is stored as given, and the factory requires it, so a record built
                // there always has it set explicitly.
                ReportPropertyChanging("IsConsumption");
                _IsConsumption = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsConsumption");
            }
        }
        private bool _IsConsumption;
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// IsNullable=true matches the second SetValidValue argument below. Both let a null string
        /// through.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                // The true argument lets null through. With false, SetValidValue would throw
                // ConstraintException on a null string.
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
            }
        }
        private string _Note;
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// A null value here means the record points to no job history row. The
        /// pms_JobHistoryRecord property below reads the same association.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IdJobHistoryRecord
        {
            get
            {
                return _IdJobHistoryRecord;
            }
            set
            {
                ReportPropertyChanging("IdJobHistoryRecord");
                _IdJobHistoryRecord = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobHistoryRecord");
            }
        }
        private Nullable<int> _IdJobHistoryRecord;
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdChangeInfo
        {
            get
            {
                return _IdChangeInfo;
            }
            set
            {
                // IdChangeInfo is required by the factory, so a record built there always carries
                // an int for it, even zero.
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
            }
        }
        private int _IdChangeInfo;
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// A DateTime is never null. If nothing assigns it, it keeps DateTime.MinValue, so callers
        /// should go through the factory or set it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// Like the other Nullable&lt;int&gt; columns, null is passed through SetValidValue and
        /// stored as null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IdShip
        {
            get
            {
                return _IdShip;
            }
            set
            {
                ReportPropertyChanging("IdShip");
                _IdShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
            }
        }
        private Nullable<int> _IdShip;
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IdSpareOrderItem
        {
            get
            {
                return _IdSpareOrderItem;
            }
            set
            {
                ReportPropertyChanging("IdSpareOrderItem");
                _IdSpareOrderItem = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpareOrderItem");
            }
        }
        private Nullable<int> _IdSpareOrderItem;
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// The XML and SOAP serializers skip this related object, while the DataMember attribute
        /// keeps it for DataContractSerializer.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_StoreInventoryRecord_pms_JobHistoryRecord", "pms_JobHistoryRecord")]
        public pms_JobHistoryRecord pms_JobHistoryRecord
        {
            get
            {
                // Value is the related pms_JobHistoryRecord only if that object is loaded into or
                // attached to the context. Otherwise it is null, even when IdJobHistoryRecord
                // holds an id. The association and role strings must match the model exactly, or
                // the RelationshipManager throws at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobHistoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_JobHistoryRecord", "pms_JobHistoryRecord").Value;
            }
            // Setting Value links this record to the given object through the context. Assigning
            // null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobHistoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_JobHistoryRecord", "pms_JobHistoryRecord").Value = value;
            }
        }
        
        /// <summary>
        /// The reference object itself carries the related EntityKey and a Load method. This lets
        /// callers fetch the related row on demand or send the key along when serialized.
        /// Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_JobHistoryRecord> pms_JobHistoryRecordReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobHistoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_JobHistoryRecord", "pms_JobHistoryRecord");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place. Only a
                // non-null reference is passed to InitializeRelatedReference, which wires a
                // deserialized reference into this entity's RelationshipManager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_JobHistoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_JobHistoryRecord", "pms_JobHistoryRecord", value);
                }
            }
        }
        
        /// <summary>
        /// IdStoreItem is non-nullable and required by the factory. This property reads the same
        /// association as a loaded object, or null when that object is not in the context.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_StoreInventoryRecord_pms_StoreItem", "pms_StoreItem")]
        public pms_StoreItem pms_StoreItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreItem>("ShipManager.FK_pms_StoreInventoryRecord_pms_StoreItem", "pms_StoreItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreItem>("ShipManager.FK_pms_StoreInventoryRecord_pms_StoreItem", "pms_StoreItem").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_StoreItem> pms_StoreItemReference
        {
            get
            {
                // Returns the EntityReference itself, not its Value, so a caller can call Load on
                // it or read its EntityKey without the store item being loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreItem>("ShipManager.FK_pms_StoreInventoryRecord_pms_StoreItem", "pms_StoreItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_StoreItem>("ShipManager.FK_pms_StoreInventoryRecord_pms_StoreItem", "pms_StoreItem", value);
                }
            }
        }
        
        /// <summary>
        /// This property reaches C_ChangeInfo through the association string written below. The
        /// string must stay identical in the getter, the setter and the Reference property.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_StoreInventoryRecord_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreInventoryRecord_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreInventoryRecord_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreInventoryRecord_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                // Same rule as the other reference setters: null is ignored, and a non-null
                // reference is handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreInventoryRecord_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
        
        /// <summary>
        /// This property pairs with the nullable IdSpareOrderItem. Value is null when no spare
        /// order item is linked or when the linked one is not loaded.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_StoreInventoryRecord_pms_SpareOrderItem", "pms_SpareOrderItem")]
        public pms_SpareOrderItem pms_SpareOrderItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareOrderItem>("ShipManager.FK_pms_StoreInventoryRecord_pms_SpareOrderItem", "pms_SpareOrderItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareOrderItem>("ShipManager.FK_pms_StoreInventoryRecord_pms_SpareOrderItem", "pms_SpareOrderItem").Value = value;
            }
        }
        
        /// <summary>
        /// Like the other Reference properties, this one exposes the EntityReference for loading or
        /// key access, hidden from designers and kept for data-contract serialization.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_SpareOrderItem> pms_SpareOrderItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareOrderItem>("ShipManager.FK_pms_StoreInventoryRecord_pms_SpareOrderItem", "pms_SpareOrderItem");
            }
            set
            {
                // Null is ignored here too, so clearing the link must go through the
                // pms_SpareOrderItem property instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_SpareOrderItem>("ShipManager.FK_pms_StoreInventoryRecord_pms_SpareOrderItem", "pms_SpareOrderItem", value);
                }
            }
        }
        #endregion
    }
    
}

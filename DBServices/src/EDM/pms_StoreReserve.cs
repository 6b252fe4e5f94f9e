/*
 * Maps one row of the ShipManager model's pms_StoreReserve entity onto an Entity Framework
 * EntityObject. The row holds an Id key, a required IdStoreItem and Number, an optional IdShip and
 * an optional Reason text. Every scalar setter follows the same sequence: a partial Changing hook,
 * ReportPropertyChanging, the validated assignment, ReportPropertyChanged, then a partial Changed
 * hook. The change tracker of the owning ObjectContext relies on that sequence to record original
 * and new values. The related pms_StoreItem is reached through the RelationshipManager, using the
 * FK_pms_StoreReserve_pms_StoreItem association, rather than through a stored field.
 */
using System;

namespace DBServices.EDM
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_StoreReserve")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class pms_StoreReserve : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_StoreReserve object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idStoreItem">Initial value of the IdStoreItem property.</param>
        /// <param name="number">Initial value of the Number property.</param>
        public static pms_StoreReserve Createpms_StoreReserve(global::System.Int32 id, global::System.Int32 idStoreItem, global::System.Decimal number)
        {
            // The factory sets only the three non-nullable properties, so IdShip and Reason start
            // as null. It goes through the public setters, so the change hooks and notifications
            // fire even on a new instance that no context tracks yet.
            pms_StoreReserve pms_StoreReserve = new pms_StoreReserve();
            pms_StoreReserve.Id = id;
            pms_StoreReserve.IdStoreItem = idStoreItem;
            pms_StoreReserve.Number = number;
            return pms_StoreReserve;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only the key setter skips work when the value is unchanged. Assigning the
                // current Id therefore raises no notifications and calls no hooks.
                if (_Id != value)
                {
                    // The hook and ReportPropertyChanging must run before _Id is overwritten, so
                    // the tracker can still read the old value. ReportPropertyChanged must come
                    // after the assignment so listeners see the new one.
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // For an Int32, SetValidValue passes the value through unchanged, but it keeps
                    // every scalar setter in the same shape.
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdStoreItem
        {
            get
            {
                return _IdStoreItem;
            }
            set
            {
                // This setter has no equality check, unlike Id, so assigning the same IdStoreItem
                // still calls both hooks and reports a change.
                OnIdStoreItemChanging(value);
                ReportPropertyChanging("IdStoreItem");
                _IdStoreItem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdStoreItem");
                OnIdStoreItemChanged();
            }
        }
        private global::System.Int32 _IdStoreItem;
        partial void OnIdStoreItemChanging(global::System.Int32 value);
        partial void OnIdStoreItemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdShip
        {
            get
            {
                return _IdShip;
            }
            set
            {
                // IdShip maps to a nullable column. Assigning null is accepted and is reported
                // like any other value.
                OnIdShipChanging(value);
                ReportPropertyChanging("IdShip");
                _IdShip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
                OnIdShipChanged();
            }
        }
        private Nullable<global::System.Int32> _IdShip;
        partial void OnIdShipChanging(Nullable<global::System.Int32> value);
        partial void OnIdShipChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Number
        {
            get
            {
                return _Number;
            }
            set
            {
                // Number is a decimal quantity with no range check in this setter. Zero or
                // negative values pass straight to the field.
                OnNumberChanging(value);
                ReportPropertyChanging("Number");
                _Number = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
                OnNumberChanged();
            }
        }
        private global::System.Decimal _Number;
        partial void OnNumberChanging(global::System.Decimal value);
        partial void OnNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                OnReasonChanging(value);
                ReportPropertyChanging("Reason");
                // The second argument true marks the column as nullable, so a null Reason is
                // stored as null instead of being rejected.
                _Reason = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Reason");
                OnReasonChanged();
            }
        }
        private global::System.String _Reason;
        partial void OnReasonChanging(global::System.String value);
        partial void OnReasonChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreReserve_pms_StoreItem", "pms_StoreItem")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_StoreItem pms_StoreItem
        {
            get
            {
                // Reads the related item through the named association. Value is null when no item
                // is attached or the reference has not been loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_StoreItem>("ShipManager.FK_pms_StoreReserve_pms_StoreItem", "pms_StoreItem").Value;
            }
            // Assigning an entity here updates the relationship in the RelationshipManager.
            // Assigning null removes the link to the current item.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_StoreItem>("ShipManager.FK_pms_StoreReserve_pms_StoreItem", "pms_StoreItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_StoreItem> pms_StoreItemReference
        {
            get
            {
                // Returns the EntityReference object itself, which gives access to Load and
                // IsLoaded, unlike the plain pms_StoreItem property. Browsable(false) keeps it out
                // of designer property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_StoreItem>("ShipManager.FK_pms_StoreReserve_pms_StoreItem", "pms_StoreItem");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is attached through
                // InitializeRelatedReference, which is the path serializers take when restoring
                // the reference on deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_StoreItem>("ShipManager.FK_pms_StoreReserve_pms_StoreItem", "pms_StoreItem", value);
                }
            }
        }

        #endregion
    }

    #endregion
}

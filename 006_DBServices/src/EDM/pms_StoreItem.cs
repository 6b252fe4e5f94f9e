using System;

namespace DBServices.EDM
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_StoreItem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class pms_StoreItem : global::System.Data.Objects.DataClasses.EntityObject, IC_EntityWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_StoreItem object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        /// <param name="idSpareLib">Initial value of the IdSpareLib property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        /// <param name="number">Initial value of the Number property.</param>
        /// <param name="numberMinAdditionaly">Initial value of the NumberMinAdditionaly property.</param>
        public static pms_StoreItem Createpms_StoreItem(global::System.Int32 id, global::System.Int32 idChangeInfo, global::System.Int32 idSpareLib, global::System.Boolean isActive, global::System.Decimal number, global::System.Decimal numberMinAdditionaly)
        {
            pms_StoreItem pms_StoreItem = new pms_StoreItem();
            pms_StoreItem.Id = id;
            pms_StoreItem.IdChangeInfo = idChangeInfo;
            pms_StoreItem.IdSpareLib = idSpareLib;
            pms_StoreItem.IsActive = isActive;
            pms_StoreItem.Number = number;
            pms_StoreItem.NumberMinAdditionaly = numberMinAdditionaly;
            return pms_StoreItem;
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
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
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
                _IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _IDOuter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdSpareLib
        {
            get
            {
                return _IdSpareLib;
            }
            set
            {
                OnIdSpareLibChanging(value);
                ReportPropertyChanging("IdSpareLib");
                _IdSpareLib = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpareLib");
                OnIdSpareLibChanged();
            }
        }
        private global::System.Int32 _IdSpareLib;
        partial void OnIdSpareLibChanging(global::System.Int32 value);
        partial void OnIdSpareLibChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdSpare_Ship
        {
            get
            {
                return _IdSpare_Ship;
            }
            set
            {
                OnIdSpare_ShipChanging(value);
                ReportPropertyChanging("IdSpare_Ship");
                _IdSpare_Ship = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpare_Ship");
                OnIdSpare_ShipChanged();
            }
        }
        private Nullable<global::System.Int32> _IdSpare_Ship;
        partial void OnIdSpare_ShipChanging(Nullable<global::System.Int32> value);
        partial void OnIdSpare_ShipChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdStoreSection
        {
            get
            {
                return _IdStoreSection;
            }
            set
            {
                OnIdStoreSectionChanging(value);
                ReportPropertyChanging("IdStoreSection");
                _IdStoreSection = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdStoreSection");
                OnIdStoreSectionChanged();
            }
        }
        private Nullable<global::System.Int32> _IdStoreSection;
        partial void OnIdStoreSectionChanging(Nullable<global::System.Int32> value);
        partial void OnIdStoreSectionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdLocation
        {
            get
            {
                return _IdLocation;
            }
            set
            {
                OnIdLocationChanging(value);
                ReportPropertyChanging("IdLocation");
                _IdLocation = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdLocation");
                OnIdLocationChanged();
            }
        }
        private Nullable<global::System.Int32> _IdLocation;
        partial void OnIdLocationChanging(Nullable<global::System.Int32> value);
        partial void OnIdLocationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                OnIsActiveChanging(value);
                ReportPropertyChanging("IsActive");
                _IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
                OnIsActiveChanged();
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();
    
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal NumberMinAdditionaly
        {
            get
            {
                return _NumberMinAdditionaly;
            }
            set
            {
                OnNumberMinAdditionalyChanging(value);
                ReportPropertyChanging("NumberMinAdditionaly");
                _NumberMinAdditionaly = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumberMinAdditionaly");
                OnNumberMinAdditionalyChanged();
            }
        }
        private global::System.Decimal _NumberMinAdditionaly;
        partial void OnNumberMinAdditionalyChanging(global::System.Decimal value);
        partial void OnNumberMinAdditionalyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                OnNoteChanging(value);
                ReportPropertyChanging("Note");
                _Note = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_ChangeInfo1", "C_ChangeInfo")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_StoreItem_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_StoreItem_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_StoreItem_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_StoreItem_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_SpareLib", "pms_SpareLib")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_SpareLib pms_SpareLib
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_SpareLib>("ShipManager.FK_pms_StoreItem_pms_SpareLib", "pms_SpareLib").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_SpareLib>("ShipManager.FK_pms_StoreItem_pms_SpareLib", "pms_SpareLib").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_SpareLib> pms_SpareLibReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_SpareLib>("ShipManager.FK_pms_StoreItem_pms_SpareLib", "pms_SpareLib");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_SpareLib>("ShipManager.FK_pms_StoreItem_pms_SpareLib", "pms_SpareLib", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_Spare_Ship", "pms_Spare_Ship")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_Spare_Ship pms_Spare_Ship
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Spare_Ship>("ShipManager.FK_pms_StoreItem_pms_Spare_Ship", "pms_Spare_Ship").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Spare_Ship>("ShipManager.FK_pms_StoreItem_pms_Spare_Ship", "pms_Spare_Ship").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_Spare_Ship> pms_Spare_ShipReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Spare_Ship>("ShipManager.FK_pms_StoreItem_pms_Spare_Ship", "pms_Spare_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_Spare_Ship>("ShipManager.FK_pms_StoreItem_pms_Spare_Ship", "pms_Spare_Ship", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_StoreSection", "pms_StoreSection")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_StoreSection pms_StoreSection
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_StoreSection>("ShipManager.FK_pms_StoreItem_pms_StoreSection", "pms_StoreSection").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_StoreSection>("ShipManager.FK_pms_StoreItem_pms_StoreSection", "pms_StoreSection").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_StoreSection> pms_StoreSectionReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_StoreSection>("ShipManager.FK_pms_StoreItem_pms_StoreSection", "pms_StoreSection");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_StoreSection>("ShipManager.FK_pms_StoreItem_pms_StoreSection", "pms_StoreSection", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_StoreLocation", "pms_StoreLocation")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_StoreLocation pms_StoreLocation
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_StoreLocation>("ShipManager.FK_pms_StoreItem_pms_StoreLocation", "pms_StoreLocation").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_StoreLocation>("ShipManager.FK_pms_StoreItem_pms_StoreLocation", "pms_StoreLocation").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_StoreLocation> pms_StoreLocationReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_StoreLocation>("ShipManager.FK_pms_StoreItem_pms_StoreLocation", "pms_StoreLocation");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_StoreLocation>("ShipManager.FK_pms_StoreItem_pms_StoreLocation", "pms_StoreLocation", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreReserve_pms_StoreItem", "pms_StoreReserve")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.pms_StoreReserve> pms_StoreReserves
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.pms_StoreReserve>("ShipManager.FK_pms_StoreReserve_pms_StoreItem", "pms_StoreReserve");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.pms_StoreReserve>("ShipManager.FK_pms_StoreReserve_pms_StoreItem", "pms_StoreReserve", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreReserveForJobPlan")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.pms_StoreReserveForJobPlan> pms_StoreReserveForJobPlans
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.pms_StoreReserveForJobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreReserveForJobPlan");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.pms_StoreReserveForJobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreReserveForJobPlan", value);
                }
            }
        }
    
        #endregion
    }

    #endregion
}

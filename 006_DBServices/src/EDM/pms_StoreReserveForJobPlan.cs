using System;

namespace DBServices.EDM
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_StoreReserveForJobPlan")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class pms_StoreReserveForJobPlan : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_StoreReserveForJobPlan object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idJobPlan">Initial value of the IdJobPlan property.</param>
        /// <param name="idStoreItem">Initial value of the IdStoreItem property.</param>
        /// <param name="number">Initial value of the Number property.</param>
        public static pms_StoreReserveForJobPlan Createpms_StoreReserveForJobPlan(global::System.Int32 id, global::System.Int32 idJobPlan, global::System.Int32 idStoreItem, global::System.Decimal number)
        {
            pms_StoreReserveForJobPlan pms_StoreReserveForJobPlan = new pms_StoreReserveForJobPlan();
            pms_StoreReserveForJobPlan.Id = id;
            pms_StoreReserveForJobPlan.IdJobPlan = idJobPlan;
            pms_StoreReserveForJobPlan.IdStoreItem = idStoreItem;
            pms_StoreReserveForJobPlan.Number = number;
            return pms_StoreReserveForJobPlan;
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
        public global::System.Int32 IdJobPlan
        {
            get
            {
                return _IdJobPlan;
            }
            set
            {
                OnIdJobPlanChanging(value);
                ReportPropertyChanging("IdJobPlan");
                _IdJobPlan = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobPlan");
                OnIdJobPlanChanged();
            }
        }
        private global::System.Int32 _IdJobPlan;
        partial void OnIdJobPlanChanging(global::System.Int32 value);
        partial void OnIdJobPlanChanged();
    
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
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_JobPlan")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_JobPlan pms_JobPlan
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_JobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_JobPlan").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_JobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_JobPlan").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_JobPlan> pms_JobPlanReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_JobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_JobPlan");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_JobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_JobPlan", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreItem")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_StoreItem pms_StoreItem
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_StoreItem>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreItem").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_StoreItem>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreItem").Value = value;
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
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_StoreItem>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreItem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_StoreItem>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreItem", value);
                }
            }
        }
    
        #endregion
    }

    #endregion
}

using System;

namespace DBServices.EDM
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Object_Counter")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class pms_Object_Counter : global::System.Data.Objects.DataClasses.EntityObject, IC_EntityWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_Object_Counter object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        /// <param name="idObject">Initial value of the IdObject property.</param>
        /// <param name="idCounterType">Initial value of the IdCounterType property.</param>
        public static pms_Object_Counter Createpms_Object_Counter(global::System.Int32 id, global::System.Int32 idChangeInfo, global::System.Int32 idObject, global::System.Int32 idCounterType)
        {
            pms_Object_Counter pms_Object_Counter = new pms_Object_Counter();
            pms_Object_Counter.Id = id;
            pms_Object_Counter.IdChangeInfo = idChangeInfo;
            pms_Object_Counter.IdObject = idObject;
            pms_Object_Counter.IdCounterType = idCounterType;
            return pms_Object_Counter;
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
        public global::System.Int32 IdObject
        {
            get
            {
                return _IdObject;
            }
            set
            {
                OnIdObjectChanging(value);
                ReportPropertyChanging("IdObject");
                _IdObject = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdObject");
                OnIdObjectChanged();
            }
        }
        private global::System.Int32 _IdObject;
        partial void OnIdObjectChanging(global::System.Int32 value);
        partial void OnIdObjectChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdCounter
        {
            get
            {
                return _IdCounter;
            }
            set
            {
                OnIdCounterChanging(value);
                ReportPropertyChanging("IdCounter");
                _IdCounter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdCounter");
                OnIdCounterChanged();
            }
        }
        private Nullable<global::System.Int32> _IdCounter;
        partial void OnIdCounterChanging(Nullable<global::System.Int32> value);
        partial void OnIdCounterChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdCounterType
        {
            get
            {
                return _IdCounterType;
            }
            set
            {
                OnIdCounterTypeChanging(value);
                ReportPropertyChanging("IdCounterType");
                _IdCounterType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdCounterType");
                OnIdCounterTypeChanged();
            }
        }
        private global::System.Int32 _IdCounterType;
        partial void OnIdCounterTypeChanging(global::System.Int32 value);
        partial void OnIdCounterTypeChanged();
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectCounter_pms_ChangeInfo1", "C_ChangeInfo")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_ObjectCounter_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_ObjectCounter_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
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
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_ObjectCounter_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_ObjectCounter_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectCounter_pms_Object", "pms_Object")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_Object pms_Object
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Object>("ShipManager.FK_pms_ObjectCounter_pms_Object", "pms_Object").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Object>("ShipManager.FK_pms_ObjectCounter_pms_Object", "pms_Object").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_Object> pms_ObjectReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Object>("ShipManager.FK_pms_ObjectCounter_pms_Object", "pms_Object");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_Object>("ShipManager.FK_pms_ObjectCounter_pms_Object", "pms_Object", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectCounter_pms_Counter", "pms_Counter")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_Counter pms_Counter
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Counter>("ShipManager.FK_pms_ObjectCounter_pms_Counter", "pms_Counter").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Counter>("ShipManager.FK_pms_ObjectCounter_pms_Counter", "pms_Counter").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_Counter> pms_CounterReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Counter>("ShipManager.FK_pms_ObjectCounter_pms_Counter", "pms_Counter");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_Counter>("ShipManager.FK_pms_ObjectCounter_pms_Counter", "pms_Counter", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectCounter_pms_CounterType", "pms_CounterType")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_CounterType pms_CounterType
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_CounterType>("ShipManager.FK_pms_ObjectCounter_pms_CounterType", "pms_CounterType").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_CounterType>("ShipManager.FK_pms_ObjectCounter_pms_CounterType", "pms_CounterType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_CounterType> pms_CounterTypeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_CounterType>("ShipManager.FK_pms_ObjectCounter_pms_CounterType", "pms_CounterType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_CounterType>("ShipManager.FK_pms_ObjectCounter_pms_CounterType", "pms_CounterType", value);
                }
            }
        }
    
        #endregion
    }

    #endregion
}

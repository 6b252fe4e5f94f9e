namespace DBServices.EDM
{
    #region Context

    /// <summary>
    /// Метаданные для типа "pms_Requisition_InnerInfo".
    /// </summary>
    [global::System.Serializable, global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="ShipManager", Name="pms_Requisition_InnerInfo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class pms_Requisition_InnerInfo : global::System.Data.Objects.DataClasses.EntityObject, global::DBServices.EDM.IC_LogRecordWithChangeInfo
    {
        #region Factory

        /// <summary>
        /// Создайте новый объект "pms_Requisition_InnerInfo".
        /// </summary>
        /// <param name="id">Начальное значение свойства "Id".</param>
        /// <param name="idRequisition">Начальное значение свойства "IdRequisition".</param>
        /// <param name="idChangeInfo">Начальное значение свойства "IdChangeInfo".</param>
        public static pms_Requisition_InnerInfo Createpms_Requisition_InnerInfo(global::System.Int32 id, global::System.Int32 idRequisition, global::System.Int32 idChangeInfo)
        {
            pms_Requisition_InnerInfo pms_Requisition_InnerInfo = new pms_Requisition_InnerInfo();
            pms_Requisition_InnerInfo.Id = id;
            pms_Requisition_InnerInfo.IdRequisition = idRequisition;
            pms_Requisition_InnerInfo.IdChangeInfo = idChangeInfo;
            return pms_Requisition_InnerInfo;
        }

        #endregion

        #region Простые свойства
    
        /// <summary>
        /// Целочисленный скалярный тип, тип свойства "Id", значение которого является ключом извне в типе pms_Requisition_InnerInfo.
        /// Значение свойства не может иметь значение NULL.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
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
                    IdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    IdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void IdChanging(global::System.Int32 value);
        partial void IdChanged();
    
        /// <summary>
        /// Целочисленный скалярный тип, тип свойства "IdRequisition".
        /// Значение свойства не может иметь значение NULL.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdRequisition
        {
            get
            {
                return _IdRequisition;
            }
            set
            {
                IdRequisitionChanging(value);
                ReportPropertyChanging("IdRequisition");
                _IdRequisition = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdRequisition");
                IdRequisitionChanged();
            }
        }
        private global::System.Int32 _IdRequisition;
        partial void IdRequisitionChanging(global::System.Int32 value);
        partial void IdRequisitionChanged();
    
        /// <summary>
        /// Строковый скалярный тип, тип свойства "SupplyInfo".
        /// Значение свойства для данного скалярного типа может иметь значение NULL.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SupplyInfo
        {
            get
            {
                return _SupplyInfo;
            }
            set
            {
                SupplyInfoChanging(value);
                ReportPropertyChanging("SupplyInfo");
                _SupplyInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SupplyInfo");
                SupplyInfoChanged();
            }
        }
        private global::System.String _SupplyInfo;
        partial void SupplyInfoChanging(global::System.String value);
        partial void SupplyInfoChanged();
    
        /// <summary>
        /// Целочисленный скалярный тип, тип свойства "IdChangeInfo".
        /// Значение свойства не может иметь значение NULL.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdChangeInfo
        {
            get
            {
                return _IdChangeInfo;
            }
            set
            {
                IdChangeInfoChanging(value);
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                IdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void IdChangeInfoChanging(global::System.Int32 value);
        partial void IdChangeInfoChanged();

        #endregion

        #region Навигационные свойства
    
        /// <summary>
        /// Навигационное свойство для роли "C_ChangeInfo" соответствующей связи FK_pms_Requisition_InnerInfo__ChangeInfo
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore, global::System.Xml.Serialization.SoapIgnore]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ShipManager", "FK_pms_Requisition_InnerInfo__ChangeInfo", "C_ChangeInfo")]
        public global::DBServices.EDM.C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_Requisition_InnerInfo__ChangeInfo", "C_ChangeInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_Requisition_InnerInfo__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// Объект для работы с инвертированным навигационным свойством "C_ChangeInfo" связи FK_pms_Requisition_InnerInfo__ChangeInfo
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_Requisition_InnerInfo__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_Requisition_InnerInfo__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
    
        /// <summary>
        /// Навигационное свойство для роли "pms_Requisition" соответствующей связи FK_pms_Requisition_InnerInfo_pms_Requisition
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore, global::System.Xml.Serialization.SoapIgnore]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ShipManager", "FK_pms_Requisition_InnerInfo_pms_Requisition", "pms_Requisition")]
        public global::DBServices.EDM.pms_Requisition pms_Requisition
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Requisition>("ShipManager.FK_pms_Requisition_InnerInfo_pms_Requisition", "pms_Requisition").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Requisition>("ShipManager.FK_pms_Requisition_InnerInfo_pms_Requisition", "pms_Requisition").Value = value;
            }
        }
        /// <summary>
        /// Объект для работы с инвертированным навигационным свойством "pms_Requisition" связи FK_pms_Requisition_InnerInfo_pms_Requisition
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_Requisition> pms_RequisitionReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Requisition>("ShipManager.FK_pms_Requisition_InnerInfo_pms_Requisition", "pms_Requisition");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_Requisition>("ShipManager.FK_pms_Requisition_InnerInfo_pms_Requisition", "pms_Requisition", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Метаданные для типа "pms_RequisitionDepartment".
    /// </summary>
    [global::System.Serializable, global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="ShipManager", Name="pms_RequisitionDepartment")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class pms_RequisitionDepartment : global::System.Data.Objects.DataClasses.EntityObject, global::DBServices.EDM.IC_EntityWithChangeInfo, global::DBServices.EDM.IC_LogRecordWithChangeInfo
    {
        #region Factory

        /// <summary>
        /// Создайте новый объект "pms_RequisitionDepartment".
        /// </summary>
        /// <param name="id">Начальное значение свойства "Id".</param>
        /// <param name="name">Начальное значение свойства "Name".</param>
        /// <param name="idChangeInfo">Начальное значение свойства "IdChangeInfo".</param>
        /// <param name="isActive">Начальное значение свойства "IsActive".</param>
        public static pms_RequisitionDepartment Createpms_RequisitionDepartment(global::System.Int32 id, global::System.String name, global::System.Int32 idChangeInfo, global::System.Boolean isActive)
        {
            pms_RequisitionDepartment pms_RequisitionDepartment = new pms_RequisitionDepartment();
            pms_RequisitionDepartment.Id = id;
            pms_RequisitionDepartment.Name = name;
            pms_RequisitionDepartment.IdChangeInfo = idChangeInfo;
            pms_RequisitionDepartment.IsActive = isActive;
            return pms_RequisitionDepartment;
        }

        #endregion

        #region Простые свойства
    
        /// <summary>
        /// Целочисленный скалярный тип, тип свойства "Id", значение которого является ключом извне в типе pms_RequisitionDepartment.
        /// Значение свойства не может иметь значение NULL.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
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
                    IdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    IdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void IdChanging(global::System.Int32 value);
        partial void IdChanged();
    
        /// <summary>
        /// Строковый скалярный тип, тип свойства "Name".
        /// Значение свойства не может иметь значение NULL.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                NameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                NameChanged();
            }
        }
        private global::System.String _Name;
        partial void NameChanging(global::System.String value);
        partial void NameChanged();
    
        /// <summary>
        /// Целочисленный скалярный тип, тип свойства "IDOuter".
        /// Значение свойства для данного скалярного типа может иметь значение NULL.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> IDOuter
        {
            get
            {
                return _IDOuter;
            }
            set
            {
                IDOuterChanging(value);
                ReportPropertyChanging("IDOuter");
                _IDOuter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                IDOuterChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _IDOuter;
        partial void IDOuterChanging(global::System.Nullable<global::System.Int32> value);
        partial void IDOuterChanged();
    
        /// <summary>
        /// Целочисленный скалярный тип, тип свойства "IdChangeInfo".
        /// Значение свойства не может иметь значение NULL.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdChangeInfo
        {
            get
            {
                return _IdChangeInfo;
            }
            set
            {
                IdChangeInfoChanging(value);
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                IdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void IdChangeInfoChanging(global::System.Int32 value);
        partial void IdChangeInfoChanged();
    
        /// <summary>
        /// Логический скалярный тип, тип свойства "IsActive".
        /// Значение свойства не может иметь значение NULL.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                IsActiveChanging(value);
                ReportPropertyChanging("IsActive");
                _IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
                IsActiveChanged();
            }
        }
        private global::System.Boolean _IsActive;
        partial void IsActiveChanging(global::System.Boolean value);
        partial void IsActiveChanged();

        #endregion

        #region Навигационные свойства
    
        /// <summary>
        /// Навигационное свойство для роли "C_ChangeInfo" соответствующей связи FK_pms_RequisitionDepartment__ChangeInfo
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore, global::System.Xml.Serialization.SoapIgnore]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ShipManager", "FK_pms_RequisitionDepartment__ChangeInfo", "C_ChangeInfo")]
        public global::DBServices.EDM.C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_RequisitionDepartment__ChangeInfo", "C_ChangeInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_RequisitionDepartment__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// Объект для работы с инвертированным навигационным свойством "C_ChangeInfo" связи FK_pms_RequisitionDepartment__ChangeInfo
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_RequisitionDepartment__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_RequisitionDepartment__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
    
        /// <summary>
        /// Навигационное свойство для роли "pms_SpareOrderItem" соответствующей связи FK_pms_SpareOrderItem_pms_RequisitionDepartment
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore, global::System.Xml.Serialization.SoapIgnore]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ShipManager", "FK_pms_SpareOrderItem_pms_RequisitionDepartment", "pms_SpareOrderItem")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.pms_SpareOrderItem> pms_SpareOrderItems
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.pms_SpareOrderItem>("ShipManager.FK_pms_SpareOrderItem_pms_RequisitionDepartment", "pms_SpareOrderItem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.pms_SpareOrderItem>("ShipManager.FK_pms_SpareOrderItem_pms_RequisitionDepartment", "pms_SpareOrderItem", value);
                }
            }
        }
    
        /// <summary>
        /// Навигационное свойство для роли "pms_Requisition" соответствующей связи FK_pms_Requisition_pms_RequisitionDepartment
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore, global::System.Xml.Serialization.SoapIgnore]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ShipManager", "FK_pms_Requisition_pms_RequisitionDepartment", "pms_Requisition")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.pms_Requisition> pms_Requisitions
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.pms_Requisition>("ShipManager.FK_pms_Requisition_pms_RequisitionDepartment", "pms_Requisition");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.pms_Requisition>("ShipManager.FK_pms_Requisition_pms_RequisitionDepartment", "pms_Requisition", value);
                }
            }
        }

        #endregion

    }

    #endregion


}

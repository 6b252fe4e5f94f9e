namespace DBServices.EDM
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_CounterType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class pms_CounterType : global::System.Data.Objects.DataClasses.EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
        {        
                /// <summary>
                /// Create a new pms_CounterType object.
                /// </summary>
                /// <param name="id">Initial value of the Id property.</param>
                /// <param name="name">Initial value of the Name property.</param>
                /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
                public static pms_CounterType Createpms_CounterType(global::System.Int32 id, global::System.String name, global::System.Int32 idChangeInfo)
                {
                    pms_CounterType pms_CounterType = new pms_CounterType();
                    pms_CounterType.Id = id;
                    pms_CounterType.Name = name;
                    pms_CounterType.IdChangeInfo = idChangeInfo;
                    return pms_CounterType;
                }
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
                            ReportPropertyChanging("Id");
                            _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                            ReportPropertyChanged("Id");
                        }
                    }
                }
                private global::System.Int32 _Id;

                /// <summary>
                /// No Metadata Documentation available.
                /// </summary>
                [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [global::System.Runtime.Serialization.DataMemberAttribute()]
                public global::System.String Name
                {
                    get
                    {
                        return _Name;
                    }
                    set
                    {
                        ReportPropertyChanging("Name");
                        _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                        ReportPropertyChanged("Name");
                    }
                }
                private global::System.String _Name;
        
                /// <summary>
                /// No Metadata Documentation available.
                /// </summary>
                [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [global::System.Runtime.Serialization.DataMemberAttribute()]
                public global::System.String Unit
                {
                    get
                    {
                        return _Unit;
                    }
                    set
                    {
                        ReportPropertyChanging("Unit");
                        _Unit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                        ReportPropertyChanged("Unit");
                    }
                }
                private global::System.String _Unit;
        
                /// <summary>
                /// No Metadata Documentation available.
                /// </summary>
                [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [global::System.Runtime.Serialization.DataMemberAttribute()]
                public global::System.Nullable<global::System.Int32> IDOuter
                {
                    get
                    {
                        return _IDOuter;
                    }
                    set
                    {
                        ReportPropertyChanging("IDOuter");
                        _IDOuter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                        ReportPropertyChanged("IDOuter");
                    }
                }
                private global::System.Nullable<global::System.Int32> _IDOuter;
        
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
                        ReportPropertyChanging("IdChangeInfo");
                        _IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                        ReportPropertyChanged("IdChangeInfo");
                    }
                }
                private global::System.Int32 _IdChangeInfo;

                /// <summary>
                /// No Metadata Documentation available.
                /// </summary>
                [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [global::System.Runtime.Serialization.DataMemberAttribute()]
                public global::System.Nullable<global::System.Int32> SpecialUnit
                {
                    get
                    {
                        return _SpecialUnit;
                    }
                    set
                    {
                        ReportPropertyChanging("SpecialUnit");
                        _SpecialUnit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                        ReportPropertyChanged("SpecialUnit");
                    }
                }
                private global::System.Nullable<global::System.Int32> _SpecialUnit;

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Counter_pms_CounterType", "pms_Counter")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_Counter> pms_Counters
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Counter>("ShipManager.FK_pms_Counter_pms_CounterType", "pms_Counter");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Counter>("ShipManager.FK_pms_Counter_pms_CounterType", "pms_Counter", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectCounter_pms_CounterType", "pms_Object_Counter")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_Object_Counter> pms_Object_Counters
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_Counter>("ShipManager.FK_pms_ObjectCounter_pms_CounterType", "pms_Object_Counter");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_Counter>("ShipManager.FK_pms_ObjectCounter_pms_CounterType", "pms_Object_Counter", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJobPeriod_pms_CounterType", "pms_TJobPeriod")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_TJobPeriod> pms_TJobPeriod
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TJobPeriod>("ShipManager.FK_pms_TJobPeriod_pms_CounterType", "pms_TJobPeriod");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TJobPeriod>("ShipManager.FK_pms_TJobPeriod_pms_CounterType", "pms_TJobPeriod", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CounterType_pms_ChangeInfo1", "C_ChangeInfo")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_CounterType_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_CounterType_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_CounterType_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_CounterType_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryCounterRecord_pms_CounterType", "pms_JobHistoryCounterRecord")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_JobHistoryCounterRecord> pms_JobHistoryCounterRecords
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobHistoryCounterRecord>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_CounterType", "pms_JobHistoryCounterRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobHistoryCounterRecord>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_CounterType", "pms_JobHistoryCounterRecord", value);
                }
            }
        }

        #endregion

    }
    #endregion
}

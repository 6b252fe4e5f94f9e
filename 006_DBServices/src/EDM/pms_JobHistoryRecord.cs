using System;

namespace DBServices.EDM
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_JobHistoryRecord")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class pms_JobHistoryRecord : global::System.Data.Objects.DataClasses.EntityObject, IC_EntityWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_JobHistoryRecord object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        /// <param name="idJob">Initial value of the IdJob property.</param>
        /// <param name="executeDate">Initial value of the ExecuteDate property.</param>
        /// <param name="recordType">Initial value of the RecordType property.</param>
        public static pms_JobHistoryRecord Createpms_JobHistoryRecord(global::System.Int32 id, global::System.Int32 idChangeInfo, global::System.Int32 idJob, global::System.DateTime executeDate, global::System.Int32 recordType)
        {
            pms_JobHistoryRecord pms_JobHistoryRecord = new pms_JobHistoryRecord();
            pms_JobHistoryRecord.Id = id;
            pms_JobHistoryRecord.IdChangeInfo = idChangeInfo;
            pms_JobHistoryRecord.IdJob = idJob;
            pms_JobHistoryRecord.ExecuteDate = executeDate;
            pms_JobHistoryRecord.RecordType = recordType;
            return pms_JobHistoryRecord;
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
        public global::System.Int32 IdJob
        {
            get
            {
                return _IdJob;
            }
            set
            {
                OnIdJobChanging(value);
                ReportPropertyChanging("IdJob");
                _IdJob = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJob");
                OnIdJobChanged();
            }
        }
        private global::System.Int32 _IdJob;
        partial void OnIdJobChanging(global::System.Int32 value);
        partial void OnIdJobChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdJobPlan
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
        private Nullable<global::System.Int32> _IdJobPlan;
        partial void OnIdJobPlanChanging(Nullable<global::System.Int32> value);
        partial void OnIdJobPlanChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdResponsible
        {
            get
            {
                return _IdResponsible;
            }
            set
            {
                OnIdResponsibleChanging(value);
                ReportPropertyChanging("IdResponsible");
                _IdResponsible = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdResponsible");
                OnIdResponsibleChanged();
            }
        }
        private Nullable<global::System.Int32> _IdResponsible;
        partial void OnIdResponsibleChanging(Nullable<global::System.Int32> value);
        partial void OnIdResponsibleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdJobHistoryRecordPreviousPostponed
        {
            get
            {
                return _IdJobHistoryRecordPreviousPostponed;
            }
            set
            {
                OnIdJobHistoryRecordPreviousPostponedChanging(value);
                ReportPropertyChanging("IdJobHistoryRecordPreviousPostponed");
                _IdJobHistoryRecordPreviousPostponed = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobHistoryRecordPreviousPostponed");
                OnIdJobHistoryRecordPreviousPostponedChanged();
            }
        }
        private Nullable<global::System.Int32> _IdJobHistoryRecordPreviousPostponed;
        partial void OnIdJobHistoryRecordPreviousPostponedChanging(Nullable<global::System.Int32> value);
        partial void OnIdJobHistoryRecordPreviousPostponedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ExecuteDate
        {
            get
            {
                return _ExecuteDate;
            }
            set
            {
                OnExecuteDateChanging(value);
                ReportPropertyChanging("ExecuteDate");
                _ExecuteDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExecuteDate");
                OnExecuteDateChanged();
            }
        }
        private global::System.DateTime _ExecuteDate;
        partial void OnExecuteDateChanging(global::System.DateTime value);
        partial void OnExecuteDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 RecordType
        {
            get
            {
                return _RecordType;
            }
            set
            {
                OnRecordTypeChanging(value);
                ReportPropertyChanging("RecordType");
                _RecordType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecordType");
                OnRecordTypeChanged();
            }
        }
        private global::System.Int32 _RecordType;
        partial void OnRecordTypeChanging(global::System.Int32 value);
        partial void OnRecordTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ControlState
        {
            get
            {
                return _ControlState;
            }
            set
            {
                OnControlStateChanging(value);
                ReportPropertyChanging("ControlState");
                _ControlState = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ControlState");
                OnControlStateChanged();
            }
        }
        private global::System.String _ControlState;
        partial void OnControlStateChanging(global::System.String value);
        partial void OnControlStateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String JobDoneInfo
        {
            get
            {
                return _JobDoneInfo;
            }
            set
            {
                OnJobDoneInfoChanging(value);
                ReportPropertyChanging("JobDoneInfo");
                _JobDoneInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JobDoneInfo");
                OnJobDoneInfoChanged();
            }
        }
        private global::System.String _JobDoneInfo;
        partial void OnJobDoneInfoChanging(global::System.String value);
        partial void OnJobDoneInfoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsNotOnTime_Do
        {
            get
            {
                return _IsNotOnTime_Do;
            }
            set
            {
                OnIsNotOnTime_DoChanging(value);
                ReportPropertyChanging("IsNotOnTime_Do");
                _IsNotOnTime_Do = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsNotOnTime_Do");
                OnIsNotOnTime_DoChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsNotOnTime_Do;
        partial void OnIsNotOnTime_DoChanging(Nullable<global::System.Boolean> value);
        partial void OnIsNotOnTime_DoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsNotOnTime_Result
        {
            get
            {
                return _IsNotOnTime_Result;
            }
            set
            {
                OnIsNotOnTime_ResultChanging(value);
                ReportPropertyChanging("IsNotOnTime_Result");
                _IsNotOnTime_Result = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsNotOnTime_Result");
                OnIsNotOnTime_ResultChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsNotOnTime_Result;
        partial void OnIsNotOnTime_ResultChanging(Nullable<global::System.Boolean> value);
        partial void OnIsNotOnTime_ResultChanged();
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord_pms_ChangeInfo1", "C_ChangeInfo")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_JobHistoryRecord_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_JobHistoryRecord_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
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
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_JobHistoryRecord_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_JobHistoryRecord_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord_pms_Job", "pms_Job")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_Job pms_Job
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Job>("ShipManager.FK_pms_JobHistoryRecord_pms_Job", "pms_Job").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Job>("ShipManager.FK_pms_JobHistoryRecord_pms_Job", "pms_Job").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_Job> pms_JobReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Job>("ShipManager.FK_pms_JobHistoryRecord_pms_Job", "pms_Job");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_Job>("ShipManager.FK_pms_JobHistoryRecord_pms_Job", "pms_Job", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobPlan")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_JobPlan pms_JobPlan
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_JobPlan>("ShipManager.FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobPlan").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_JobPlan>("ShipManager.FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobPlan").Value = value;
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
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_JobPlan>("ShipManager.FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobPlan");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_JobPlan>("ShipManager.FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobPlan", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord__Person", "C_Person")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.C_Person C_Person
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_Person>("ShipManager.FK_pms_JobHistoryRecord__Person", "C_Person").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_Person>("ShipManager.FK_pms_JobHistoryRecord__Person", "C_Person").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.C_Person> C_PersonReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_Person>("ShipManager.FK_pms_JobHistoryRecord__Person", "C_Person");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.C_Person>("ShipManager.FK_pms_JobHistoryRecord__Person", "C_Person", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryCounterRecord_pms_JobHistoryRecord", "pms_JobHistoryCounterRecord")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.pms_JobHistoryCounterRecord> pms_JobHistoryCounterRecords
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.pms_JobHistoryCounterRecord>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_JobHistoryRecord", "pms_JobHistoryCounterRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.pms_JobHistoryCounterRecord>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_JobHistoryRecord", "pms_JobHistoryCounterRecord", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord_File_pms_JobHistoryRecord", "pms_JobHistoryRecord_File")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.pms_JobHistoryRecord_File> pms_JobHistoryRecord_Files
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.pms_JobHistoryRecord_File>("ShipManager.FK_pms_JobHistoryRecord_File_pms_JobHistoryRecord", "pms_JobHistoryRecord_File");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.pms_JobHistoryRecord_File>("ShipManager.FK_pms_JobHistoryRecord_File_pms_JobHistoryRecord", "pms_JobHistoryRecord_File", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreInventoryRecord_pms_JobHistoryRecord", "pms_StoreInventoryRecord")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.pms_StoreInventoryRecord> pms_StoreInventoryRecords
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.pms_StoreInventoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_JobHistoryRecord", "pms_StoreInventoryRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.pms_StoreInventoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_JobHistoryRecord", "pms_StoreInventoryRecord", value);
                }
            }
        }
    
        #endregion
    }

    #endregion
}

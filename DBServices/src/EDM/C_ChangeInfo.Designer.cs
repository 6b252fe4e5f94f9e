using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace DBServices.EDM
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="C_ChangeInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class C_ChangeInfo : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new C_ChangeInfo object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="state">Initial value of the State property.</param>
        /// <param name="isNotUsed">Initial value of the IsNotUsed property.</param>
        /// <param name="hasProposeItemOnModify">Initial value of the HasProposeItemOnModify property.</param>
        /// <param name="isOldCopyNonEmpty">Initial value of the IsOldCopyNonEmpty property.</param>
        /// <param name="wasAddedByLastImport">Initial value of the WasAddedByLastImport property.</param>
        public static C_ChangeInfo CreateC_ChangeInfo(global::System.Int32 id, global::System.Int32 state, global::System.Boolean isNotUsed, global::System.Boolean hasProposeItemOnModify, global::System.Boolean isOldCopyNonEmpty, global::System.Boolean wasAddedByLastImport)
        {
            C_ChangeInfo c_changeinfo = new C_ChangeInfo();
            c_changeinfo.Id = id;
            c_changeinfo.State = state;
            c_changeinfo.IsNotUsed = isNotUsed;
            c_changeinfo.HasProposeItemOnModify = hasProposeItemOnModify;
            c_changeinfo.IsOldCopyNonEmpty = isOldCopyNonEmpty;
            c_changeinfo.WasAddedByLastImport = wasAddedByLastImport;
            return c_changeinfo;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
                    _Id = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 State
        {
            get
            {
                return _State;
            }
            set
            {
                OnStateChanging(value);
                ReportPropertyChanging("State");
                _State = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("State");
                OnStateChanged();
            }
        }
        private global::System.Int32 _State;
        partial void OnStateChanging(global::System.Int32 value);
        partial void OnStateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsNotUsed
        {
            get
            {
                return _IsNotUsed;
            }
            set
            {
                OnIsNotUsedChanging(value);
                ReportPropertyChanging("IsNotUsed");
                _IsNotUsed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsNotUsed");
                OnIsNotUsedChanged();
            }
        }
        private global::System.Boolean _IsNotUsed;
        partial void OnIsNotUsedChanging(global::System.Boolean value);
        partial void OnIsNotUsedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean HasProposeItemOnModify
        {
            get
            {
                return _HasProposeItemOnModify;
            }
            set
            {
                OnHasProposeItemOnModifyChanging(value);
                ReportPropertyChanging("HasProposeItemOnModify");
                _HasProposeItemOnModify = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasProposeItemOnModify");
                OnHasProposeItemOnModifyChanged();
            }
        }
        private global::System.Boolean _HasProposeItemOnModify;
        partial void OnHasProposeItemOnModifyChanging(global::System.Boolean value);
        partial void OnHasProposeItemOnModifyChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsOldCopyNonEmpty
        {
            get
            {
                return _IsOldCopyNonEmpty;
            }
            set
            {
                OnIsOldCopyNonEmptyChanging(value);
                ReportPropertyChanging("IsOldCopyNonEmpty");
                _IsOldCopyNonEmpty = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsOldCopyNonEmpty");
                OnIsOldCopyNonEmptyChanged();
            }
        }
        private global::System.Boolean _IsOldCopyNonEmpty;
        partial void OnIsOldCopyNonEmptyChanging(global::System.Boolean value);
        partial void OnIsOldCopyNonEmptyChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean WasAddedByLastImport
        {
            get
            {
                return _WasAddedByLastImport;
            }
            set
            {
                OnWasAddedByLastImportChanging(value);
                ReportPropertyChanging("WasAddedByLastImport");
                _WasAddedByLastImport = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WasAddedByLastImport");
                OnWasAddedByLastImportChanged();
            }
        }
        private global::System.Boolean _WasAddedByLastImport;
        partial void OnWasAddedByLastImportChanging(global::System.Boolean value);
        partial void OnWasAddedByLastImportChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ModifyDate
        {
            get
            {
                return _ModifyDate;
            }
            set
            {
                OnModifyDateChanging(value);
                ReportPropertyChanging("ModifyDate");
                _ModifyDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifyDate");
                OnModifyDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ModifyDate;
        partial void OnModifyDateChanging(Nullable<global::System.DateTime> value);
        partial void OnModifyDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdUser
        {
            get
            {
                return _IdUser;
            }
            set
            {
                OnIdUserChanging(value);
                ReportPropertyChanging("IdUser");
                _IdUser = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdUser");
                OnIdUserChanged();
            }
        }
        private Nullable<global::System.Int32> _IdUser;
        partial void OnIdUserChanging(Nullable<global::System.Int32> value);
        partial void OnIdUserChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ModifyDateOuter
        {
            get
            {
                return _ModifyDateOuter;
            }
            set
            {
                OnModifyDateOuterChanging(value);
                ReportPropertyChanging("ModifyDateOuter");
                _ModifyDateOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifyDateOuter");
                OnModifyDateOuterChanged();
            }
        }
        private Nullable<global::System.DateTime> _ModifyDateOuter;
        partial void OnModifyDateOuterChanging(Nullable<global::System.DateTime> value);
        partial void OnModifyDateOuterChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UserOuter
        {
            get
            {
                return _UserOuter;
            }
            set
            {
                OnUserOuterChanging(value);
                ReportPropertyChanging("UserOuter");
                _UserOuter = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserOuter");
                OnUserOuterChanged();
            }
        }
        private global::System.String _UserOuter;
        partial void OnUserOuterChanging(global::System.String value);
        partial void OnUserOuterChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _CreateDate;
        partial void OnCreateDateChanging(Nullable<global::System.DateTime> value);
        partial void OnCreateDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdUserCreator
        {
            get
            {
                return _IdUserCreator;
            }
            set
            {
                OnIdUserCreatorChanging(value);
                ReportPropertyChanging("IdUserCreator");
                _IdUserCreator = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdUserCreator");
                OnIdUserCreatorChanged();
            }
        }
        private Nullable<global::System.Int32> _IdUserCreator;
        partial void OnIdUserCreatorChanging(Nullable<global::System.Int32> value);
        partial void OnIdUserCreatorChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UserOuterCreator
        {
            get
            {
                return _UserOuterCreator;
            }
            set
            {
                OnUserOuterCreatorChanging(value);
                ReportPropertyChanging("UserOuterCreator");
                _UserOuterCreator = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserOuterCreator");
                OnUserOuterCreatorChanged();
            }
        }
        private global::System.String _UserOuterCreator;
        partial void OnUserOuterCreatorChanging(global::System.String value);
        partial void OnUserOuterCreatorChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ImportDate
        {
            get
            {
                return _ImportDate;
            }
            set
            {
                OnImportDateChanging(value);
                ReportPropertyChanging("ImportDate");
                _ImportDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ImportDate");
                OnImportDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ImportDate;
        partial void OnImportDateChanging(Nullable<global::System.DateTime> value);
        partial void OnImportDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ExportDate
        {
            get
            {
                return _ExportDate;
            }
            set
            {
                OnExportDateChanging(value);
                ReportPropertyChanging("ExportDate");
                _ExportDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExportDate");
                OnExportDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ExportDate;
        partial void OnExportDateChanging(Nullable<global::System.DateTime> value);
        partial void OnExportDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdPackageLastImport
        {
            get
            {
                return _IdPackageLastImport;
            }
            set
            {
                OnIdPackageLastImportChanging(value);
                ReportPropertyChanging("IdPackageLastImport");
                _IdPackageLastImport = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdPackageLastImport");
                OnIdPackageLastImportChanged();
            }
        }
        private Nullable<global::System.Int32> _IdPackageLastImport;
        partial void OnIdPackageLastImportChanging(Nullable<global::System.Int32> value);
        partial void OnIdPackageLastImportChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdPackageLastExport
        {
            get
            {
                return _IdPackageLastExport;
            }
            set
            {
                OnIdPackageLastExportChanging(value);
                ReportPropertyChanging("IdPackageLastExport");
                _IdPackageLastExport = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdPackageLastExport");
                OnIdPackageLastExportChanged();
            }
        }
        private Nullable<global::System.Int32> _IdPackageLastExport;
        partial void OnIdPackageLastExportChanging(Nullable<global::System.Int32> value);
        partial void OnIdPackageLastExportChanged();
        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK__Person_pms_ChangeInfo1", "C_Person")]
        public EntityCollection<C_Person> C_Persons
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<C_Person>("ShipManager.FK__Person_pms_ChangeInfo1", "C_Person");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<C_Person>("ShipManager.FK__Person_pms_ChangeInfo1", "C_Person", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK__Rank_pms_ChangeInfo1", "C_Rank")]
        public EntityCollection<C_Rank> C_Ranks
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<C_Rank>("ShipManager.FK__Rank_pms_ChangeInfo1", "C_Rank");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<C_Rank>("ShipManager.FK__Rank_pms_ChangeInfo1", "C_Rank", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CatalogueSpare_pms_ChangeInfo", "pms_SpareLib")]
        public EntityCollection<pms_SpareLib> pms_SpareLibs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_SpareLib>("ShipManager.FK_pms_CatalogueSpare_pms_ChangeInfo", "pms_SpareLib");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_SpareLib>("ShipManager.FK_pms_CatalogueSpare_pms_ChangeInfo", "pms_SpareLib", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Counter_pms_ChangeInfo1", "pms_Counter")]
        public EntityCollection<pms_Counter> pms_Counters
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Counter>("ShipManager.FK_pms_Counter_pms_ChangeInfo1", "pms_Counter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Counter>("ShipManager.FK_pms_Counter_pms_ChangeInfo1", "pms_Counter", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CounterLogRecord_pms_ChangeInfo1", "pms_CounterLogRecord")]
        public EntityCollection<pms_CounterLogRecord> pms_CounterLogRecords
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_CounterLogRecord>("ShipManager.FK_pms_CounterLogRecord_pms_ChangeInfo1", "pms_CounterLogRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_CounterLogRecord>("ShipManager.FK_pms_CounterLogRecord_pms_ChangeInfo1", "pms_CounterLogRecord", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CounterType_pms_ChangeInfo1", "pms_CounterType")]
        public EntityCollection<pms_CounterType> pms_CounterTypes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_CounterType>("ShipManager.FK_pms_CounterType_pms_ChangeInfo1", "pms_CounterType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_CounterType>("ShipManager.FK_pms_CounterType_pms_ChangeInfo1", "pms_CounterType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_FileInfoManagedByShip_pms_ChangeInfo1", "pms_FileInfoManagedByShip")]
        public EntityCollection<pms_FileInfoManagedByShip> pms_FileInfoManagedByShips
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_FileInfoManagedByShip>("ShipManager.FK_pms_FileInfoManagedByShip_pms_ChangeInfo1", "pms_FileInfoManagedByShip");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_FileInfoManagedByShip>("ShipManager.FK_pms_FileInfoManagedByShip_pms_ChangeInfo1", "pms_FileInfoManagedByShip", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_FileInfoManagedByShip_pms_ChangeInfoFileData1", "pms_FileInfoManagedByShip")]
        public EntityCollection<pms_FileInfoManagedByShip> pms_FileDataManagedByShips
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_FileInfoManagedByShip>("ShipManager.FK_pms_FileInfoManagedByShip_pms_ChangeInfoFileData1", "pms_FileInfoManagedByShip");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_FileInfoManagedByShip>("ShipManager.FK_pms_FileInfoManagedByShip_pms_ChangeInfoFileData1", "pms_FileInfoManagedByShip", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_File_pms_ChangeInfo1", "pms_Job_File")]
        public EntityCollection<pms_Job_File> pms_Job_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Job_File>("ShipManager.FK_pms_Job_File_pms_ChangeInfo1", "pms_Job_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Job_File>("ShipManager.FK_pms_Job_File_pms_ChangeInfo1", "pms_Job_File", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_pms_ChangeInfo1", "pms_Job")]
        public EntityCollection<pms_Job> pms_Jobs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Job>("ShipManager.FK_pms_Job_pms_ChangeInfo1", "pms_Job");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Job>("ShipManager.FK_pms_Job_pms_ChangeInfo1", "pms_Job", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_Spare_pms_ChangeInfo1", "pms_Job_Spare")]
        public EntityCollection<pms_Job_Spare> pms_Job_Spares
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Job_Spare>("ShipManager.FK_pms_Job_Spare_pms_ChangeInfo1", "pms_Job_Spare");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Job_Spare>("ShipManager.FK_pms_Job_Spare_pms_ChangeInfo1", "pms_Job_Spare", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord_pms_ChangeInfo1", "pms_JobHistoryRecord")]
        public EntityCollection<pms_JobHistoryRecord> pms_JobHistoryRecords
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryRecord_pms_ChangeInfo1", "pms_JobHistoryRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryRecord_pms_ChangeInfo1", "pms_JobHistoryRecord", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPeriod_pms_ChangeInfo1", "pms_JobPeriod")]
        public EntityCollection<pms_JobPeriod> pms_JobPeriods
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobPeriod>("ShipManager.FK_pms_JobPeriod_pms_ChangeInfo1", "pms_JobPeriod");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobPeriod>("ShipManager.FK_pms_JobPeriod_pms_ChangeInfo1", "pms_JobPeriod", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPlan_pms_ChangeInfo1", "pms_JobPlan")]
        public EntityCollection<pms_JobPlan> pms_JobPlans
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobPlan>("ShipManager.FK_pms_JobPlan_pms_ChangeInfo1", "pms_JobPlan");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobPlan>("ShipManager.FK_pms_JobPlan_pms_ChangeInfo1", "pms_JobPlan", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobType_pms_ChangeInfo1", "pms_JobType")]
        public EntityCollection<pms_JobType> pms_JobTypes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobType>("ShipManager.FK_pms_JobType_pms_ChangeInfo1", "pms_JobType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobType>("ShipManager.FK_pms_JobType_pms_ChangeInfo1", "pms_JobType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_MaterialCatalogue_pms_ChangeInfo1", "pms_MaterialCatalogue")]
        public EntityCollection<pms_MaterialCatalogue> pms_MaterialCatalogues
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_MaterialCatalogue>("ShipManager.FK_pms_MaterialCatalogue_pms_ChangeInfo1", "pms_MaterialCatalogue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_MaterialCatalogue>("ShipManager.FK_pms_MaterialCatalogue_pms_ChangeInfo1", "pms_MaterialCatalogue", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_MaterialCatalogueSection_pms_ChangeInfo1", "pms_MaterialCatalogueSection")]
        public EntityCollection<pms_MaterialCatalogueSection> pms_MaterialCatalogueSections
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_MaterialCatalogueSection>("ShipManager.FK_pms_MaterialCatalogueSection_pms_ChangeInfo1", "pms_MaterialCatalogueSection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_MaterialCatalogueSection>("ShipManager.FK_pms_MaterialCatalogueSection_pms_ChangeInfo1", "pms_MaterialCatalogueSection", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_ChangeInfo1", "pms_Object_File")]
        public EntityCollection<pms_Object_File> pms_Object_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_File>("ShipManager.FK_pms_Object_File_pms_ChangeInfo1", "pms_Object_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_File>("ShipManager.FK_pms_Object_File_pms_ChangeInfo1", "pms_Object_File", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_pms_ChangeInfo1", "pms_Object")]
        public EntityCollection<pms_Object> pms_Objects
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object>("ShipManager.FK_pms_Object_pms_ChangeInfo1", "pms_Object");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object>("ShipManager.FK_pms_Object_pms_ChangeInfo1", "pms_Object", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectCounter_pms_ChangeInfo1", "pms_Object_Counter")]
        public EntityCollection<pms_Object_Counter> pms_Object_Counters
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_Counter>("ShipManager.FK_pms_ObjectCounter_pms_ChangeInfo1", "pms_Object_Counter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_Counter>("ShipManager.FK_pms_ObjectCounter_pms_ChangeInfo1", "pms_Object_Counter", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectSpare_pms_ChangeInfo1", "pms_Object_Spare")]
        public EntityCollection<pms_Object_Spare> pms_Object_Spares
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_Spare>("ShipManager.FK_pms_ObjectSpare_pms_ChangeInfo1", "pms_Object_Spare");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_Spare>("ShipManager.FK_pms_ObjectSpare_pms_ChangeInfo1", "pms_Object_Spare", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Partition_pms_ChangeInfo1", "pms_Partition")]
        public EntityCollection<pms_Partition> pms_Partitions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Partition>("ShipManager.FK_pms_Partition_pms_ChangeInfo1", "pms_Partition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Partition>("ShipManager.FK_pms_Partition_pms_ChangeInfo1", "pms_Partition", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ShipFileInfo_pms_ChangeInfo", "pms_FileInfo_Ship")]
        public EntityCollection<pms_FileInfo_Ship> pms_FileInfo_Ships
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_FileInfo_Ship>("ShipManager.FK_pms_ShipFileInfo_pms_ChangeInfo", "pms_FileInfo_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_FileInfo_Ship>("ShipManager.FK_pms_ShipFileInfo_pms_ChangeInfo", "pms_FileInfo_Ship", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_File_pms_ChangeInfo1", "pms_Spare_File")]
        public EntityCollection<pms_Spare_File> pms_Spare_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Spare_File>("ShipManager.FK_pms_Spare_File_pms_ChangeInfo1", "pms_Spare_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Spare_File>("ShipManager.FK_pms_Spare_File_pms_ChangeInfo1", "pms_Spare_File", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_pms_ChangeInfo1", "pms_Spare_Ship")]
        public EntityCollection<pms_Spare_Ship> pms_Spare_Ships
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Spare_Ship>("ShipManager.FK_pms_Spare_pms_ChangeInfo1", "pms_Spare_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Spare_Ship>("ShipManager.FK_pms_Spare_pms_ChangeInfo1", "pms_Spare_Ship", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreInventoryRecord_pms_ChangeInfo1", "pms_StoreInventoryRecord")]
        public EntityCollection<pms_StoreInventoryRecord> pms_StoreInventoryRecords
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreInventoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_ChangeInfo1", "pms_StoreInventoryRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreInventoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_ChangeInfo1", "pms_StoreInventoryRecord", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_ChangeInfo1", "pms_StoreItem")]
        public EntityCollection<pms_StoreItem> pms_StoreItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreItem>("ShipManager.FK_pms_StoreItem_pms_ChangeInfo1", "pms_StoreItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreItem>("ShipManager.FK_pms_StoreItem_pms_ChangeInfo1", "pms_StoreItem", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreLocation_pms_ChangeInfo1", "pms_StoreLocation")]
        public EntityCollection<pms_StoreLocation> pms_StoreLocations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreLocation>("ShipManager.FK_pms_StoreLocation_pms_ChangeInfo1", "pms_StoreLocation");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreLocation>("ShipManager.FK_pms_StoreLocation_pms_ChangeInfo1", "pms_StoreLocation", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreSection_pms_ChangeInfo1", "pms_StoreSection")]
        public EntityCollection<pms_StoreSection> pms_StoreSections
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreSection>("ShipManager.FK_pms_StoreSection_pms_ChangeInfo1", "pms_StoreSection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreSection>("ShipManager.FK_pms_StoreSection_pms_ChangeInfo1", "pms_StoreSection", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_File_pms_ChangeInfo1", "pms_TJob_File")]
        public EntityCollection<pms_TJob_File> pms_TJob_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TJob_File>("ShipManager.FK_pms_TJob_File_pms_ChangeInfo1", "pms_TJob_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TJob_File>("ShipManager.FK_pms_TJob_File_pms_ChangeInfo1", "pms_TJob_File", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_pms_ChangeInfo1", "pms_TJob")]
        public EntityCollection<pms_TJob> pms_TJobs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TJob>("ShipManager.FK_pms_TJob_pms_ChangeInfo1", "pms_TJob");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TJob>("ShipManager.FK_pms_TJob_pms_ChangeInfo1", "pms_TJob", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_Spare_pms_ChangeInfo1", "pms_TJob_Spare")]
        public EntityCollection<pms_TJob_Spare> pms_TJob_Spares
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TJob_Spare>("ShipManager.FK_pms_TJob_Spare_pms_ChangeInfo1", "pms_TJob_Spare");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TJob_Spare>("ShipManager.FK_pms_TJob_Spare_pms_ChangeInfo1", "pms_TJob_Spare", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJobPeriod_pms_ChangeInfo1", "pms_TJobPeriod")]
        public EntityCollection<pms_TJobPeriod> pms_TJobPeriods
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TJobPeriod>("ShipManager.FK_pms_TJobPeriod_pms_ChangeInfo1", "pms_TJobPeriod");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TJobPeriod>("ShipManager.FK_pms_TJobPeriod_pms_ChangeInfo1", "pms_TJobPeriod", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_File_pms_ChangeInfo1", "pms_TObject_File")]
        public EntityCollection<pms_TObject_File> pms_TObject_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TObject_File>("ShipManager.FK_pms_TObject_File_pms_ChangeInfo1", "pms_TObject_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TObject_File>("ShipManager.FK_pms_TObject_File_pms_ChangeInfo1", "pms_TObject_File", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_pms_ChangeInfo1", "pms_TObject")]
        public EntityCollection<pms_TObject> pms_TObjects
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TObject>("ShipManager.FK_pms_TObject_pms_ChangeInfo1", "pms_TObject");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TObject>("ShipManager.FK_pms_TObject_pms_ChangeInfo1", "pms_TObject", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_Spare_pms_ChangeInfo1", "pms_TObject_Spare")]
        public EntityCollection<pms_TObject_Spare> pms_TObject_Spares
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TObject_Spare>("ShipManager.FK_pms_TObject_Spare_pms_ChangeInfo1", "pms_TObject_Spare");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TObject_Spare>("ShipManager.FK_pms_TObject_Spare_pms_ChangeInfo1", "pms_TObject_Spare", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TSpare_File_pms_ChangeInfo1", "pms_SpareLib_File")]
        public EntityCollection<pms_SpareLib_File> pms_SpareLib_File
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_SpareLib_File>("ShipManager.FK_pms_TSpare_File_pms_ChangeInfo1", "pms_SpareLib_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_SpareLib_File>("ShipManager.FK_pms_TSpare_File_pms_ChangeInfo1", "pms_SpareLib_File", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_Mode__ChangeInfo", "ch_Mode")]
        public EntityCollection<ch_Mode> ch_Modes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_Mode>("ShipManager.FK_ch_Mode__ChangeInfo", "ch_Mode");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_Mode>("ShipManager.FK_ch_Mode__ChangeInfo", "ch_Mode", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_Convention__ChangeInfo", "ch_Convention")]
        public EntityCollection<ch_Convention> ch_Conventions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_Convention>("ShipManager.FK_ch_Convention__ChangeInfo", "ch_Convention");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_Convention>("ShipManager.FK_ch_Convention__ChangeInfo", "ch_Convention", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_ConventionUsedRecord__ChangeInfo", "ch_ConventionUsedRecord")]
        public EntityCollection<ch_ConventionUsedRecord> ch_ConventionUsedRecords
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_ConventionUsedRecord>("ShipManager.FK_ch_ConventionUsedRecord__ChangeInfo", "ch_ConventionUsedRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_ConventionUsedRecord>("ShipManager.FK_ch_ConventionUsedRecord__ChangeInfo", "ch_ConventionUsedRecord", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_ModeUsedInDay__ChangeInfo", "ch_ModeUsedInDay")]
        public EntityCollection<ch_ModeUsedInDay> ch_ModeUsedInDays
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_ModeUsedInDay>("ShipManager.FK_ch_ModeUsedInDay__ChangeInfo", "ch_ModeUsedInDay");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_ModeUsedInDay>("ShipManager.FK_ch_ModeUsedInDay__ChangeInfo", "ch_ModeUsedInDay", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_HoursJournalRecord__ChangeInfo", "ch_HoursJournalRecord")]
        public EntityCollection<ch_HoursJournalRecord> ch_HoursJournalRecord
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_HoursJournalRecord>("ShipManager.FK_ch_HoursJournalRecord__ChangeInfo", "ch_HoursJournalRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_HoursJournalRecord>("ShipManager.FK_ch_HoursJournalRecord__ChangeInfo", "ch_HoursJournalRecord", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_PersonGraph__ChangeInfo", "ch_PersonGraph")]
        public EntityCollection<ch_PersonGraph> ch_PersonGraph
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_PersonGraph>("ShipManager.FK_ch_PersonGraph__ChangeInfo", "ch_PersonGraph");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_PersonGraph>("ShipManager.FK_ch_PersonGraph__ChangeInfo", "ch_PersonGraph", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_PersonTerm__ChangeInfo", "ch_PersonTerm")]
        public EntityCollection<ch_PersonTerm> ch_PersonTerm
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_PersonTerm>("ShipManager.FK_ch_PersonTerm__ChangeInfo", "ch_PersonTerm");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_PersonTerm>("ShipManager.FK_ch_PersonTerm__ChangeInfo", "ch_PersonTerm", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_FileLibInfo__ChangeInfo", "pms_FileLibInfo")]
        public EntityCollection<pms_FileLibInfo> pms_FileLibInfos
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_FileLibInfo>("ShipManager.FK_pms_FileLibInfo__ChangeInfo", "pms_FileLibInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_FileLibInfo>("ShipManager.FK_pms_FileLibInfo__ChangeInfo", "pms_FileLibInfo", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_FileLibInfo__ChangeInfoFileData", "pms_FileLibInfo")]
        public EntityCollection<pms_FileLibInfo> pms_FileLibInfoDatas
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_FileLibInfo>("ShipManager.FK_pms_FileLibInfo__ChangeInfoFileData", "pms_FileLibInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_FileLibInfo>("ShipManager.FK_pms_FileLibInfo__ChangeInfoFileData", "pms_FileLibInfo", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_Document__ChangeInfo", "dms_Document")]
        public EntityCollection<dms_Document> dms_Document
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dms_Document>("ShipManager.FK_dms_Document__ChangeInfo", "dms_Document");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dms_Document>("ShipManager.FK_dms_Document__ChangeInfo", "dms_Document", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_DocumentTitle__ChangeInfo", "dms_DocumentTitle")]
        public EntityCollection<dms_DocumentTitle> dms_DocumentTitle
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dms_DocumentTitle>("ShipManager.FK_dms_DocumentTitle__ChangeInfo", "dms_DocumentTitle");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dms_DocumentTitle>("ShipManager.FK_dms_DocumentTitle__ChangeInfo", "dms_DocumentTitle", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_FileInfo__ChangeInfo", "dms_FileInfo")]
        public EntityCollection<dms_FileInfo> dms_FileInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dms_FileInfo>("ShipManager.FK_dms_FileInfo__ChangeInfo", "dms_FileInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dms_FileInfo>("ShipManager.FK_dms_FileInfo__ChangeInfo", "dms_FileInfo", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_FileInfo__ChangeInfoFileData", "dms_FileInfo")]
        public EntityCollection<dms_FileInfo> dms_FileInfo1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dms_FileInfo>("ShipManager.FK_dms_FileInfo__ChangeInfoFileData", "dms_FileInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dms_FileInfo>("ShipManager.FK_dms_FileInfo__ChangeInfoFileData", "dms_FileInfo", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_Partition__ChangeInfo", "dms_Partition")]
        public EntityCollection<dms_Partition> dms_Partition
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dms_Partition>("ShipManager.FK_dms_Partition__ChangeInfo", "dms_Partition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dms_Partition>("ShipManager.FK_dms_Partition__ChangeInfo", "dms_Partition", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_RequisitionDepartment__ChangeInfo", "pms_RequisitionDepartment")]
        public EntityCollection<pms_RequisitionDepartment> pms_RequisitionDepartments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_RequisitionDepartment>("ShipManager.FK_pms_RequisitionDepartment__ChangeInfo", "pms_RequisitionDepartment");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_RequisitionDepartment>("ShipManager.FK_pms_RequisitionDepartment__ChangeInfo", "pms_RequisitionDepartment", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_RequisitionType__ChangeInfo", "pms_RequisitionType")]
        public EntityCollection<pms_RequisitionType> pms_RequisitionTypes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_RequisitionType>("ShipManager.FK_pms_RequisitionType__ChangeInfo", "pms_RequisitionType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_RequisitionType>("ShipManager.FK_pms_RequisitionType__ChangeInfo", "pms_RequisitionType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_SpareOrderItem__ChangeInfo", "pms_SpareOrderItem")]
        public EntityCollection<pms_SpareOrderItem> pms_SpareOrderItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_SpareOrderItem>("ShipManager.FK_pms_SpareOrderItem__ChangeInfo", "pms_SpareOrderItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_SpareOrderItem>("ShipManager.FK_pms_SpareOrderItem__ChangeInfo", "pms_SpareOrderItem", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_SpareOrderItem_InnerInfo__ChangeInfo", "pms_SpareOrderItem_InnerInfo")]
        public EntityCollection<pms_SpareOrderItem_InnerInfo> pms_SpareOrderItem_InnerInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_SpareOrderItem_InnerInfo>("ShipManager.FK_pms_SpareOrderItem_InnerInfo__ChangeInfo", "pms_SpareOrderItem_InnerInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_SpareOrderItem_InnerInfo>("ShipManager.FK_pms_SpareOrderItem_InnerInfo__ChangeInfo", "pms_SpareOrderItem_InnerInfo", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_FileInfo_Ship__ChangeInfoFileData", "pms_FileInfo_Ship")]
        public EntityCollection<pms_FileInfo_Ship> pms_FileInfo_ShipDatas
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_FileInfo_Ship>("ShipManager.FK_pms_FileInfo_Ship__ChangeInfoFileData", "pms_FileInfo_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_FileInfo_Ship>("ShipManager.FK_pms_FileInfo_Ship__ChangeInfoFileData", "pms_FileInfo_Ship", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobStatisticSetting__ChangeInfo", "pms_JobStatisticSetting")]
        public EntityCollection<pms_JobStatisticSetting> pms_JobStatisticSettings
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobStatisticSetting>("ShipManager.FK_pms_JobStatisticSetting__ChangeInfo", "pms_JobStatisticSetting");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobStatisticSetting>("ShipManager.FK_pms_JobStatisticSetting__ChangeInfo", "pms_JobStatisticSetting", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Requisition__ChangeInfo", "pms_Requisition")]
        public EntityCollection<pms_Requisition> pms_Requisitions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Requisition>("ShipManager.FK_pms_Requisition__ChangeInfo", "pms_Requisition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Requisition>("ShipManager.FK_pms_Requisition__ChangeInfo", "pms_Requisition", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Requisition_InnerInfo__ChangeInfo", "pms_Requisition_InnerInfo")]
        public EntityCollection<pms_Requisition_InnerInfo> pms_Requisition_InnerInfos
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Requisition_InnerInfo>("ShipManager.FK_pms_Requisition_InnerInfo__ChangeInfo", "pms_Requisition_InnerInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Requisition_InnerInfo>("ShipManager.FK_pms_Requisition_InnerInfo__ChangeInfo", "pms_Requisition_InnerInfo", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobOrderItem__ChangeInfo", "pms_JobOrderItem")]
        public EntityCollection<pms_JobOrderItem> pms_JobOrderItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobOrderItem>("ShipManager.FK_pms_JobOrderItem__ChangeInfo", "pms_JobOrderItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobOrderItem>("ShipManager.FK_pms_JobOrderItem__ChangeInfo", "pms_JobOrderItem", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobOrderItem_InnerInfo__ChangeInfo", "pms_JobOrderItem_InnerInfo")]
        public EntityCollection<pms_JobOrderItem_InnerInfo> pms_JobOrderItem_InnerInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobOrderItem_InnerInfo>("ShipManager.FK_pms_JobOrderItem_InnerInfo__ChangeInfo", "pms_JobOrderItem_InnerInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobOrderItem_InnerInfo>("ShipManager.FK_pms_JobOrderItem_InnerInfo__ChangeInfo", "pms_JobOrderItem_InnerInfo", value);
                }
            }
        }
        #endregion
    }
    
    #endregion
    
}

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="C_Rank")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class C_Rank : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsResponsible
        {
            get
            {
                return _IsResponsible;
            }
            set
            {
                OnIsResponsibleChanging(value);
                ReportPropertyChanging("IsResponsible");
                _IsResponsible = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsResponsible");
                OnIsResponsibleChanged();
            }
        }
        private global::System.Boolean _IsResponsible;
        partial void OnIsResponsibleChanging(global::System.Boolean value);
        partial void OnIsResponsibleChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK__Rank_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK__Rank_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK__Rank_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK__Rank_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK__Rank_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job__Rank", "pms_Job")]
        public EntityCollection<pms_Job> pms_Jobs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Job>("ShipManager.FK_pms_Job__Rank", "pms_Job");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Job>("ShipManager.FK_pms_Job__Rank", "pms_Job", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob__Rank", "pms_TJob")]
        public EntityCollection<pms_TJob> pms_TJobs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TJob>("ShipManager.FK_pms_TJob__Rank", "pms_TJob");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TJob>("ShipManager.FK_pms_TJob__Rank", "pms_TJob", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_RankShedule__Rank", "ch_RankShedule")]
        public EntityCollection<ch_RankShedule> ch_RankShedules
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_RankShedule>("ShipManager.FK_ch_RankShedule__Rank", "ch_RankShedule");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_RankShedule>("ShipManager.FK_ch_RankShedule__Rank", "ch_RankShedule", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="dms_DocumentTitle")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class dms_DocumentTitle : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdPartition
        {
            get
            {
                return _IdPartition;
            }
            set
            {
                OnIdPartitionChanging(value);
                ReportPropertyChanging("IdPartition");
                _IdPartition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdPartition");
                OnIdPartitionChanged();
            }
        }
        private global::System.Int32 _IdPartition;
        partial void OnIdPartitionChanging(global::System.Int32 value);
        partial void OnIdPartitionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Number
        {
            get
            {
                return _Number;
            }
            set
            {
                OnNumberChanging(value);
                ReportPropertyChanging("Number");
                _Number = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Number");
                OnNumberChanged();
            }
        }
        private global::System.String _Number;
        partial void OnNumberChanging(global::System.String value);
        partial void OnNumberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FormNumber
        {
            get
            {
                return _FormNumber;
            }
            set
            {
                OnFormNumberChanging(value);
                ReportPropertyChanging("FormNumber");
                _FormNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FormNumber");
                OnFormNumberChanged();
            }
        }
        private global::System.String _FormNumber;
        partial void OnFormNumberChanging(global::System.String value);
        partial void OnFormNumberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name_rus
        {
            get
            {
                return _Name_rus;
            }
            set
            {
                OnName_rusChanging(value);
                ReportPropertyChanging("Name_rus");
                _Name_rus = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name_rus");
                OnName_rusChanged();
            }
        }
        private global::System.String _Name_rus;
        partial void OnName_rusChanging(global::System.String value);
        partial void OnName_rusChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name_en
        {
            get
            {
                return _Name_en;
            }
            set
            {
                OnName_enChanging(value);
                ReportPropertyChanging("Name_en");
                _Name_en = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name_en");
                OnName_enChanged();
            }
        }
        private global::System.String _Name_en;
        partial void OnName_enChanging(global::System.String value);
        partial void OnName_enChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_DocumentTitle_dms_Partition", "dms_Partition")]
        public dms_Partition dms_Partition
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dms_Partition>("ShipManager.FK_dms_DocumentTitle_dms_Partition", "dms_Partition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dms_Partition>("ShipManager.FK_dms_DocumentTitle_dms_Partition", "dms_Partition").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dms_Partition> dms_PartitionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dms_Partition>("ShipManager.FK_dms_DocumentTitle_dms_Partition", "dms_Partition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dms_Partition>("ShipManager.FK_dms_DocumentTitle_dms_Partition", "dms_Partition", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_DocumentTitle__ChangeInfo", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_DocumentTitle__ChangeInfo", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_DocumentTitle__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_DocumentTitle__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_DocumentTitle__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_Document_dms_DocumentTitle", "dms_Document")]
        public EntityCollection<dms_Document> dms_Documents
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dms_Document>("ShipManager.FK_dms_Document_dms_DocumentTitle", "dms_Document");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dms_Document>("ShipManager.FK_dms_Document_dms_DocumentTitle", "dms_Document", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_FileInfo_Ship")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_FileInfo_Ship : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo, IC_FileInfoWithChangeInfoFileData
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdFileInfo
        {
            get
            {
                return _IdFileInfo;
            }
            set
            {
                OnIdFileInfoChanging(value);
                ReportPropertyChanging("IdFileInfo");
                _IdFileInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdFileInfo");
                OnIdFileInfoChanged();
            }
        }
        private global::System.Int32 _IdFileInfo;
        partial void OnIdFileInfoChanging(global::System.Int32 value);
        partial void OnIdFileInfoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
                OnIdShipChanged();
            }
        }
        private Nullable<global::System.Int32> _IdShip;
        partial void OnIdShipChanging(Nullable<global::System.Int32> value);
        partial void OnIdShipChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdChangeInfoFileData
        {
            get
            {
                return _IdChangeInfoFileData;
            }
            set
            {
                OnIdChangeInfoFileDataChanging(value);
                ReportPropertyChanging("IdChangeInfoFileData");
                _IdChangeInfoFileData = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfoFileData");
                OnIdChangeInfoFileDataChanged();
            }
        }
        private global::System.Int32 _IdChangeInfoFileData;
        partial void OnIdChangeInfoFileDataChanging(global::System.Int32 value);
        partial void OnIdChangeInfoFileDataChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ShipFileInfo__FileInfo", "pms_FileLibInfo")]
        public pms_FileLibInfo pms_FileLibInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_ShipFileInfo__FileInfo", "pms_FileLibInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_ShipFileInfo__FileInfo", "pms_FileLibInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_FileLibInfo> pms_FileLibInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_ShipFileInfo__FileInfo", "pms_FileLibInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_ShipFileInfo__FileInfo", "pms_FileLibInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ShipFileInfo_pms_ChangeInfo", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_ShipFileInfo_pms_ChangeInfo", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_ShipFileInfo_pms_ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_ShipFileInfo_pms_ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_ShipFileInfo_pms_ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_FileInfo_Ship__ChangeInfoFileData", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfoFileData
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_FileInfo_Ship__ChangeInfoFileData", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_FileInfo_Ship__ChangeInfoFileData", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoFileDataReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_FileInfo_Ship__ChangeInfoFileData", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_FileInfo_Ship__ChangeInfoFileData", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_File_pms_FileInfo_Ship", "pms_Job_File")]
        public EntityCollection<pms_Job_File> pms_Job_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Job_File>("ShipManager.FK_pms_Job_File_pms_FileInfo_Ship", "pms_Job_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Job_File>("ShipManager.FK_pms_Job_File_pms_FileInfo_Ship", "pms_Job_File", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_FileInfo_Ship", "pms_Object_File")]
        public EntityCollection<pms_Object_File> pms_Object_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_File>("ShipManager.FK_pms_Object_File_pms_FileInfo_Ship", "pms_Object_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_File>("ShipManager.FK_pms_Object_File_pms_FileInfo_Ship", "pms_Object_File", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_File_pms_FileInfo_Ship", "pms_Spare_File")]
        public EntityCollection<pms_Spare_File> pms_Spare_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Spare_File>("ShipManager.FK_pms_Spare_File_pms_FileInfo_Ship", "pms_Spare_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Spare_File>("ShipManager.FK_pms_Spare_File_pms_FileInfo_Ship", "pms_Spare_File", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_JobHistoryRecord")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_JobHistoryRecord : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdJob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJob");
                OnIdJobChanged();
            }
        }
        private global::System.Int32 _IdJob;
        partial void OnIdJobChanging(global::System.Int32 value);
        partial void OnIdJobChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdJobPlan = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobPlan");
                OnIdJobPlanChanged();
            }
        }
        private Nullable<global::System.Int32> _IdJobPlan;
        partial void OnIdJobPlanChanging(Nullable<global::System.Int32> value);
        partial void OnIdJobPlanChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdResponsible = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdResponsible");
                OnIdResponsibleChanged();
            }
        }
        private Nullable<global::System.Int32> _IdResponsible;
        partial void OnIdResponsibleChanging(Nullable<global::System.Int32> value);
        partial void OnIdResponsibleChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdJobHistoryRecordPreviousPostponed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobHistoryRecordPreviousPostponed");
                OnIdJobHistoryRecordPreviousPostponedChanged();
            }
        }
        private Nullable<global::System.Int32> _IdJobHistoryRecordPreviousPostponed;
        partial void OnIdJobHistoryRecordPreviousPostponedChanging(Nullable<global::System.Int32> value);
        partial void OnIdJobHistoryRecordPreviousPostponedChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _ExecuteDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExecuteDate");
                OnExecuteDateChanged();
            }
        }
        private global::System.DateTime _ExecuteDate;
        partial void OnExecuteDateChanging(global::System.DateTime value);
        partial void OnExecuteDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _RecordType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecordType");
                OnRecordTypeChanged();
            }
        }
        private global::System.Int32 _RecordType;
        partial void OnRecordTypeChanging(global::System.Int32 value);
        partial void OnRecordTypeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _ControlState = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ControlState");
                OnControlStateChanged();
            }
        }
        private global::System.String _ControlState;
        partial void OnControlStateChanging(global::System.String value);
        partial void OnControlStateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _JobDoneInfo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JobDoneInfo");
                OnJobDoneInfoChanged();
            }
        }
        private global::System.String _JobDoneInfo;
        partial void OnJobDoneInfoChanging(global::System.String value);
        partial void OnJobDoneInfoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IsNotOnTime_Do = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsNotOnTime_Do");
                OnIsNotOnTime_DoChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsNotOnTime_Do;
        partial void OnIsNotOnTime_DoChanging(Nullable<global::System.Boolean> value);
        partial void OnIsNotOnTime_DoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IsNotOnTime_Result = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsNotOnTime_Result");
                OnIsNotOnTime_ResultChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsNotOnTime_Result;
        partial void OnIsNotOnTime_ResultChanging(Nullable<global::System.Boolean> value);
        partial void OnIsNotOnTime_ResultChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord_pms_Job", "pms_Job")]
        public pms_Job pms_Job
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_JobHistoryRecord_pms_Job", "pms_Job").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_JobHistoryRecord_pms_Job", "pms_Job").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Job> pms_JobReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_JobHistoryRecord_pms_Job", "pms_Job");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Job>("ShipManager.FK_pms_JobHistoryRecord_pms_Job", "pms_Job", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobPlan")]
        public pms_JobPlan pms_JobPlan
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobPlan>("ShipManager.FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobPlan").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobPlan>("ShipManager.FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobPlan").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_JobPlan> pms_JobPlanReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobPlan>("ShipManager.FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobPlan");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_JobPlan>("ShipManager.FK_pms_JobHistoryRecord_pms_JobPlan", "pms_JobPlan", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord__Person", "C_Person")]
        public C_Person C_Person
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Person>("ShipManager.FK_pms_JobHistoryRecord__Person", "C_Person").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Person>("ShipManager.FK_pms_JobHistoryRecord__Person", "C_Person").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_Person> C_PersonReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Person>("ShipManager.FK_pms_JobHistoryRecord__Person", "C_Person");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Person>("ShipManager.FK_pms_JobHistoryRecord__Person", "C_Person", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobHistoryRecord_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobHistoryRecord_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobHistoryRecord_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobHistoryRecord_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryCounterRecord_pms_JobHistoryRecord", "pms_JobHistoryCounterRecord")]
        public EntityCollection<pms_JobHistoryCounterRecord> pms_JobHistoryCounterRecords
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobHistoryCounterRecord>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_JobHistoryRecord", "pms_JobHistoryCounterRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobHistoryCounterRecord>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_JobHistoryRecord", "pms_JobHistoryCounterRecord", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord_File_pms_JobHistoryRecord", "pms_JobHistoryRecord_File")]
        public EntityCollection<pms_JobHistoryRecord_File> pms_JobHistoryRecord_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobHistoryRecord_File>("ShipManager.FK_pms_JobHistoryRecord_File_pms_JobHistoryRecord", "pms_JobHistoryRecord_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobHistoryRecord_File>("ShipManager.FK_pms_JobHistoryRecord_File_pms_JobHistoryRecord", "pms_JobHistoryRecord_File", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreInventoryRecord_pms_JobHistoryRecord", "pms_StoreInventoryRecord")]
        public EntityCollection<pms_StoreInventoryRecord> pms_StoreInventoryRecords
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreInventoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_JobHistoryRecord", "pms_StoreInventoryRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreInventoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_JobHistoryRecord", "pms_StoreInventoryRecord", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_JobOrderItem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_JobOrderItem : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdJob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJob");
                OnIdJobChanged();
            }
        }
        private global::System.Int32 _IdJob;
        partial void OnIdJobChanging(global::System.Int32 value);
        partial void OnIdJobChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdRequisition
        {
            get
            {
                return _IdRequisition;
            }
            set
            {
                OnIdRequisitionChanging(value);
                ReportPropertyChanging("IdRequisition");
                _IdRequisition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdRequisition");
                OnIdRequisitionChanged();
            }
        }
        private Nullable<global::System.Int32> _IdRequisition;
        partial void OnIdRequisitionChanging(Nullable<global::System.Int32> value);
        partial void OnIdRequisitionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Number = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
                OnNumberChanged();
            }
        }
        private global::System.Decimal _Number;
        partial void OnNumberChanging(global::System.Decimal value);
        partial void OnNumberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> NumberConfirm
        {
            get
            {
                return _NumberConfirm;
            }
            set
            {
                OnNumberConfirmChanging(value);
                ReportPropertyChanging("NumberConfirm");
                _NumberConfirm = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumberConfirm");
                OnNumberConfirmChanged();
            }
        }
        private Nullable<global::System.Decimal> _NumberConfirm;
        partial void OnNumberConfirmChanging(Nullable<global::System.Decimal> value);
        partial void OnNumberConfirmChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> NumberClosed
        {
            get
            {
                return _NumberClosed;
            }
            set
            {
                OnNumberClosedChanging(value);
                ReportPropertyChanging("NumberClosed");
                _NumberClosed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumberClosed");
                OnNumberClosedChanged();
            }
        }
        private Nullable<global::System.Decimal> _NumberClosed;
        partial void OnNumberClosedChanging(Nullable<global::System.Decimal> value);
        partial void OnNumberClosedChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private Nullable<global::System.Int32> _Status;
        partial void OnStatusChanging(Nullable<global::System.Int32> value);
        partial void OnStatusChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CommentForShip
        {
            get
            {
                return _CommentForShip;
            }
            set
            {
                OnCommentForShipChanging(value);
                ReportPropertyChanging("CommentForShip");
                _CommentForShip = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CommentForShip");
                OnCommentForShipChanged();
            }
        }
        private global::System.String _CommentForShip;
        partial void OnCommentForShipChanging(global::System.String value);
        partial void OnCommentForShipChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobOrderItem_pms_Job", "pms_Job")]
        public pms_Job pms_Job
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_JobOrderItem_pms_Job", "pms_Job").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_JobOrderItem_pms_Job", "pms_Job").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Job> pms_JobReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_JobOrderItem_pms_Job", "pms_Job");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Job>("ShipManager.FK_pms_JobOrderItem_pms_Job", "pms_Job", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobOrderItem_pms_Requisition", "pms_Requisition")]
        public pms_Requisition pms_Requisition
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Requisition>("ShipManager.FK_pms_JobOrderItem_pms_Requisition", "pms_Requisition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Requisition>("ShipManager.FK_pms_JobOrderItem_pms_Requisition", "pms_Requisition").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Requisition> pms_RequisitionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Requisition>("ShipManager.FK_pms_JobOrderItem_pms_Requisition", "pms_Requisition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Requisition>("ShipManager.FK_pms_JobOrderItem_pms_Requisition", "pms_Requisition", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobOrderItem__ChangeInfo", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobOrderItem__ChangeInfo", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobOrderItem__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobOrderItem__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_JobOrderItem__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobOrderItem_InnerInfo_pms_JobOrderItem", "pms_JobOrderItem_InnerInfo")]
        public EntityCollection<pms_JobOrderItem_InnerInfo> pms_JobOrderItem_InnerInfos
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobOrderItem_InnerInfo>("ShipManager.FK_pms_JobOrderItem_InnerInfo_pms_JobOrderItem", "pms_JobOrderItem_InnerInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobOrderItem_InnerInfo>("ShipManager.FK_pms_JobOrderItem_InnerInfo_pms_JobOrderItem", "pms_JobOrderItem_InnerInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPlan_pms_JobOrderItem", "pms_JobPlan")]
        public EntityCollection<pms_JobPlan> pms_JobPlans
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobPlan>("ShipManager.FK_pms_JobPlan_pms_JobOrderItem", "pms_JobPlan");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobPlan>("ShipManager.FK_pms_JobPlan_pms_JobOrderItem", "pms_JobPlan", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Job_File")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_Job_File : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdJob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJob");
                OnIdJobChanged();
            }
        }
        private global::System.Int32 _IdJob;
        partial void OnIdJobChanging(global::System.Int32 value);
        partial void OnIdJobChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdShipFileInfo
        {
            get
            {
                return _IdShipFileInfo;
            }
            set
            {
                OnIdShipFileInfoChanging(value);
                ReportPropertyChanging("IdShipFileInfo");
                _IdShipFileInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShipFileInfo");
                OnIdShipFileInfoChanged();
            }
        }
        private global::System.Int32 _IdShipFileInfo;
        partial void OnIdShipFileInfoChanging(global::System.Int32 value);
        partial void OnIdShipFileInfoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdTJob_File
        {
            get
            {
                return _IdTJob_File;
            }
            set
            {
                OnIdTJob_FileChanging(value);
                ReportPropertyChanging("IdTJob_File");
                _IdTJob_File = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTJob_File");
                OnIdTJob_FileChanged();
            }
        }
        private Nullable<global::System.Int32> _IdTJob_File;
        partial void OnIdTJob_FileChanging(Nullable<global::System.Int32> value);
        partial void OnIdTJob_FileChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_File_pms_Job", "pms_Job")]
        public pms_Job pms_Job
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_Job_File_pms_Job", "pms_Job").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_Job_File_pms_Job", "pms_Job").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Job> pms_JobReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_Job_File_pms_Job", "pms_Job");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Job>("ShipManager.FK_pms_Job_File_pms_Job", "pms_Job", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_File_pms_FileInfo_Ship", "pms_FileInfo_Ship")]
        public pms_FileInfo_Ship pms_FileInfo_Ship
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileInfo_Ship>("ShipManager.FK_pms_Job_File_pms_FileInfo_Ship", "pms_FileInfo_Ship").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileInfo_Ship>("ShipManager.FK_pms_Job_File_pms_FileInfo_Ship", "pms_FileInfo_Ship").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_FileInfo_Ship> pms_FileInfo_ShipReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileInfo_Ship>("ShipManager.FK_pms_Job_File_pms_FileInfo_Ship", "pms_FileInfo_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_FileInfo_Ship>("ShipManager.FK_pms_Job_File_pms_FileInfo_Ship", "pms_FileInfo_Ship", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_File_pms_TJob_File", "pms_TJob_File")]
        public pms_TJob_File pms_TJob_File
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TJob_File>("ShipManager.FK_pms_Job_File_pms_TJob_File", "pms_TJob_File").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TJob_File>("ShipManager.FK_pms_Job_File_pms_TJob_File", "pms_TJob_File").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_TJob_File> pms_TJob_FileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TJob_File>("ShipManager.FK_pms_Job_File_pms_TJob_File", "pms_TJob_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_TJob_File>("ShipManager.FK_pms_Job_File_pms_TJob_File", "pms_TJob_File", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_File_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Job_File_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Job_File_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Job_File_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Job_File_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Job_OldCopy")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_Job_OldCopy : EntityObject
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdJob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJob");
                OnIdJobChanged();
            }
        }
        private global::System.Int32 _IdJob;
        partial void OnIdJobChanging(global::System.Int32 value);
        partial void OnIdJobChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdJobType
        {
            get
            {
                return _IdJobType;
            }
            set
            {
                OnIdJobTypeChanging(value);
                ReportPropertyChanging("IdJobType");
                _IdJobType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobType");
                OnIdJobTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _IdJobType;
        partial void OnIdJobTypeChanging(Nullable<global::System.Int32> value);
        partial void OnIdJobTypeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdResponsible = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdResponsible");
                OnIdResponsibleChanged();
            }
        }
        private Nullable<global::System.Int32> _IdResponsible;
        partial void OnIdResponsibleChanging(Nullable<global::System.Int32> value);
        partial void OnIdResponsibleChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdResponsibleRank
        {
            get
            {
                return _IdResponsibleRank;
            }
            set
            {
                OnIdResponsibleRankChanging(value);
                ReportPropertyChanging("IdResponsibleRank");
                _IdResponsibleRank = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdResponsibleRank");
                OnIdResponsibleRankChanged();
            }
        }
        private Nullable<global::System.Int32> _IdResponsibleRank;
        partial void OnIdResponsibleRankChanging(Nullable<global::System.Int32> value);
        partial void OnIdResponsibleRankChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Instruction
        {
            get
            {
                return _Instruction;
            }
            set
            {
                OnInstructionChanging(value);
                ReportPropertyChanging("Instruction");
                _Instruction = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Instruction");
                OnInstructionChanged();
            }
        }
        private global::System.String _Instruction;
        partial void OnInstructionChanging(global::System.String value);
        partial void OnInstructionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String InstructionRef
        {
            get
            {
                return _InstructionRef;
            }
            set
            {
                OnInstructionRefChanging(value);
                ReportPropertyChanging("InstructionRef");
                _InstructionRef = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("InstructionRef");
                OnInstructionRefChanged();
            }
        }
        private global::System.String _InstructionRef;
        partial void OnInstructionRefChanging(global::System.String value);
        partial void OnInstructionRefChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AdditionalInfo
        {
            get
            {
                return _AdditionalInfo;
            }
            set
            {
                OnAdditionalInfoChanging(value);
                ReportPropertyChanging("AdditionalInfo");
                _AdditionalInfo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdditionalInfo");
                OnAdditionalInfoChanged();
            }
        }
        private global::System.String _AdditionalInfo;
        partial void OnAdditionalInfoChanging(global::System.String value);
        partial void OnAdditionalInfoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsOneTime
        {
            get
            {
                return _IsOneTime;
            }
            set
            {
                OnIsOneTimeChanging(value);
                ReportPropertyChanging("IsOneTime");
                _IsOneTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsOneTime");
                OnIsOneTimeChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsOneTime;
        partial void OnIsOneTimeChanging(Nullable<global::System.Boolean> value);
        partial void OnIsOneTimeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsSupervised
        {
            get
            {
                return _IsSupervised;
            }
            set
            {
                OnIsSupervisedChanging(value);
                ReportPropertyChanging("IsSupervised");
                _IsSupervised = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSupervised");
                OnIsSupervisedChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsSupervised;
        partial void OnIsSupervisedChanging(Nullable<global::System.Boolean> value);
        partial void OnIsSupervisedChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NormPerformance
        {
            get
            {
                return _NormPerformance;
            }
            set
            {
                OnNormPerformanceChanging(value);
                ReportPropertyChanging("NormPerformance");
                _NormPerformance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NormPerformance");
                OnNormPerformanceChanged();
            }
        }
        private Nullable<global::System.Int32> _NormPerformance;
        partial void OnNormPerformanceChanging(Nullable<global::System.Int32> value);
        partial void OnNormPerformanceChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_OldCopy_pms_Job", "pms_Job")]
        public pms_Job pms_Job
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_Job_OldCopy_pms_Job", "pms_Job").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_Job_OldCopy_pms_Job", "pms_Job").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Job> pms_JobReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Job>("ShipManager.FK_pms_Job_OldCopy_pms_Job", "pms_Job");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Job>("ShipManager.FK_pms_Job_OldCopy_pms_Job", "pms_Job", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_MaterialCatalogueSection")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_MaterialCatalogueSection : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdMaterialCatalogue
        {
            get
            {
                return _IdMaterialCatalogue;
            }
            set
            {
                OnIdMaterialCatalogueChanging(value);
                ReportPropertyChanging("IdMaterialCatalogue");
                _IdMaterialCatalogue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdMaterialCatalogue");
                OnIdMaterialCatalogueChanged();
            }
        }
        private global::System.Int32 _IdMaterialCatalogue;
        partial void OnIdMaterialCatalogueChanging(global::System.Int32 value);
        partial void OnIdMaterialCatalogueChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdParent
        {
            get
            {
                return _IdParent;
            }
            set
            {
                OnIdParentChanging(value);
                ReportPropertyChanging("IdParent");
                _IdParent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdParent");
                OnIdParentChanged();
            }
        }
        private Nullable<global::System.Int32> _IdParent;
        partial void OnIdParentChanging(Nullable<global::System.Int32> value);
        partial void OnIdParentChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Ref1C
        {
            get
            {
                return _Ref1C;
            }
            set
            {
                OnRef1CChanging(value);
                ReportPropertyChanging("Ref1C");
                _Ref1C = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Ref1C");
                OnRef1CChanged();
            }
        }
        private global::System.String _Ref1C;
        partial void OnRef1CChanging(global::System.String value);
        partial void OnRef1CChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_MCatalogSection_pms_MCatalogue", "pms_MaterialCatalogue")]
        public pms_MaterialCatalogue pms_MaterialCatalogue
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_MaterialCatalogue>("ShipManager.FK_pms_MCatalogSection_pms_MCatalogue", "pms_MaterialCatalogue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_MaterialCatalogue>("ShipManager.FK_pms_MCatalogSection_pms_MCatalogue", "pms_MaterialCatalogue").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_MaterialCatalogue> pms_MaterialCatalogueReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_MaterialCatalogue>("ShipManager.FK_pms_MCatalogSection_pms_MCatalogue", "pms_MaterialCatalogue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_MaterialCatalogue>("ShipManager.FK_pms_MCatalogSection_pms_MCatalogue", "pms_MaterialCatalogue", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_MaterialCatalogueSection_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_MaterialCatalogueSection_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_MaterialCatalogueSection_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_MaterialCatalogueSection_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_MaterialCatalogueSection_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CatalogueSpare_pms_MaterialCatalogueSection", "pms_SpareLib")]
        public EntityCollection<pms_SpareLib> pms_SpareLibs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_SpareLib>("ShipManager.FK_pms_CatalogueSpare_pms_MaterialCatalogueSection", "pms_SpareLib");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_SpareLib>("ShipManager.FK_pms_CatalogueSpare_pms_MaterialCatalogueSection", "pms_SpareLib", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Object_Counter")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_Object_Counter : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdObject = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdObject");
                OnIdObjectChanged();
            }
        }
        private global::System.Int32 _IdObject;
        partial void OnIdObjectChanging(global::System.Int32 value);
        partial void OnIdObjectChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdCounterType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdCounterType");
                OnIdCounterTypeChanged();
            }
        }
        private global::System.Int32 _IdCounterType;
        partial void OnIdCounterTypeChanging(global::System.Int32 value);
        partial void OnIdCounterTypeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdCounter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdCounter");
                OnIdCounterChanged();
            }
        }
        private Nullable<global::System.Int32> _IdCounter;
        partial void OnIdCounterChanging(Nullable<global::System.Int32> value);
        partial void OnIdCounterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectCounter_pms_Object", "pms_Object")]
        public pms_Object pms_Object
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_ObjectCounter_pms_Object", "pms_Object").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_ObjectCounter_pms_Object", "pms_Object").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Object> pms_ObjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_ObjectCounter_pms_Object", "pms_Object");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Object>("ShipManager.FK_pms_ObjectCounter_pms_Object", "pms_Object", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectCounter_pms_CounterType", "pms_CounterType")]
        public pms_CounterType pms_CounterType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_CounterType>("ShipManager.FK_pms_ObjectCounter_pms_CounterType", "pms_CounterType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_CounterType>("ShipManager.FK_pms_ObjectCounter_pms_CounterType", "pms_CounterType").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_CounterType> pms_CounterTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_CounterType>("ShipManager.FK_pms_ObjectCounter_pms_CounterType", "pms_CounterType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_CounterType>("ShipManager.FK_pms_ObjectCounter_pms_CounterType", "pms_CounterType", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectCounter_pms_Counter", "pms_Counter")]
        public pms_Counter pms_Counter
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Counter>("ShipManager.FK_pms_ObjectCounter_pms_Counter", "pms_Counter").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Counter>("ShipManager.FK_pms_ObjectCounter_pms_Counter", "pms_Counter").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Counter> pms_CounterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Counter>("ShipManager.FK_pms_ObjectCounter_pms_Counter", "pms_Counter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Counter>("ShipManager.FK_pms_ObjectCounter_pms_Counter", "pms_Counter", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectCounter_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_ObjectCounter_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_ObjectCounter_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_ObjectCounter_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_ObjectCounter_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPeriod_pms_Object_Counter", "pms_JobPeriod")]
        public EntityCollection<pms_JobPeriod> pms_JobPeriods
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobPeriod>("ShipManager.FK_pms_JobPeriod_pms_Object_Counter", "pms_JobPeriod");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobPeriod>("ShipManager.FK_pms_JobPeriod_pms_Object_Counter", "pms_JobPeriod", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Object_File")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_Object_File : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdObject = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdObject");
                OnIdObjectChanged();
            }
        }
        private global::System.Int32 _IdObject;
        partial void OnIdObjectChanging(global::System.Int32 value);
        partial void OnIdObjectChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdShipFileInfo
        {
            get
            {
                return _IdShipFileInfo;
            }
            set
            {
                OnIdShipFileInfoChanging(value);
                ReportPropertyChanging("IdShipFileInfo");
                _IdShipFileInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShipFileInfo");
                OnIdShipFileInfoChanged();
            }
        }
        private global::System.Int32 _IdShipFileInfo;
        partial void OnIdShipFileInfoChanging(global::System.Int32 value);
        partial void OnIdShipFileInfoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdTObject_File
        {
            get
            {
                return _IdTObject_File;
            }
            set
            {
                OnIdTObject_FileChanging(value);
                ReportPropertyChanging("IdTObject_File");
                _IdTObject_File = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTObject_File");
                OnIdTObject_FileChanged();
            }
        }
        private Nullable<global::System.Int32> _IdTObject_File;
        partial void OnIdTObject_FileChanging(Nullable<global::System.Int32> value);
        partial void OnIdTObject_FileChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_Object", "pms_Object")]
        public pms_Object pms_Object
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_Object_File_pms_Object", "pms_Object").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_Object_File_pms_Object", "pms_Object").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Object> pms_ObjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_Object_File_pms_Object", "pms_Object");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Object>("ShipManager.FK_pms_Object_File_pms_Object", "pms_Object", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_FileInfo_Ship", "pms_FileInfo_Ship")]
        public pms_FileInfo_Ship pms_FileInfo_Ship
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileInfo_Ship>("ShipManager.FK_pms_Object_File_pms_FileInfo_Ship", "pms_FileInfo_Ship").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileInfo_Ship>("ShipManager.FK_pms_Object_File_pms_FileInfo_Ship", "pms_FileInfo_Ship").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_FileInfo_Ship> pms_FileInfo_ShipReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileInfo_Ship>("ShipManager.FK_pms_Object_File_pms_FileInfo_Ship", "pms_FileInfo_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_FileInfo_Ship>("ShipManager.FK_pms_Object_File_pms_FileInfo_Ship", "pms_FileInfo_Ship", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_TObject_File", "pms_TObject_File")]
        public pms_TObject_File pms_TObject_File
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject_File>("ShipManager.FK_pms_Object_File_pms_TObject_File", "pms_TObject_File").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject_File>("ShipManager.FK_pms_Object_File_pms_TObject_File", "pms_TObject_File").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_TObject_File> pms_TObject_FileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject_File>("ShipManager.FK_pms_Object_File_pms_TObject_File", "pms_TObject_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_TObject_File>("ShipManager.FK_pms_Object_File_pms_TObject_File", "pms_TObject_File", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Object_File_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Object_File_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Object_File_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Object_File_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Object_OldCopy")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_Object_OldCopy : EntityObject
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdObject = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdObject");
                OnIdObjectChanged();
            }
        }
        private global::System.Int32 _IdObject;
        partial void OnIdObjectChanging(global::System.Int32 value);
        partial void OnIdObjectChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private global::System.String _Type;
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Producer
        {
            get
            {
                return _Producer;
            }
            set
            {
                OnProducerChanging(value);
                ReportPropertyChanging("Producer");
                _Producer = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Producer");
                OnProducerChanged();
            }
        }
        private global::System.String _Producer;
        partial void OnProducerChanging(global::System.String value);
        partial void OnProducerChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                OnSerialNumberChanging(value);
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SerialNumber");
                OnSerialNumberChanged();
            }
        }
        private global::System.String _SerialNumber;
        partial void OnSerialNumberChanging(global::System.String value);
        partial void OnSerialNumberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsCritical
        {
            get
            {
                return _IsCritical;
            }
            set
            {
                OnIsCriticalChanging(value);
                ReportPropertyChanging("IsCritical");
                _IsCritical = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsCritical");
                OnIsCriticalChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsCritical;
        partial void OnIsCriticalChanging(Nullable<global::System.Boolean> value);
        partial void OnIsCriticalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsSystem
        {
            get
            {
                return _IsSystem;
            }
            set
            {
                OnIsSystemChanging(value);
                ReportPropertyChanging("IsSystem");
                _IsSystem = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSystem");
                OnIsSystemChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsSystem;
        partial void OnIsSystemChanging(Nullable<global::System.Boolean> value);
        partial void OnIsSystemChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_OldCopy_pms_Object", "pms_Object")]
        public pms_Object pms_Object
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_Object_OldCopy_pms_Object", "pms_Object").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_Object_OldCopy_pms_Object", "pms_Object").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Object> pms_ObjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_Object_OldCopy_pms_Object", "pms_Object");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Object>("ShipManager.FK_pms_Object_OldCopy_pms_Object", "pms_Object", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_ProposeItem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_ProposeItem : EntityObject
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
                OnIdShipChanged();
            }
        }
        private Nullable<global::System.Int32> _IdShip;
        partial void OnIdShipChanging(Nullable<global::System.Int32> value);
        partial void OnIdShipChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EntityType
        {
            get
            {
                return _EntityType;
            }
            set
            {
                OnEntityTypeChanging(value);
                ReportPropertyChanging("EntityType");
                _EntityType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EntityType");
                OnEntityTypeChanged();
            }
        }
        private global::System.Int32 _EntityType;
        partial void OnEntityTypeChanging(global::System.Int32 value);
        partial void OnEntityTypeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdEntity
        {
            get
            {
                return _IdEntity;
            }
            set
            {
                OnIdEntityChanging(value);
                ReportPropertyChanging("IdEntity");
                _IdEntity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdEntity");
                OnIdEntityChanged();
            }
        }
        private global::System.Int32 _IdEntity;
        partial void OnIdEntityChanging(global::System.Int32 value);
        partial void OnIdEntityChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private global::System.Int32 _Type;
        partial void OnTypeChanging(global::System.Int32 value);
        partial void OnTypeChanged();
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ProposeDate
        {
            get
            {
                return _ProposeDate;
            }
            set
            {
                OnProposeDateChanging(value);
                ReportPropertyChanging("ProposeDate");
                _ProposeDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProposeDate");
                OnProposeDateChanged();
            }
        }
        private global::System.DateTime _ProposeDate;
        partial void OnProposeDateChanging(global::System.DateTime value);
        partial void OnProposeDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PropositionText
        {
            get
            {
                return _PropositionText;
            }
            set
            {
                OnPropositionTextChanging(value);
                ReportPropertyChanging("PropositionText");
                _PropositionText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PropositionText");
                OnPropositionTextChanged();
            }
        }
        private global::System.String _PropositionText;
        partial void OnPropositionTextChanging(global::System.String value);
        partial void OnPropositionTextChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UserPropositionText
        {
            get
            {
                return _UserPropositionText;
            }
            set
            {
                OnUserPropositionTextChanging(value);
                ReportPropertyChanging("UserPropositionText");
                _UserPropositionText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserPropositionText");
                OnUserPropositionTextChanged();
            }
        }
        private global::System.String _UserPropositionText;
        partial void OnUserPropositionTextChanging(global::System.String value);
        partial void OnUserPropositionTextChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> AnswerDate
        {
            get
            {
                return _AnswerDate;
            }
            set
            {
                OnAnswerDateChanging(value);
                ReportPropertyChanging("AnswerDate");
                _AnswerDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AnswerDate");
                OnAnswerDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _AnswerDate;
        partial void OnAnswerDateChanging(Nullable<global::System.DateTime> value);
        partial void OnAnswerDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AnswerText
        {
            get
            {
                return _AnswerText;
            }
            set
            {
                OnAnswerTextChanging(value);
                ReportPropertyChanging("AnswerText");
                _AnswerText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AnswerText");
                OnAnswerTextChanged();
            }
        }
        private global::System.String _AnswerText;
        partial void OnAnswerTextChanging(global::System.String value);
        partial void OnAnswerTextChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Result
        {
            get
            {
                return _Result;
            }
            set
            {
                OnResultChanging(value);
                ReportPropertyChanging("Result");
                _Result = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Result");
                OnResultChanged();
            }
        }
        private Nullable<global::System.Int32> _Result;
        partial void OnResultChanging(Nullable<global::System.Int32> value);
        partial void OnResultChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Requisition")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_Requisition : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
                OnIdShipChanged();
            }
        }
        private Nullable<global::System.Int32> _IdShip;
        partial void OnIdShipChanging(Nullable<global::System.Int32> value);
        partial void OnIdShipChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Number
        {
            get
            {
                return _Number;
            }
            set
            {
                OnNumberChanging(value);
                ReportPropertyChanging("Number");
                _Number = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
                OnNumberChanged();
            }
        }
        private Nullable<global::System.Int32> _Number;
        partial void OnNumberChanging(Nullable<global::System.Int32> value);
        partial void OnNumberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Date
        {
            get
            {
                return _Date;
            }
            set
            {
                OnDateChanging(value);
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
                OnDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _Date;
        partial void OnDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Kind
        {
            get
            {
                return _Kind;
            }
            set
            {
                OnKindChanging(value);
                ReportPropertyChanging("Kind");
                _Kind = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind");
                OnKindChanged();
            }
        }
        private global::System.Int32 _Kind;
        partial void OnKindChanging(global::System.Int32 value);
        partial void OnKindChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.Int32 _Status;
        partial void OnStatusChanging(global::System.Int32 value);
        partial void OnStatusChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdRequisitionType
        {
            get
            {
                return _IdRequisitionType;
            }
            set
            {
                OnIdRequisitionTypeChanging(value);
                ReportPropertyChanging("IdRequisitionType");
                _IdRequisitionType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdRequisitionType");
                OnIdRequisitionTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _IdRequisitionType;
        partial void OnIdRequisitionTypeChanging(Nullable<global::System.Int32> value);
        partial void OnIdRequisitionTypeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdRequisitionDepartment
        {
            get
            {
                return _IdRequisitionDepartment;
            }
            set
            {
                OnIdRequisitionDepartmentChanging(value);
                ReportPropertyChanging("IdRequisitionDepartment");
                _IdRequisitionDepartment = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdRequisitionDepartment");
                OnIdRequisitionDepartmentChanged();
            }
        }
        private global::System.Int32 _IdRequisitionDepartment;
        partial void OnIdRequisitionDepartmentChanging(global::System.Int32 value);
        partial void OnIdRequisitionDepartmentChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsUrgent
        {
            get
            {
                return _IsUrgent;
            }
            set
            {
                OnIsUrgentChanging(value);
                ReportPropertyChanging("IsUrgent");
                _IsUrgent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsUrgent");
                OnIsUrgentChanged();
            }
        }
        private global::System.Boolean _IsUrgent;
        partial void OnIsUrgentChanging(global::System.Boolean value);
        partial void OnIsUrgentChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> PerformToDate
        {
            get
            {
                return _PerformToDate;
            }
            set
            {
                OnPerformToDateChanging(value);
                ReportPropertyChanging("PerformToDate");
                _PerformToDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PerformToDate");
                OnPerformToDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _PerformToDate;
        partial void OnPerformToDateChanging(Nullable<global::System.DateTime> value);
        partial void OnPerformToDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ClosedDate
        {
            get
            {
                return _ClosedDate;
            }
            set
            {
                OnClosedDateChanging(value);
                ReportPropertyChanging("ClosedDate");
                _ClosedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClosedDate");
                OnClosedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ClosedDate;
        partial void OnClosedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnClosedDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CommentForShip
        {
            get
            {
                return _CommentForShip;
            }
            set
            {
                OnCommentForShipChanging(value);
                ReportPropertyChanging("CommentForShip");
                _CommentForShip = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CommentForShip");
                OnCommentForShipChanged();
            }
        }
        private global::System.String _CommentForShip;
        partial void OnCommentForShipChanging(global::System.String value);
        partial void OnCommentForShipChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Requisition_pms_RequisitionType", "pms_RequisitionType")]
        public pms_RequisitionType pms_RequisitionType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_RequisitionType>("ShipManager.FK_pms_Requisition_pms_RequisitionType", "pms_RequisitionType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_RequisitionType>("ShipManager.FK_pms_Requisition_pms_RequisitionType", "pms_RequisitionType").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_RequisitionType> pms_RequisitionTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_RequisitionType>("ShipManager.FK_pms_Requisition_pms_RequisitionType", "pms_RequisitionType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_RequisitionType>("ShipManager.FK_pms_Requisition_pms_RequisitionType", "pms_RequisitionType", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Requisition_pms_RequisitionDepartment", "pms_RequisitionDepartment")]
        public pms_RequisitionDepartment pms_RequisitionDepartment
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_RequisitionDepartment>("ShipManager.FK_pms_Requisition_pms_RequisitionDepartment", "pms_RequisitionDepartment").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_RequisitionDepartment>("ShipManager.FK_pms_Requisition_pms_RequisitionDepartment", "pms_RequisitionDepartment").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_RequisitionDepartment> pms_RequisitionDepartmentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_RequisitionDepartment>("ShipManager.FK_pms_Requisition_pms_RequisitionDepartment", "pms_RequisitionDepartment");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_RequisitionDepartment>("ShipManager.FK_pms_Requisition_pms_RequisitionDepartment", "pms_RequisitionDepartment", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Requisition__ChangeInfo", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Requisition__ChangeInfo", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Requisition__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Requisition__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Requisition__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobOrderItem_pms_Requisition", "pms_JobOrderItem")]
        public EntityCollection<pms_JobOrderItem> pms_JobOrderItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobOrderItem>("ShipManager.FK_pms_JobOrderItem_pms_Requisition", "pms_JobOrderItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobOrderItem>("ShipManager.FK_pms_JobOrderItem_pms_Requisition", "pms_JobOrderItem", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_SpareOrderItem_pms_Requisition", "pms_SpareOrderItem")]
        public EntityCollection<pms_SpareOrderItem> pms_SpareOrderItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_SpareOrderItem>("ShipManager.FK_pms_SpareOrderItem_pms_Requisition", "pms_SpareOrderItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_SpareOrderItem>("ShipManager.FK_pms_SpareOrderItem_pms_Requisition", "pms_SpareOrderItem", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_RequisitionType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_RequisitionType : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
                OnIsActiveChanged();
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_RequisitionType__ChangeInfo", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_RequisitionType__ChangeInfo", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_RequisitionType__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_RequisitionType__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_RequisitionType__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Requisition_pms_RequisitionType", "pms_Requisition")]
        public EntityCollection<pms_Requisition> pms_Requisitions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Requisition>("ShipManager.FK_pms_Requisition_pms_RequisitionType", "pms_Requisition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Requisition>("ShipManager.FK_pms_Requisition_pms_RequisitionType", "pms_Requisition", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_SpareLib_OldCopy")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_SpareLib_OldCopy : EntityObject
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdSpareLib = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpareLib");
                OnIdSpareLibChanged();
            }
        }
        private global::System.Int32 _IdSpareLib;
        partial void OnIdSpareLibChanging(global::System.Int32 value);
        partial void OnIdSpareLibChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdMCatalogSection
        {
            get
            {
                return _IdMCatalogSection;
            }
            set
            {
                OnIdMCatalogSectionChanging(value);
                ReportPropertyChanging("IdMCatalogSection");
                _IdMCatalogSection = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdMCatalogSection");
                OnIdMCatalogSectionChanged();
            }
        }
        private Nullable<global::System.Int32> _IdMCatalogSection;
        partial void OnIdMCatalogSectionChanging(Nullable<global::System.Int32> value);
        partial void OnIdMCatalogSectionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CatalogueNumber
        {
            get
            {
                return _CatalogueNumber;
            }
            set
            {
                OnCatalogueNumberChanging(value);
                ReportPropertyChanging("CatalogueNumber");
                _CatalogueNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CatalogueNumber");
                OnCatalogueNumberChanged();
            }
        }
        private global::System.String _CatalogueNumber;
        partial void OnCatalogueNumberChanging(global::System.String value);
        partial void OnCatalogueNumberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Parameters
        {
            get
            {
                return _Parameters;
            }
            set
            {
                OnParametersChanging(value);
                ReportPropertyChanging("Parameters");
                _Parameters = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Parameters");
                OnParametersChanged();
            }
        }
        private global::System.String _Parameters;
        partial void OnParametersChanging(global::System.String value);
        partial void OnParametersChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AdditionalInfo
        {
            get
            {
                return _AdditionalInfo;
            }
            set
            {
                OnAdditionalInfoChanging(value);
                ReportPropertyChanging("AdditionalInfo");
                _AdditionalInfo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdditionalInfo");
                OnAdditionalInfoChanged();
            }
        }
        private global::System.String _AdditionalInfo;
        partial void OnAdditionalInfoChanging(global::System.String value);
        partial void OnAdditionalInfoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Unit
        {
            get
            {
                return _Unit;
            }
            set
            {
                OnUnitChanging(value);
                ReportPropertyChanging("Unit");
                _Unit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Unit");
                OnUnitChanged();
            }
        }
        private Nullable<global::System.Int32> _Unit;
        partial void OnUnitChanging(Nullable<global::System.Int32> value);
        partial void OnUnitChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CatalogueSpare_OldCopy_pms_CatalogueSpare", "pms_SpareLib")]
        public pms_SpareLib pms_SpareLib
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_CatalogueSpare_OldCopy_pms_CatalogueSpare", "pms_SpareLib").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_CatalogueSpare_OldCopy_pms_CatalogueSpare", "pms_SpareLib").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_SpareLib> pms_SpareLibReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_CatalogueSpare_OldCopy_pms_CatalogueSpare", "pms_SpareLib");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_SpareLib>("ShipManager.FK_pms_CatalogueSpare_OldCopy_pms_CatalogueSpare", "pms_SpareLib", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_SpareOrderItem_InnerInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_SpareOrderItem_InnerInfo : EntityObject, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdSpareOrderItem
        {
            get
            {
                return _IdSpareOrderItem;
            }
            set
            {
                OnIdSpareOrderItemChanging(value);
                ReportPropertyChanging("IdSpareOrderItem");
                _IdSpareOrderItem = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpareOrderItem");
                OnIdSpareOrderItemChanged();
            }
        }
        private global::System.Int32 _IdSpareOrderItem;
        partial void OnIdSpareOrderItemChanging(global::System.Int32 value);
        partial void OnIdSpareOrderItemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SupplyInfo
        {
            get
            {
                return _SupplyInfo;
            }
            set
            {
                OnSupplyInfoChanging(value);
                ReportPropertyChanging("SupplyInfo");
                _SupplyInfo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SupplyInfo");
                OnSupplyInfoChanged();
            }
        }
        private global::System.String _SupplyInfo;
        partial void OnSupplyInfoChanging(global::System.String value);
        partial void OnSupplyInfoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_SpareOrderItem_InnerInfo_pms_SpareOrderItem", "pms_SpareOrderItem")]
        public pms_SpareOrderItem pms_SpareOrderItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareOrderItem>("ShipManager.FK_pms_SpareOrderItem_InnerInfo_pms_SpareOrderItem", "pms_SpareOrderItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareOrderItem>("ShipManager.FK_pms_SpareOrderItem_InnerInfo_pms_SpareOrderItem", "pms_SpareOrderItem").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_SpareOrderItem> pms_SpareOrderItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareOrderItem>("ShipManager.FK_pms_SpareOrderItem_InnerInfo_pms_SpareOrderItem", "pms_SpareOrderItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_SpareOrderItem>("ShipManager.FK_pms_SpareOrderItem_InnerInfo_pms_SpareOrderItem", "pms_SpareOrderItem", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_SpareOrderItem_InnerInfo__ChangeInfo", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_SpareOrderItem_InnerInfo__ChangeInfo", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_SpareOrderItem_InnerInfo__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_SpareOrderItem_InnerInfo__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_SpareOrderItem_InnerInfo__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Spare_File")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_Spare_File : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdSpare
        {
            get
            {
                return _IdSpare;
            }
            set
            {
                OnIdSpareChanging(value);
                ReportPropertyChanging("IdSpare");
                _IdSpare = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpare");
                OnIdSpareChanged();
            }
        }
        private global::System.Int32 _IdSpare;
        partial void OnIdSpareChanging(global::System.Int32 value);
        partial void OnIdSpareChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdShipFileInfo
        {
            get
            {
                return _IdShipFileInfo;
            }
            set
            {
                OnIdShipFileInfoChanging(value);
                ReportPropertyChanging("IdShipFileInfo");
                _IdShipFileInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShipFileInfo");
                OnIdShipFileInfoChanged();
            }
        }
        private global::System.Int32 _IdShipFileInfo;
        partial void OnIdShipFileInfoChanging(global::System.Int32 value);
        partial void OnIdShipFileInfoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdTSpare_File
        {
            get
            {
                return _IdTSpare_File;
            }
            set
            {
                OnIdTSpare_FileChanging(value);
                ReportPropertyChanging("IdTSpare_File");
                _IdTSpare_File = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTSpare_File");
                OnIdTSpare_FileChanged();
            }
        }
        private Nullable<global::System.Int32> _IdTSpare_File;
        partial void OnIdTSpare_FileChanging(Nullable<global::System.Int32> value);
        partial void OnIdTSpare_FileChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_File_pms_Spare", "pms_Spare_Ship")]
        public pms_Spare_Ship pms_Spare_Ship
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_Spare_File_pms_Spare", "pms_Spare_Ship").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_Spare_File_pms_Spare", "pms_Spare_Ship").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Spare_Ship> pms_Spare_ShipReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_Spare_File_pms_Spare", "pms_Spare_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_Spare_File_pms_Spare", "pms_Spare_Ship", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_File_pms_FileInfo_Ship", "pms_FileInfo_Ship")]
        public pms_FileInfo_Ship pms_FileInfo_Ship
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileInfo_Ship>("ShipManager.FK_pms_Spare_File_pms_FileInfo_Ship", "pms_FileInfo_Ship").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileInfo_Ship>("ShipManager.FK_pms_Spare_File_pms_FileInfo_Ship", "pms_FileInfo_Ship").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_FileInfo_Ship> pms_FileInfo_ShipReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileInfo_Ship>("ShipManager.FK_pms_Spare_File_pms_FileInfo_Ship", "pms_FileInfo_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_FileInfo_Ship>("ShipManager.FK_pms_Spare_File_pms_FileInfo_Ship", "pms_FileInfo_Ship", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_File_pms_CatalogueSpare_File", "pms_SpareLib_File")]
        public pms_SpareLib_File pms_SpareLib_File
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib_File>("ShipManager.FK_pms_Spare_File_pms_CatalogueSpare_File", "pms_SpareLib_File").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib_File>("ShipManager.FK_pms_Spare_File_pms_CatalogueSpare_File", "pms_SpareLib_File").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_SpareLib_File> pms_SpareLib_FileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib_File>("ShipManager.FK_pms_Spare_File_pms_CatalogueSpare_File", "pms_SpareLib_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_SpareLib_File>("ShipManager.FK_pms_Spare_File_pms_CatalogueSpare_File", "pms_SpareLib_File", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_File_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Spare_File_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Spare_File_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Spare_File_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Spare_File_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Spare_Ship")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_Spare_Ship : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdSpareLib = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpareLib");
                OnIdSpareLibChanged();
            }
        }
        private global::System.Int32 _IdSpareLib;
        partial void OnIdSpareLibChanging(global::System.Int32 value);
        partial void OnIdSpareLibChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
                OnIdShipChanged();
            }
        }
        private Nullable<global::System.Int32> _IdShip;
        partial void OnIdShipChanging(Nullable<global::System.Int32> value);
        partial void OnIdShipChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_pms_SpareLib", "pms_SpareLib")]
        public pms_SpareLib pms_SpareLib
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_Spare_pms_SpareLib", "pms_SpareLib").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_Spare_pms_SpareLib", "pms_SpareLib").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_SpareLib> pms_SpareLibReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_Spare_pms_SpareLib", "pms_SpareLib");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_SpareLib>("ShipManager.FK_pms_Spare_pms_SpareLib", "pms_SpareLib", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Spare_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Spare_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Spare_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Spare_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_File_pms_Spare", "pms_Spare_File")]
        public EntityCollection<pms_Spare_File> pms_Spare_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Spare_File>("ShipManager.FK_pms_Spare_File_pms_Spare", "pms_Spare_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Spare_File>("ShipManager.FK_pms_Spare_File_pms_Spare", "pms_Spare_File", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobSpare_pms_Spare_Ship", "pms_Job_Spare")]
        public EntityCollection<pms_Job_Spare> pms_Job_Spares
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Job_Spare>("ShipManager.FK_pms_JobSpare_pms_Spare_Ship", "pms_Job_Spare");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Job_Spare>("ShipManager.FK_pms_JobSpare_pms_Spare_Ship", "pms_Job_Spare", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectSpare_pms_Spare", "pms_Object_Spare")]
        public EntityCollection<pms_Object_Spare> pms_Object_Spares
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_Spare>("ShipManager.FK_pms_ObjectSpare_pms_Spare", "pms_Object_Spare");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_Spare>("ShipManager.FK_pms_ObjectSpare_pms_Spare", "pms_Object_Spare", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_SpareOrderItem_pms_Spare_Ship", "pms_SpareOrderItem")]
        public EntityCollection<pms_SpareOrderItem> pms_SpareOrderItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_SpareOrderItem>("ShipManager.FK_pms_SpareOrderItem_pms_Spare_Ship", "pms_SpareOrderItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_SpareOrderItem>("ShipManager.FK_pms_SpareOrderItem_pms_Spare_Ship", "pms_SpareOrderItem", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_Spare_Ship", "pms_StoreItem")]
        public EntityCollection<pms_StoreItem> pms_StoreItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreItem>("ShipManager.FK_pms_StoreItem_pms_Spare_Ship", "pms_StoreItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreItem>("ShipManager.FK_pms_StoreItem_pms_Spare_Ship", "pms_StoreItem", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_StoreItem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_StoreItem : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdSpareLib = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpareLib");
                OnIdSpareLibChanged();
            }
        }
        private global::System.Int32 _IdSpareLib;
        partial void OnIdSpareLibChanging(global::System.Int32 value);
        partial void OnIdSpareLibChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdSpare_Ship = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpare_Ship");
                OnIdSpare_ShipChanged();
            }
        }
        private Nullable<global::System.Int32> _IdSpare_Ship;
        partial void OnIdSpare_ShipChanging(Nullable<global::System.Int32> value);
        partial void OnIdSpare_ShipChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdStoreSection = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdStoreSection");
                OnIdStoreSectionChanged();
            }
        }
        private Nullable<global::System.Int32> _IdStoreSection;
        partial void OnIdStoreSectionChanging(Nullable<global::System.Int32> value);
        partial void OnIdStoreSectionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdLocation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdLocation");
                OnIdLocationChanged();
            }
        }
        private Nullable<global::System.Int32> _IdLocation;
        partial void OnIdLocationChanging(Nullable<global::System.Int32> value);
        partial void OnIdLocationChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Number = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
                OnNumberChanged();
            }
        }
        private global::System.Decimal _Number;
        partial void OnNumberChanging(global::System.Decimal value);
        partial void OnNumberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _NumberMinAdditionaly = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumberMinAdditionaly");
                OnNumberMinAdditionalyChanged();
            }
        }
        private global::System.Decimal _NumberMinAdditionaly;
        partial void OnNumberMinAdditionalyChanging(global::System.Decimal value);
        partial void OnNumberMinAdditionalyChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
                OnIsActiveChanged();
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_SpareLib", "pms_SpareLib")]
        public pms_SpareLib pms_SpareLib
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_StoreItem_pms_SpareLib", "pms_SpareLib").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_StoreItem_pms_SpareLib", "pms_SpareLib").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_SpareLib> pms_SpareLibReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_StoreItem_pms_SpareLib", "pms_SpareLib");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_SpareLib>("ShipManager.FK_pms_StoreItem_pms_SpareLib", "pms_SpareLib", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_Spare_Ship", "pms_Spare_Ship")]
        public pms_Spare_Ship pms_Spare_Ship
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_StoreItem_pms_Spare_Ship", "pms_Spare_Ship").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_StoreItem_pms_Spare_Ship", "pms_Spare_Ship").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Spare_Ship> pms_Spare_ShipReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_StoreItem_pms_Spare_Ship", "pms_Spare_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_StoreItem_pms_Spare_Ship", "pms_Spare_Ship", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_StoreSection", "pms_StoreSection")]
        public pms_StoreSection pms_StoreSection
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreSection>("ShipManager.FK_pms_StoreItem_pms_StoreSection", "pms_StoreSection").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreSection>("ShipManager.FK_pms_StoreItem_pms_StoreSection", "pms_StoreSection").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_StoreSection> pms_StoreSectionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreSection>("ShipManager.FK_pms_StoreItem_pms_StoreSection", "pms_StoreSection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_StoreSection>("ShipManager.FK_pms_StoreItem_pms_StoreSection", "pms_StoreSection", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_StoreLocation", "pms_StoreLocation")]
        public pms_StoreLocation pms_StoreLocation
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreLocation>("ShipManager.FK_pms_StoreItem_pms_StoreLocation", "pms_StoreLocation").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreLocation>("ShipManager.FK_pms_StoreItem_pms_StoreLocation", "pms_StoreLocation").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_StoreLocation> pms_StoreLocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreLocation>("ShipManager.FK_pms_StoreItem_pms_StoreLocation", "pms_StoreLocation");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_StoreLocation>("ShipManager.FK_pms_StoreItem_pms_StoreLocation", "pms_StoreLocation", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreItem_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreItem_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreItem_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_StoreItem_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreInventoryRecord_pms_StoreItem", "pms_StoreInventoryRecord")]
        public EntityCollection<pms_StoreInventoryRecord> pms_StoreInventoryRecords
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreInventoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_StoreItem", "pms_StoreInventoryRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreInventoryRecord>("ShipManager.FK_pms_StoreInventoryRecord_pms_StoreItem", "pms_StoreInventoryRecord", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreReserveForJobPlan")]
        public EntityCollection<pms_StoreReserveForJobPlan> pms_StoreReserveForJobPlans
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreReserveForJobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreReserveForJobPlan");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreReserveForJobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreReserveForJobPlan", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_StoreReserveForJobPlan")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_StoreReserveForJobPlan : EntityObject
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdJobPlan = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobPlan");
                OnIdJobPlanChanged();
            }
        }
        private global::System.Int32 _IdJobPlan;
        partial void OnIdJobPlanChanging(global::System.Int32 value);
        partial void OnIdJobPlanChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdStoreItem = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdStoreItem");
                OnIdStoreItemChanged();
            }
        }
        private global::System.Int32 _IdStoreItem;
        partial void OnIdStoreItemChanging(global::System.Int32 value);
        partial void OnIdStoreItemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IdShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
                OnIdShipChanged();
            }
        }
        private Nullable<global::System.Int32> _IdShip;
        partial void OnIdShipChanging(Nullable<global::System.Int32> value);
        partial void OnIdShipChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Number = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
                OnNumberChanged();
            }
        }
        private global::System.Decimal _Number;
        partial void OnNumberChanging(global::System.Decimal value);
        partial void OnNumberChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_JobPlan")]
        public pms_JobPlan pms_JobPlan
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_JobPlan").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_JobPlan").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_JobPlan> pms_JobPlanReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_JobPlan");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_JobPlan>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_JobPlan", "pms_JobPlan", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreItem")]
        public pms_StoreItem pms_StoreItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreItem>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreItem>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreItem").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_StoreItem> pms_StoreItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_StoreItem>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_StoreItem>("ShipManager.FK_pms_StoreReserveForJobPlan_pms_StoreItem", "pms_StoreItem", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_TJob")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_TJob : EntityObject, IC_LogRecordWithChangeInfo
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdTObject
        {
            get
            {
                return _IdTObject;
            }
            set
            {
                OnIdTObjectChanging(value);
                ReportPropertyChanging("IdTObject");
                _IdTObject = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTObject");
                OnIdTObjectChanged();
            }
        }
        private global::System.Int32 _IdTObject;
        partial void OnIdTObjectChanging(global::System.Int32 value);
        partial void OnIdTObjectChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdJobType
        {
            get
            {
                return _IdJobType;
            }
            set
            {
                OnIdJobTypeChanging(value);
                ReportPropertyChanging("IdJobType");
                _IdJobType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobType");
                OnIdJobTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _IdJobType;
        partial void OnIdJobTypeChanging(Nullable<global::System.Int32> value);
        partial void OnIdJobTypeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdResponsibleRank
        {
            get
            {
                return _IdResponsibleRank;
            }
            set
            {
                OnIdResponsibleRankChanging(value);
                ReportPropertyChanging("IdResponsibleRank");
                _IdResponsibleRank = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdResponsibleRank");
                OnIdResponsibleRankChanged();
            }
        }
        private Nullable<global::System.Int32> _IdResponsibleRank;
        partial void OnIdResponsibleRankChanging(Nullable<global::System.Int32> value);
        partial void OnIdResponsibleRankChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Instruction
        {
            get
            {
                return _Instruction;
            }
            set
            {
                OnInstructionChanging(value);
                ReportPropertyChanging("Instruction");
                _Instruction = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Instruction");
                OnInstructionChanged();
            }
        }
        private global::System.String _Instruction;
        partial void OnInstructionChanging(global::System.String value);
        partial void OnInstructionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String InstructionRef
        {
            get
            {
                return _InstructionRef;
            }
            set
            {
                OnInstructionRefChanging(value);
                ReportPropertyChanging("InstructionRef");
                _InstructionRef = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("InstructionRef");
                OnInstructionRefChanged();
            }
        }
        private global::System.String _InstructionRef;
        partial void OnInstructionRefChanging(global::System.String value);
        partial void OnInstructionRefChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AdditionalInfo
        {
            get
            {
                return _AdditionalInfo;
            }
            set
            {
                OnAdditionalInfoChanging(value);
                ReportPropertyChanging("AdditionalInfo");
                _AdditionalInfo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdditionalInfo");
                OnAdditionalInfoChanged();
            }
        }
        private global::System.String _AdditionalInfo;
        partial void OnAdditionalInfoChanging(global::System.String value);
        partial void OnAdditionalInfoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShortNameForMonitoring
        {
            get
            {
                return _ShortNameForMonitoring;
            }
            set
            {
                OnShortNameForMonitoringChanging(value);
                ReportPropertyChanging("ShortNameForMonitoring");
                _ShortNameForMonitoring = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShortNameForMonitoring");
                OnShortNameForMonitoringChanged();
            }
        }
        private global::System.String _ShortNameForMonitoring;
        partial void OnShortNameForMonitoringChanging(global::System.String value);
        partial void OnShortNameForMonitoringChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsInMonitoring
        {
            get
            {
                return _IsInMonitoring;
            }
            set
            {
                OnIsInMonitoringChanging(value);
                ReportPropertyChanging("IsInMonitoring");
                _IsInMonitoring = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsInMonitoring");
                OnIsInMonitoringChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsInMonitoring;
        partial void OnIsInMonitoringChanging(Nullable<global::System.Boolean> value);
        partial void OnIsInMonitoringChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsOneTime
        {
            get
            {
                return _IsOneTime;
            }
            set
            {
                OnIsOneTimeChanging(value);
                ReportPropertyChanging("IsOneTime");
                _IsOneTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsOneTime");
                OnIsOneTimeChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsOneTime;
        partial void OnIsOneTimeChanging(Nullable<global::System.Boolean> value);
        partial void OnIsOneTimeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsSupervised
        {
            get
            {
                return _IsSupervised;
            }
            set
            {
                OnIsSupervisedChanging(value);
                ReportPropertyChanging("IsSupervised");
                _IsSupervised = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSupervised");
                OnIsSupervisedChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsSupervised;
        partial void OnIsSupervisedChanging(Nullable<global::System.Boolean> value);
        partial void OnIsSupervisedChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NormPerformance
        {
            get
            {
                return _NormPerformance;
            }
            set
            {
                OnNormPerformanceChanging(value);
                ReportPropertyChanging("NormPerformance");
                _NormPerformance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NormPerformance");
                OnNormPerformanceChanged();
            }
        }
        private Nullable<global::System.Int32> _NormPerformance;
        partial void OnNormPerformanceChanging(Nullable<global::System.Int32> value);
        partial void OnNormPerformanceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_pms_TObject", "pms_TObject")]
        public pms_TObject pms_TObject
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_TJob_pms_TObject", "pms_TObject").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_TJob_pms_TObject", "pms_TObject").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_TObject> pms_TObjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_TJob_pms_TObject", "pms_TObject");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_TObject>("ShipManager.FK_pms_TJob_pms_TObject", "pms_TObject", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_pms_JobType", "pms_JobType")]
        public pms_JobType pms_JobType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobType>("ShipManager.FK_pms_TJob_pms_JobType", "pms_JobType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobType>("ShipManager.FK_pms_TJob_pms_JobType", "pms_JobType").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_JobType> pms_JobTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobType>("ShipManager.FK_pms_TJob_pms_JobType", "pms_JobType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_JobType>("ShipManager.FK_pms_TJob_pms_JobType", "pms_JobType", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob__Rank", "C_Rank")]
        public C_Rank C_Rank
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Rank>("ShipManager.FK_pms_TJob__Rank", "C_Rank").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Rank>("ShipManager.FK_pms_TJob__Rank", "C_Rank").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_Rank> C_RankReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Rank>("ShipManager.FK_pms_TJob__Rank", "C_Rank");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Rank>("ShipManager.FK_pms_TJob__Rank", "C_Rank", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJob_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJob_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJob_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJob_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_pms_TJob", "pms_Job")]
        public EntityCollection<pms_Job> pms_Jobs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Job>("ShipManager.FK_pms_Job_pms_TJob", "pms_Job");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Job>("ShipManager.FK_pms_Job_pms_TJob", "pms_Job", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJobSpare_pms_TJob", "pms_TJob_Spare")]
        public EntityCollection<pms_TJob_Spare> pms_TJob_Spares
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TJob_Spare>("ShipManager.FK_pms_TJobSpare_pms_TJob", "pms_TJob_Spare");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TJob_Spare>("ShipManager.FK_pms_TJobSpare_pms_TJob", "pms_TJob_Spare", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_File_pms_TJob", "pms_TJob_File")]
        public EntityCollection<pms_TJob_File> pms_TJob_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TJob_File>("ShipManager.FK_pms_TJob_File_pms_TJob", "pms_TJob_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TJob_File>("ShipManager.FK_pms_TJob_File_pms_TJob", "pms_TJob_File", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJobPeriod_pms_TJob", "pms_TJobPeriod")]
        public EntityCollection<pms_TJobPeriod> pms_TJobPeriods
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TJobPeriod>("ShipManager.FK_pms_TJobPeriod_pms_TJob", "pms_TJobPeriod");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TJobPeriod>("ShipManager.FK_pms_TJobPeriod_pms_TJob", "pms_TJobPeriod", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_User_Partition")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_User_Partition : EntityObject
    {
        #region Primitive Properties
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdUser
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
        private global::System.Int32 _IdUser;
        partial void OnIdUserChanging(global::System.Int32 value);
        partial void OnIdUserChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdPartition
        {
            get
            {
                return _IdPartition;
            }
            set
            {
                OnIdPartitionChanging(value);
                ReportPropertyChanging("IdPartition");
                _IdPartition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdPartition");
                OnIdPartitionChanged();
            }
        }
        private global::System.Int32 _IdPartition;
        partial void OnIdPartitionChanging(global::System.Int32 value);
        partial void OnIdPartitionChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_User_Partition_pms_Partition", "pms_Partition")]
        public pms_Partition pms_Partition
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Partition>("ShipManager.FK_pms_User_Partition_pms_Partition", "pms_Partition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Partition>("ShipManager.FK_pms_User_Partition_pms_Partition", "pms_Partition").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Partition> pms_PartitionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Partition>("ShipManager.FK_pms_User_Partition_pms_Partition", "pms_Partition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Partition>("ShipManager.FK_pms_User_Partition_pms_Partition", "pms_Partition", value);
                }
            }
        }

        #endregion
    }
}

using System;

namespace DBServices.EDM
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_FileInfo_Ship")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class pms_FileInfo_Ship : global::System.Data.Objects.DataClasses.EntityObject, IC_EntityWithChangeInfo, IC_FileInfoWithChangeInfoFileData
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_FileInfo_Ship object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        /// <param name="idFileInfo">Initial value of the IdFileInfo property.</param>
        /// <param name="idChangeInfoFileData">Initial value of the IdChangeInfoFileData property.</param>
        public static pms_FileInfo_Ship Createpms_FileInfo_Ship(global::System.Int32 id, global::System.Int32 idChangeInfo, global::System.Int32 idFileInfo, global::System.Int32 idChangeInfoFileData)
        {
            pms_FileInfo_Ship pms_FileInfo_Ship = new pms_FileInfo_Ship();
            pms_FileInfo_Ship.Id = id;
            pms_FileInfo_Ship.IdChangeInfo = idChangeInfo;
            pms_FileInfo_Ship.IdFileInfo = idFileInfo;
            pms_FileInfo_Ship.IdChangeInfoFileData = idChangeInfoFileData;
            return pms_FileInfo_Ship;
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
                _IdFileInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdFileInfo");
                OnIdFileInfoChanged();
            }
        }
        private global::System.Int32 _IdFileInfo;
        partial void OnIdFileInfoChanging(global::System.Int32 value);
        partial void OnIdFileInfoChanged();
    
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
                _IdChangeInfoFileData = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfoFileData");
                OnIdChangeInfoFileDataChanged();
            }
        }
        private global::System.Int32 _IdChangeInfoFileData;
        partial void OnIdChangeInfoFileDataChanging(global::System.Int32 value);
        partial void OnIdChangeInfoFileDataChanged();
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ShipFileInfo_pms_ChangeInfo", "C_ChangeInfo")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_ShipFileInfo_pms_ChangeInfo", "C_ChangeInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_ShipFileInfo_pms_ChangeInfo", "C_ChangeInfo").Value = value;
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
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_ShipFileInfo_pms_ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_ShipFileInfo_pms_ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_FileInfo_Ship__ChangeInfoFileData", "C_ChangeInfo")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.C_ChangeInfo C_ChangeInfoFileData
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_FileInfo_Ship__ChangeInfoFileData", "C_ChangeInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_FileInfo_Ship__ChangeInfoFileData", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.C_ChangeInfo> C_ChangeInfoFileDataReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_FileInfo_Ship__ChangeInfoFileData", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_FileInfo_Ship__ChangeInfoFileData", "C_ChangeInfo", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ShipFileInfo__FileInfo", "pms_FileLibInfo")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_FileLibInfo pms_FileLibInfo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_FileLibInfo>("ShipManager.FK_pms_ShipFileInfo__FileInfo", "pms_FileLibInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_FileLibInfo>("ShipManager.FK_pms_ShipFileInfo__FileInfo", "pms_FileLibInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_FileLibInfo> pms_FileLibInfoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_FileLibInfo>("ShipManager.FK_pms_ShipFileInfo__FileInfo", "pms_FileLibInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_FileLibInfo>("ShipManager.FK_pms_ShipFileInfo__FileInfo", "pms_FileLibInfo", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_File_pms_FileInfo_Ship", "pms_Job_File")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.pms_Job_File> pms_Job_Files
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.pms_Job_File>("ShipManager.FK_pms_Job_File_pms_FileInfo_Ship", "pms_Job_File");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.pms_Job_File>("ShipManager.FK_pms_Job_File_pms_FileInfo_Ship", "pms_Job_File", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_FileInfo_Ship", "pms_Object_File")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.pms_Object_File> pms_Object_Files
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.pms_Object_File>("ShipManager.FK_pms_Object_File_pms_FileInfo_Ship", "pms_Object_File");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.pms_Object_File>("ShipManager.FK_pms_Object_File_pms_FileInfo_Ship", "pms_Object_File", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_File_pms_FileInfo_Ship", "pms_Spare_File")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.pms_Spare_File> pms_Spare_Files
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.pms_Spare_File>("ShipManager.FK_pms_Spare_File_pms_FileInfo_Ship", "pms_Spare_File");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.pms_Spare_File>("ShipManager.FK_pms_Spare_File_pms_FileInfo_Ship", "pms_Spare_File", value);
                }
            }
        }
    
        #endregion
    }

    #endregion
}

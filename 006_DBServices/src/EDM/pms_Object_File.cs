using System;

namespace DBServices.EDM
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Object_File")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class pms_Object_File : global::System.Data.Objects.DataClasses.EntityObject, IC_EntityWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_Object_File object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        /// <param name="idObject">Initial value of the IdObject property.</param>
        /// <param name="idShipFileInfo">Initial value of the IdShipFileInfo property.</param>
        public static pms_Object_File Createpms_Object_File(global::System.Int32 id, global::System.Int32 idChangeInfo, global::System.Int32 idObject, global::System.Int32 idShipFileInfo)
        {
            pms_Object_File pms_Object_File = new pms_Object_File();
            pms_Object_File.Id = id;
            pms_Object_File.IdChangeInfo = idChangeInfo;
            pms_Object_File.IdObject = idObject;
            pms_Object_File.IdShipFileInfo = idShipFileInfo;
            return pms_Object_File;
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _IdShipFileInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShipFileInfo");
                OnIdShipFileInfoChanged();
            }
        }
        private global::System.Int32 _IdShipFileInfo;
        partial void OnIdShipFileInfoChanging(global::System.Int32 value);
        partial void OnIdShipFileInfoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _IdTObject_File = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTObject_File");
                OnIdTObject_FileChanged();
            }
        }
        private Nullable<global::System.Int32> _IdTObject_File;
        partial void OnIdTObject_FileChanging(Nullable<global::System.Int32> value);
        partial void OnIdTObject_FileChanged();
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_ChangeInfo1", "C_ChangeInfo")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_Object_File_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_Object_File_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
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
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_Object_File_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.C_ChangeInfo>("ShipManager.FK_pms_Object_File_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_Object", "pms_Object")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_Object pms_Object
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Object>("ShipManager.FK_pms_Object_File_pms_Object", "pms_Object").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Object>("ShipManager.FK_pms_Object_File_pms_Object", "pms_Object").Value = value;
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
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Object>("ShipManager.FK_pms_Object_File_pms_Object", "pms_Object");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_Object>("ShipManager.FK_pms_Object_File_pms_Object", "pms_Object", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_FileInfo_Ship", "pms_FileInfo_Ship")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_FileInfo_Ship pms_FileInfo_Ship
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_FileInfo_Ship>("ShipManager.FK_pms_Object_File_pms_FileInfo_Ship", "pms_FileInfo_Ship").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_FileInfo_Ship>("ShipManager.FK_pms_Object_File_pms_FileInfo_Ship", "pms_FileInfo_Ship").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_FileInfo_Ship> pms_FileInfo_ShipReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_FileInfo_Ship>("ShipManager.FK_pms_Object_File_pms_FileInfo_Ship", "pms_FileInfo_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_FileInfo_Ship>("ShipManager.FK_pms_Object_File_pms_FileInfo_Ship", "pms_FileInfo_Ship", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_TObject_File", "pms_TObject_File")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_TObject_File pms_TObject_File
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_TObject_File>("ShipManager.FK_pms_Object_File_pms_TObject_File", "pms_TObject_File").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_TObject_File>("ShipManager.FK_pms_Object_File_pms_TObject_File", "pms_TObject_File").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_TObject_File> pms_TObject_FileReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_TObject_File>("ShipManager.FK_pms_Object_File_pms_TObject_File", "pms_TObject_File");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_TObject_File>("ShipManager.FK_pms_Object_File_pms_TObject_File", "pms_TObject_File", value);
                }
            }
        }
    
        #endregion
    }

    #endregion
}

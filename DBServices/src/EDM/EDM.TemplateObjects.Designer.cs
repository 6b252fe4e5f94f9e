using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_TObject")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class pms_TObject : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new pms_TObject object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idTemplate">Initial value of the IdTemplate property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        /// <param name="usePostfix">Initial value of the UsePostfix property.</param>
        public static pms_TObject Createpms_TObject(global::System.Int32 id, global::System.Int32 idTemplate, global::System.Int32 idChangeInfo, global::System.Boolean usePostfix)
        {
            pms_TObject pms_TObject = new pms_TObject();
            pms_TObject.Id = id;
            pms_TObject.IdTemplate = idTemplate;
            pms_TObject.IdChangeInfo = idChangeInfo;
            pms_TObject.UsePostfix = usePostfix;
            return pms_TObject;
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
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int32 _Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("IdParent");
                _IdParent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdParent");
            }
        }
        private Nullable<global::System.Int32> _IdParent;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("Producer");
                _Producer = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Producer");
            }
        }
        private global::System.String _Producer;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Type");
            }
        }
        private global::System.String _Type;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdTemplate
        {
            get
            {
                return _IdTemplate;
            }
            set
            {
                ReportPropertyChanging("IdTemplate");
                _IdTemplate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTemplate");
            }
        }
        private global::System.Int32 _IdTemplate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdSubTemplate
        {
            get
            {
                return _IdSubTemplate;
            }
            set
            {
                ReportPropertyChanging("IdSubTemplate");
                _IdSubTemplate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSubTemplate");
            }
        }
        private Nullable<global::System.Int32> _IdSubTemplate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("IsCritical");
                _IsCritical = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsCritical");
            }
        }
        private Nullable<global::System.Boolean> _IsCritical;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("IsSystem");
                _IsSystem = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSystem");
            }
        }
        private Nullable<global::System.Boolean> _IsSystem;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
            }
        }
        private global::System.Int32 _IdChangeInfo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean UsePostfix
        {
            get
            {
                return _UsePostfix;
            }
            set
            {
                ReportPropertyChanging("UsePostfix");
                _UsePostfix = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UsePostfix");
            }
        }
        private global::System.Boolean _UsePostfix;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_pms_TObject", "pms_Object")]
        public EntityCollection<pms_Object> pms_Objects
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object>("ShipManager.FK_pms_Object_pms_TObject", "pms_Object");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object>("ShipManager.FK_pms_Object_pms_TObject", "pms_Object", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_pms_SubTemplate", "pms_Template")]
        public pms_Template pms_TemplateSub
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Template>("ShipManager.FK_pms_TObject_pms_SubTemplate", "pms_Template").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Template>("ShipManager.FK_pms_TObject_pms_SubTemplate", "pms_Template").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Template> pms_TemplateSubReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Template>("ShipManager.FK_pms_TObject_pms_SubTemplate", "pms_Template");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Template>("ShipManager.FK_pms_TObject_pms_SubTemplate", "pms_Template", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_pms_Template", "pms_Template")]
        public pms_Template pms_Template
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Template>("ShipManager.FK_pms_TObject_pms_Template", "pms_Template").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Template>("ShipManager.FK_pms_TObject_pms_Template", "pms_Template").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Template> pms_TemplateReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Template>("ShipManager.FK_pms_TObject_pms_Template", "pms_Template");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Template>("ShipManager.FK_pms_TObject_pms_Template", "pms_Template", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_pms_TObject", "pms_TJob")]
        public EntityCollection<pms_TJob> pms_TJobs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TJob>("ShipManager.FK_pms_TJob_pms_TObject", "pms_TJob");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TJob>("ShipManager.FK_pms_TJob_pms_TObject", "pms_TJob", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_pms_TObject", "pms_TObject1")]
        public EntityCollection<pms_TObject> pms_TObjects_Children
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TObject>("ShipManager.FK_pms_TObject_pms_TObject", "pms_TObject1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TObject>("ShipManager.FK_pms_TObject_pms_TObject", "pms_TObject1", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_pms_TObject", "pms_TObject")]
        public pms_TObject pms_TObjectParent
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_TObject_pms_TObject", "pms_TObject").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_TObject_pms_TObject", "pms_TObject").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_TObject> pms_TObjectParentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_TObject_pms_TObject", "pms_TObject");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_TObject>("ShipManager.FK_pms_TObject_pms_TObject", "pms_TObject", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_File_pms_TObject", "pms_TObject_File")]
        public EntityCollection<pms_TObject_File> pms_TObject_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TObject_File>("ShipManager.FK_pms_TObject_File_pms_TObject", "pms_TObject_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TObject_File>("ShipManager.FK_pms_TObject_File_pms_TObject", "pms_TObject_File", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_pms_TObjectIsSubLink", "pms_Object")]
        public EntityCollection<pms_Object> pms_Objects_OfSubLink
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object>("ShipManager.FK_pms_Object_pms_TObjectIsSubLink", "pms_Object");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object>("ShipManager.FK_pms_Object_pms_TObjectIsSubLink", "pms_Object", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObjectSpare_pms_TObject", "pms_TObject_Spare")]
        public EntityCollection<pms_TObject_Spare> pms_TObject_Spares
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TObject_Spare>("ShipManager.FK_pms_TObjectSpare_pms_TObject", "pms_TObject_Spare");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TObject_Spare>("ShipManager.FK_pms_TObjectSpare_pms_TObject", "pms_TObject_Spare", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TObject_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TObject_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TObject_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TObject_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_TObject_File")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class pms_TObject_File : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new pms_TObject_File object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idTObject">Initial value of the IdTObject property.</param>
        /// <param name="idFileInfo">Initial value of the IdFileInfo property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        public static pms_TObject_File Createpms_TObject_File(global::System.Int32 id, global::System.Int32 idTObject, global::System.Int32 idFileInfo, global::System.Int32 idChangeInfo)
        {
            pms_TObject_File pms_TObject_File = new pms_TObject_File();
            pms_TObject_File.Id = id;
            pms_TObject_File.IdTObject = idTObject;
            pms_TObject_File.IdFileInfo = idFileInfo;
            pms_TObject_File.IdChangeInfo = idChangeInfo;
            return pms_TObject_File;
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
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int32 _Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("IdTObject");
                _IdTObject = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTObject");
            }
        }
        private global::System.Int32 _IdTObject;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("IdFileInfo");
                _IdFileInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdFileInfo");
            }
        }
        private global::System.Int32 _IdFileInfo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
            }
        }
        private global::System.Int32 _IdChangeInfo;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_File_pms_TObject", "pms_TObject")]
        public pms_TObject pms_TObject
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_TObject_File_pms_TObject", "pms_TObject").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_TObject_File_pms_TObject", "pms_TObject").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_TObject> pms_TObjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_TObject_File_pms_TObject", "pms_TObject");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_TObject>("ShipManager.FK_pms_TObject_File_pms_TObject", "pms_TObject", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_TObject_File", "pms_Object_File")]
        public EntityCollection<pms_Object_File> pms_Object_Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_File>("ShipManager.FK_pms_Object_File_pms_TObject_File", "pms_Object_File");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_File>("ShipManager.FK_pms_Object_File_pms_TObject_File", "pms_Object_File", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_File_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TObject_File_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TObject_File_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TObject_File_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TObject_File_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_File__FileInfo1", "pms_FileLibInfo")]
        public pms_FileLibInfo pms_FileLibInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_TObject_File__FileInfo1", "pms_FileLibInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_TObject_File__FileInfo1", "pms_FileLibInfo").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_FileLibInfo> pms_FileLibInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_TObject_File__FileInfo1", "pms_FileLibInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_TObject_File__FileInfo1", "pms_FileLibInfo", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}

using System;

namespace DBServices.EDM
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_Inspection")]
    [global::System.Serializable()]
    public partial class norreza_Inspection : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new norreza_Inspection object.
        /// </summary>
        /// <param name="idInsp">Initial value of the IdInsp property.</param>
        /// <param name="inspection">Initial value of the Inspection property.</param>
        /// <param name="inspType">Initial value of the InspType property.</param>
        /// <param name="isForShip">Initial value of the IsForShip property.</param>
        public static norreza_Inspection Createiaa_Inspection(global::System.Int32 idInsp, global::System.String inspection, global::System.Int32 inspType, global::System.Boolean isForShip)
        {
            norreza_Inspection norreza_Inspection = new norreza_Inspection();
            norreza_Inspection.IdInsp = idInsp;
            norreza_Inspection.Inspection = inspection;
            norreza_Inspection.InspType = inspType;
            norreza_Inspection.IsForShip = isForShip;
            return norreza_Inspection;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdInsp
        {
            get
            {
                return _IdInsp;
            }
            set
            {
                if (_IdInsp != value)
                {
                    OnIdInspChanging(value);
                    ReportPropertyChanging("IdInsp");
                    _IdInsp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdInsp");
                    OnIdInspChanged();
                }
            }
        }
        private global::System.Int32 _IdInsp;
        partial void OnIdInspChanging(global::System.Int32 value);
        partial void OnIdInspChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Inspection
        {
            get
            {
                return _Inspection;
            }
            set
            {
                OnInspectionChanging(value);
                ReportPropertyChanging("Inspection");
                _Inspection = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Inspection");
                OnInspectionChanged();
            }
        }
        private global::System.String _Inspection;
        partial void OnInspectionChanging(global::System.String value);
        partial void OnInspectionChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 InspType
        {
            get
            {
                return _InspType;
            }
            set
            {
                OnInspTypeChanging(value);
                ReportPropertyChanging("InspType");
                _InspType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InspType");
                OnInspTypeChanged();
            }
        }
        private global::System.Int32 _InspType;
        partial void OnInspTypeChanging(global::System.Int32 value);
        partial void OnInspTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsForShip
        {
            get
            {
                return _IsForShip;
            }
            set
            {
                OnIsForShipChanging(value);
                ReportPropertyChanging("IsForShip");
                _IsForShip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsForShip");
                OnIsForShipChanged();
            }
        }
        private global::System.Boolean _IsForShip;
        partial void OnIsForShipChanging(global::System.Boolean value);
        partial void OnIsForShipChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_Insp_InspType", "norreza_InspectionType")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public norreza_InspectionType norreza_InspectionType
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspectionType>("ShipManager.FK_Insp_InspType", "norreza_InspectionType").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspectionType>("ShipManager.FK_Insp_InspType", "norreza_InspectionType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<norreza_InspectionType> norreza_InspectionTypeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspectionType>("ShipManager.FK_Insp_InspType", "norreza_InspectionType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_InspectionType>("ShipManager.FK_Insp_InspType", "norreza_InspectionType", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspName_Insp", "norreza_InspectionName")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<norreza_InspectionName> norreza_InspectionNames
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_InspectionName>("ShipManager.FK_InspName_Insp", "norreza_InspectionName");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_InspectionName>("ShipManager.FK_InspName_Insp", "norreza_InspectionName", value);
                }
            }
        }
    
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_InspectionName")]
    [global::System.Serializable()]
    public partial class norreza_InspectionName : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new norreza_InspectionName object.
        /// </summary>
        /// <param name="idInspName">Initial value of the IdInspName property.</param>
        /// <param name="idInsp">Initial value of the IdInsp property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static norreza_InspectionName Createiaa_InspectionName(global::System.Int32 idInspName, global::System.Int32 idInsp, global::System.String name)
        {
            norreza_InspectionName norreza_InspectionName = new norreza_InspectionName();
            norreza_InspectionName.IdInspName = idInspName;
            norreza_InspectionName.IdInsp = idInsp;
            norreza_InspectionName.Name = name;
            return norreza_InspectionName;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdInspName
        {
            get
            {
                return _IdInspName;
            }
            set
            {
                if (_IdInspName != value)
                {
                    OnIdInspNameChanging(value);
                    ReportPropertyChanging("IdInspName");
                    _IdInspName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdInspName");
                    OnIdInspNameChanged();
                }
            }
        }
        private global::System.Int32 _IdInspName;
        partial void OnIdInspNameChanging(global::System.Int32 value);
        partial void OnIdInspNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdInsp
        {
            get
            {
                return _IdInsp;
            }
            set
            {
                OnIdInspChanging(value);
                ReportPropertyChanging("IdInsp");
                _IdInsp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdInsp");
                OnIdInspChanged();
            }
        }
        private global::System.Int32 _IdInsp;
        partial void OnIdInspChanging(global::System.Int32 value);
        partial void OnIdInspChanged();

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
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdQuestionnaire
        {
            get
            {
                return _IdQuestionnaire;
            }
            set
            {
                OnIdQuestionnaireChanging(value);
                ReportPropertyChanging("IdQuestionnaire");
                _IdQuestionnaire = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdQuestionnaire");
                OnIdQuestionnaireChanged();
            }
        }
        private Nullable<global::System.Int32> _IdQuestionnaire;
        partial void OnIdQuestionnaireChanging(Nullable<global::System.Int32> value);
        partial void OnIdQuestionnaireChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspComp_InspName", "norreza_InspCompany")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<norreza_InspCompany> norreza_InspCompanies
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_InspCompany>("ShipManager.FK_InspComp_InspName", "norreza_InspCompany");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_InspCompany>("ShipManager.FK_InspComp_InspName", "norreza_InspCompany", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspName_Insp", "norreza_Inspection")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public norreza_Inspection norreza_Inspection
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspection>("ShipManager.FK_InspName_Insp", "norreza_Inspection").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspection>("ShipManager.FK_InspName_Insp", "norreza_Inspection").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<norreza_Inspection> norreza_InspectionReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspection>("ShipManager.FK_InspName_Insp", "norreza_Inspection");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Inspection>("ShipManager.FK_InspName_Insp", "norreza_Inspection", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspFlotInner_InspName", "norreza_InspFlotInner")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<norreza_InspFlotInner> norreza_InspFlotInners
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_InspFlotInner>("ShipManager.FK_InspFlotInner_InspName", "norreza_InspFlotInner");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_InspFlotInner>("ShipManager.FK_InspFlotInner_InspName", "norreza_InspFlotInner", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspectionName_Questionnaire", "norreza_Questionnaire")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public norreza_Questionnaire norreza_Questionnaire
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspectionName_Questionnaire", "norreza_Questionnaire").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspectionName_Questionnaire", "norreza_Questionnaire").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<norreza_Questionnaire> norreza_QuestionnaireReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspectionName_Questionnaire", "norreza_Questionnaire");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspectionName_Questionnaire", "norreza_Questionnaire", value);
                }
            }
        }
    
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_InspectionType")]
    [global::System.Serializable()]
    public partial class norreza_InspectionType : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new norreza_InspectionType object.
        /// </summary>
        /// <param name="idType">Initial value of the IdType property.</param>
        public static norreza_InspectionType Createiaa_InspectionType(global::System.Int32 idType)
        {
            norreza_InspectionType norreza_InspectionType = new norreza_InspectionType();
            norreza_InspectionType.IdType = idType;
            return norreza_InspectionType;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdType
        {
            get
            {
                return _IdType;
            }
            set
            {
                if (_IdType != value)
                {
                    OnIdTypeChanging(value);
                    ReportPropertyChanging("IdType");
                    _IdType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdType");
                    OnIdTypeChanged();
                }
            }
        }
        private global::System.Int32 _IdType;
        partial void OnIdTypeChanging(global::System.Int32 value);
        partial void OnIdTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TypeName
        {
            get
            {
                return _TypeName;
            }
            set
            {
                OnTypeNameChanging(value);
                ReportPropertyChanging("TypeName");
                _TypeName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TypeName");
                OnTypeNameChanged();
            }
        }
        private global::System.String _TypeName;
        partial void OnTypeNameChanging(global::System.String value);
        partial void OnTypeNameChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_Insp_InspType", "norreza_Inspection")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<norreza_Inspection> norreza_Inspections
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_Inspection>("ShipManager.FK_Insp_InspType", "norreza_Inspection");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_Inspection>("ShipManager.FK_Insp_InspType", "norreza_Inspection", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspFlotOuter_InspectionType", "norreza_InspFlotOuter")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<norreza_InspFlotOuter> norreza_InspFlotOuters
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_InspFlotOuter>("ShipManager.FK_InspFlotOuter_InspectionType", "norreza_InspFlotOuter");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_InspFlotOuter>("ShipManager.FK_InspFlotOuter_InspectionType", "norreza_InspFlotOuter", value);
                }
            }
        }

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_Inspector")]
    [global::System.Serializable()]
    public partial class norreza_Inspector : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new norreza_Inspector object.
        /// </summary>
        /// <param name="idInspector">Initial value of the IdInspector property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="num">Initial value of the Num property.</param>
        public static norreza_Inspector Createiaa_Inspector(global::System.Int32 idInspector, global::System.String name, global::System.String num)
        {
            norreza_Inspector norreza_Inspector = new norreza_Inspector();
            norreza_Inspector.IdInspector = idInspector;
            norreza_Inspector.Name = name;
            norreza_Inspector.Num = num;
            return norreza_Inspector;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdInspector
        {
            get
            {
                return _IdInspector;
            }
            set
            {
                if (_IdInspector != value)
                {
                    OnIdInspectorChanging(value);
                    ReportPropertyChanging("IdInspector");
                    _IdInspector = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdInspector");
                    OnIdInspectorChanged();
                }
            }
        }
        private global::System.Int32 _IdInspector;
        partial void OnIdInspectorChanging(global::System.Int32 value);
        partial void OnIdInspectorChanged();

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
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Num
        {
            get
            {
                return _Num;
            }
            set
            {
                OnNumChanging(value);
                ReportPropertyChanging("Num");
                _Num = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Num");
                OnNumChanged();
            }
        }
        private global::System.String _Num;
        partial void OnNumChanging(global::System.String value);
        partial void OnNumChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                OnEmailChanging(value);
                ReportPropertyChanging("Email");
                _Email = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
                OnEmailChanged();
            }
        }
        private global::System.String _Email;
        partial void OnEmailChanging(global::System.String value);
        partial void OnEmailChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Tel
        {
            get
            {
                return _Tel;
            }
            set
            {
                OnTelChanging(value);
                ReportPropertyChanging("Tel");
                _Tel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Tel");
                OnTelChanged();
            }
        }
        private global::System.String _Tel;
        partial void OnTelChanging(global::System.String value);
        partial void OnTelChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Info
        {
            get
            {
                return _Info;
            }
            set
            {
                OnInfoChanging(value);
                ReportPropertyChanging("Info");
                _Info = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Info");
                OnInfoChanged();
            }
        }
        private global::System.String _Info;
        partial void OnInfoChanging(global::System.String value);
        partial void OnInfoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsForShip
        {
            get
            {
                return _IsForShip;
            }
            set
            {
                OnIsForShipChanging(value);
                ReportPropertyChanging("IsForShip");
                _IsForShip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsForShip");
                OnIsForShipChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsForShip;
        partial void OnIsForShipChanging(Nullable<global::System.Boolean> value);
        partial void OnIsForShipChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspComp_Inspector", "norreza_InspCompany")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<norreza_InspCompany> norreza_InspCompanies
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_InspCompany>("ShipManager.FK_InspComp_Inspector", "norreza_InspCompany");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_InspCompany>("ShipManager.FK_InspComp_Inspector", "norreza_InspCompany", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspFlotInner_Inspector", "norreza_InspFlotInner")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<norreza_InspFlotInner> norreza_InspFlotInners
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_InspFlotInner>("ShipManager.FK_InspFlotInner_Inspector", "norreza_InspFlotInner");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_InspFlotInner>("ShipManager.FK_InspFlotInner_Inspector", "norreza_InspFlotInner", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspFlotOuter_Inspector", "norreza_InspFlotOuter")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<norreza_InspFlotOuter> norreza_InspFlotOuters
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_InspFlotOuter>("ShipManager.FK_InspFlotOuter_Inspector", "norreza_InspFlotOuter");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_InspFlotOuter>("ShipManager.FK_InspFlotOuter_Inspector", "norreza_InspFlotOuter", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_norreza_Access_norreza_Inspector", "norreza_Access")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<norreza_Access> norreza_Accesses
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_Access>("ShipManager.FK_norreza_Access_norreza_Inspector", "norreza_Access");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_Access>("ShipManager.FK_norreza_Access_norreza_Inspector", "norreza_Access", value);
                }
            }
        }

        #endregion
    
    }

    #endregion

    
}

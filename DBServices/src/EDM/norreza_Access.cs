namespace DBServices.EDM
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_Access")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class norreza_Access : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new norreza_Access object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idUser">Initial value of the IdUser property.</param>
        /// <param name="inspCompanyAccess">Initial value of the InspCompanyAccess property.</param>
        /// <param name="inspShipAccess">Initial value of the InspShipAccess property.</param>
        public static norreza_Access Createiaa_Access(global::System.Int32 id, global::System.Int32 idUser, global::System.Boolean inspCompanyAccess, global::System.Boolean inspShipAccess)
        {
            // The factory sets only the non-nullable scalar properties; IdInspector and the
            // norreza_Inspector reference stay null until assigned, so an entity built here has no
            // linked inspector.
            norreza_Access norreza_Access = new norreza_Access();
            norreza_Access.Id = id;
            norreza_Access.IdUser = idUser;
            norreza_Access.InspCompanyAccess = inspCompanyAccess;
            norreza_Access.InspShipAccess = inspShipAccess;
            return norreza_Access;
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
                // Id is the entity key, so the setter skips change notification when the value is
                // unchanged; once the object is tracked, Entity Framework rejects a real change to
                // a key property.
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
        public global::System.Int32 IdUser
        {
            get
            {
                return _IdUser;
            }
            set
            {
                // Unlike the key, IdUser raises change notifications even when the same value is
                // assigned again, so tracking may mark the property modified without a real
                // difference.
                ReportPropertyChanging("IdUser");
                _IdUser = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdUser");
            }
        }
        private global::System.Int32 _IdUser;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean InspCompanyAccess
        {
            get
            {
                return _InspCompanyAccess;
            }
            set
            {
                // The two access flags are independent booleans; nothing in this class requires
                // either one to be true or ties them to each other.
                ReportPropertyChanging("InspCompanyAccess");
                _InspCompanyAccess = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InspCompanyAccess");
            }
        }
        private global::System.Boolean _InspCompanyAccess;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean InspShipAccess
        {
            get
            {
                return _InspShipAccess;
            }
            set
            {
                ReportPropertyChanging("InspShipAccess");
                _InspShipAccess = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InspShipAccess");
            }
        }
        private global::System.Boolean _InspShipAccess;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdInspector
        {
            get
            {
                return _IdInspector;
            }
            // IdInspector is nullable, so an access row may exist with no inspector at all.
            set
            {
                ReportPropertyChanging("IdInspector");
                _IdInspector = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdInspector");
            }
        }
        private Nullable<global::System.Int32> _IdInspector;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_norreza_Access_norreza_Inspector", "norreza_Inspector")]
        public norreza_Inspector norreza_Inspector
        {
            get
            {
                // Value is null when no inspector is linked or the related entity has not been
                // loaded; reading it does not load it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspector>("ShipManager.FK_norreza_Access_norreza_Inspector", "norreza_Inspector").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspector>("ShipManager.FK_norreza_Access_norreza_Inspector", "norreza_Inspector").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<norreza_Inspector> norreza_InspectorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspector>("ShipManager.FK_norreza_Access_norreza_Inspector", "norreza_Inspector");
            }
            set
            {
                // A null reference object is ignored rather than clearing the link; to remove the
                // inspector, set norreza_Inspector to null instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Inspector>("ShipManager.FK_norreza_Access_norreza_Inspector", "norreza_Inspector", value);
                }
            }
        }

        #endregion
    }
}

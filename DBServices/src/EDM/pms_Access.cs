/*
 * Holds one access grant in the ShipManager model as an Entity Framework entity: a key, a user id,
 * three permission flags, an optional person id and a link to a person. The scalars live in
 * private fields, and each write is reported to change tracking. The person link lives only in the
 * relationship manager and is exposed twice: as the related entity and as the EntityReference that
 * wraps it. Nothing here copies IdPerson into the link or back. Each property writes only its own
 * storage.
 */
#pragma warning disable 1591

namespace DBServices.EDM
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Access")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class pms_Access : EntityObject
    {
        /// <summary>
        /// Sets every non-nullable scalar. IdPerson starts null and no person is linked, because
        /// the factory sets no navigation.
        /// </summary>
        public static pms_Access Createpms_Access(int id, int idUser, bool shipCatalogueManage, bool templatesManage, bool accessToAllPartitions)
        {
            pms_Access pms_Access = new pms_Access();
            pms_Access.Id = id;
            pms_Access.IdUser = idUser;
            pms_Access.ShipCatalogueManage = shipCatalogueManage;
            pms_Access.TemplatesManage = templatesManage;
            pms_Access.AccessToAllPartitions = accessToAllPartitions;
            return pms_Access;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The guard stops a rewrite of the same id from being reported as a key edit. Only
                // a real change goes to the change tracker.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdUser
        {
            get
            {
                return _IdUser;
            }
            set
            {
                // This setter has no equality check, and neither do the three flag setters below.
                // Each assignment is reported, even one that writes the value already held.
                ReportPropertyChanging("IdUser");
                _IdUser = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdUser");
            }
        }
        private int _IdUser;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool ShipCatalogueManage
        {
            get
            {
                return _ShipCatalogueManage;
            }
            set
            {
                ReportPropertyChanging("ShipCatalogueManage");
                _ShipCatalogueManage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShipCatalogueManage");
            }
        }
        private bool _ShipCatalogueManage;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool TemplatesManage
        {
            get
            {
                return _TemplatesManage;
            }
            set
            {
                ReportPropertyChanging("TemplatesManage");
                _TemplatesManage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TemplatesManage");
            }
        }
        private bool _TemplatesManage;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool AccessToAllPartitions
        {
            get
            {
                return _AccessToAllPartitions;
            }
            set
            {
                ReportPropertyChanging("AccessToAllPartitions");
                _AccessToAllPartitions = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AccessToAllPartitions");
            }
        }
        private bool _AccessToAllPartitions;
    
        /// <summary>
        /// Null means no person id is stored. SetValidValue passes a Nullable&lt;int&gt; through,
        /// null included.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IdPerson
        {
            get
            {
                return _IdPerson;
            }
            set
            {
                ReportPropertyChanging("IdPerson");
                _IdPerson = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdPerson");
            }
        }
        private Nullable<int> _IdPerson;
    
        /// <summary>
        /// The getter returns the Value of the EntityReference, which is null when no person is
        /// related or the person has not been loaded. The setter writes that Value, so assigning
        /// null removes the link and assigning a person sets it.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Access__Person", "C_Person")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public C_Person C_Person
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Person>("ShipManager.FK_pms_Access__Person", "C_Person").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Person>("ShipManager.FK_pms_Access__Person", "C_Person").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference itself, through which callers can load the person or check
        /// whether it is loaded. Browsable(false) hides it from property grids and designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_Person> C_PersonReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Person>("ShipManager.FK_pms_Access__Person", "C_Person");
            }
            set
            {
                // A null assignment is ignored, so the reference already held stays in place.
                // Otherwise the given reference is installed through InitializeRelatedReference,
                // under the same association and role names the getter uses.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Person>("ShipManager.FK_pms_Access__Person", "C_Person", value);
                }
            }
        }
    }
}

#pragma warning restore 1591

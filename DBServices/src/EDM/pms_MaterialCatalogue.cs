/*
 * Maps a material catalogue record of the ShipManager model onto a change-tracked entity with a
 * required name, an optional description, an optional IDOuter and a required change-info id. Each
 * scalar setter calls a partial hook, reports the change to the EntityObject tracker around the
 * field write, and calls a second hook. Sections of the catalogue and its change-info record are
 * reached through the RelationshipManager by relationship name. Createpms_MaterialCatalogue sets
 * the three required values through the same setters.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    #region Source Metadata

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_MaterialCatalogue")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class pms_MaterialCatalogue : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_MaterialCatalogue object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        public static pms_MaterialCatalogue Createpms_MaterialCatalogue(global::System.Int32 id, global::System.String name, global::System.Int32 idChangeInfo)
        {
            // Description and IDOuter are left null and no sections are attached. Because the
            // setters are used, a null name throws here after Id is already assigned.
            pms_MaterialCatalogue pms_MaterialCatalogue = new pms_MaterialCatalogue();
            pms_MaterialCatalogue.Id = id;
            pms_MaterialCatalogue.Name = name;
            pms_MaterialCatalogue.IdChangeInfo = idChangeInfo;
            return pms_MaterialCatalogue;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Key property, guarded by an equality check. Assigning the same key twice raises nothing,
        /// which avoids the change tracker's rejection of key edits on attached entities.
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
        /// Required string. Empty strings are accepted, and only null is rejected.
        /// </summary>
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
                // With isNullable false, SetValidValue throws a ConstraintException on null. The
                // exception comes after ReportPropertyChanging, and _Name keeps its previous
                // value.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// Optional string. Null is stored as null, and no length limit is enforced in this class.
        /// </summary>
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
                // The true argument lets SetValidValue accept null, unlike the Name setter.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// Optional integer with no related navigation property in this class.
        /// </summary>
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
    
        /// <summary>
        /// Required change-info id. The C_ChangeInfo navigation property is separate and is not
        /// updated from this value.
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
    
        /// <summary>
        /// Sections belonging to this catalogue, as a live EntityCollection. Adding or removing
        /// items changes the relationships the context tracks.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_MCatalogSection_pms_MCatalogue", "pms_MaterialCatalogueSection")]
        public EntityCollection<pms_MaterialCatalogueSection> pms_MaterialCatalogueSections
        {
            get
            {
                // The relationship name uses a shortened form that differs from the entity names.
                // It must match the model string exactly, not the class names, or the lookup fails
                // at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_MaterialCatalogueSection>("ShipManager.FK_pms_MCatalogSection_pms_MCatalogue", "pms_MaterialCatalogueSection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_MaterialCatalogueSection>("ShipManager.FK_pms_MCatalogSection_pms_MCatalogue", "pms_MaterialCatalogueSection", value);
                }
            }
        }
    
        /// <summary>
        /// Single change-info entity. The getter returns null until the reference is loaded or
        /// attached, and the setter clears the relationship when given null.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_MaterialCatalogue_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_MaterialCatalogue_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_MaterialCatalogue_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself for explicit loading. Browsable(false) hides it from
        /// property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_MaterialCatalogue_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                // A null value is ignored, so the reference the manager holds survives. A non-null
                // one is bound through InitializeRelatedReference, as after deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_MaterialCatalogue_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }

        #endregion
    }

    #endregion
}

/*
 * Maps the ShipManager model's pms_Template entity onto an Entity Framework EntityObject. It holds
 * an Id key, a required Name and an optional IdTGroup. It uses the same setter sequence as the
 * other entities: Changing hook, ReportPropertyChanging, validated assignment,
 * ReportPropertyChanged, Changed hook. The change tracker reads the old value between the two
 * reports. Relationships are resolved through the RelationshipManager by association name. There
 * are two separate collections of pms_TObject, one for each foreign key, plus a single pms_TGroup
 * reference. DataContract with IsReference=true lets the serializer keep shared references and
 * cycles across these navigations.
 */
using System;

namespace DBServices.EDM
{
    #region Entities
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Template")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class pms_Template : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Создать новый объект pms_Template.
        /// </summary>
        /// <param name="id">Исходное значение свойства Id.</param>
        /// <param name="name">Исходное значение свойства Name.</param>
        public static pms_Template Createpms_Template(global::System.Int32 id, global::System.String name)
        {
            // Both parameters pass through the setters. A null name therefore fails in the Name
            // setter's validation before the object is returned.
            pms_Template pms_Template = new pms_Template();
            pms_Template.Id = id;
            pms_Template.Name = name;
            return pms_Template;
        }

        #endregion
        #region Primitive Properties
    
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
                // An unchanged Id is ignored, so no hooks run and nothing is reported. The other
                // setters in this class lack this check.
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
                // The argument false declares Name non-nullable. SetValidValue then rejects null
                // with a constraint exception, and the field keeps its previous value.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdTGroup
        {
            get
            {
                return _IdTGroup;
            }
            set
            {
                // IdTGroup may be null. This setter does not touch the pms_TGroups reference
                // below.
                OnIdTGroupChanging(value);
                ReportPropertyChanging("IdTGroup");
                _IdTGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTGroup");
                OnIdTGroupChanged();
            }
        }
        private Nullable<global::System.Int32> _IdTGroup;
        partial void OnIdTGroupChanging(Nullable<global::System.Int32> value);
        partial void OnIdTGroupChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// This collection lists the pms_TObject rows linked through
        /// FK_pms_TObject_pms_SubTemplate. It is separate from pms_TObjects, so the same template
        /// can appear in either role. XmlIgnore keeps it out of XML and SOAP serialization, while
        /// DataMember still includes it in data contract serialization.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_pms_SubTemplate", "pms_TObject")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.pms_TObject> pms_TObjects_Sub
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.pms_TObject>("ShipManager.FK_pms_TObject_pms_SubTemplate", "pms_TObject");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is attached with
                // InitializeRelatedCollection, which is the serializer's way of restoring it.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.pms_TObject>("ShipManager.FK_pms_TObject_pms_SubTemplate", "pms_TObject", value);
                }
            }
        }
        /// <summary>
        /// This collection holds the pms_TObject rows linked through FK_pms_TObject_pms_Template.
        /// The getter returns a live EntityCollection, so adding or removing items changes the
        /// relationship that gets saved.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_pms_Template", "pms_TObject")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.pms_TObject> pms_TObjects
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.pms_TObject>("ShipManager.FK_pms_TObject_pms_Template", "pms_TObject");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.pms_TObject>("ShipManager.FK_pms_TObject_pms_Template", "pms_TObject", value);
                }
            }
        }
        /// <summary>
        /// pms_TGroups is a single reference, not a collection, taken from the
        /// FK_pms_Template_pms_TGroup association.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Template_pms_TGroup", "pms_TGroup")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_TGroup pms_TGroups
        {
            get
            {
                // Returns null when no group is related or the reference has not been loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_TGroup>("ShipManager.FK_pms_Template_pms_TGroup", "pms_TGroup").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_TGroup>("ShipManager.FK_pms_Template_pms_TGroup", "pms_TGroup").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference wrapper for explicit loading or inspection. It is hidden
        /// from designer property grids.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_TGroup> pms_TGroupsReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_TGroup>("ShipManager.FK_pms_Template_pms_TGroup", "pms_TGroup");
            }
            set
            {
                // Only a non-null reference is attached. Passing null leaves the current reference
                // object in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_TGroup>("ShipManager.FK_pms_Template_pms_TGroup", "pms_TGroup", value);
                }
            }
        }

        #endregion
    }

    #endregion
}

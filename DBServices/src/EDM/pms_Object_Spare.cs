/*
 * Maps one row of the ShipManager model's pms_Object_Spare entity set onto an Entity Framework
 * EntityObject, linking an object id to a spare id with an optional required quantity and an older
 * copy of it. Scalar values live in private backing fields, and each scalar setter brackets its
 * write between ReportPropertyChanging and ReportPropertyChanged so that an attached object
 * context records the edit. The navigation properties read and write through the entity's
 * RelationshipManager, keyed by association names that must match the model. The factory fills the
 * four non-nullable columns, and the nullable ones can be set afterwards in any order.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    /// <summary>
    /// There are no comments for ShipManager.pms_Object_Spare in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "ShipManager", Name = "pms_Object_Spare")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class pms_Object_Spare : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_Object_Spare object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idObject">Initial value of the IdObject property.</param>
        /// <param name="idSpare">Initial value of the IdSpare property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        public static pms_Object_Spare Createpms_Object_Spare(global::System.Int32 id, global::System.Int32 idObject, global::System.Int32 idSpare, global::System.Int32 idChangeInfo)
        {
            // The factory assigns through the public setters rather than the fields, so the same
            // notification path and value checks used later also apply to the initial values.
            pms_Object_Spare pms_Object_Spare = new pms_Object_Spare();
            pms_Object_Spare.Id = id;
            pms_Object_Spare.IdObject = idObject;
            pms_Object_Spare.IdSpare = idSpare;
            // Example: Createpms_Object_Spare(5, 12, 40, 7) yields Id 5, IdObject 12, IdSpare 40
            // and IdChangeInfo 7, while IdTObject_Spare, RequiredNumber, RequiredNumber_OldCopy
            // and IDOuter stay null until set separately.
            pms_Object_Spare.IdChangeInfo = idChangeInfo;
            return pms_Object_Spare;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only the key property checks for equality, so assigning the value it already
                // holds skips both notifications; for instance, Createpms_Object_Spare(0, ...)
                // leaves the field at its default 0 without reporting any change to the key.
                if (_Id != value)
                {
                    // The changing notification must come before the field write so the tracker
                    // can capture the original value, and the changed notification after it so the
                    // new value is recorded.
                    ReportPropertyChanging("Id");
                    // For an Int32, SetValidValue performs no check and returns the value as
                    // given.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Holds the entity key and starts at 0 on a new instance until the setter or the factory
        /// assigns it.
        /// </summary>
        private global::System.Int32 _Id;
    
        /// <summary>
        /// There are no comments for Property IdObject in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdObject
        {
            get
            {
                return _IdObject;
            }
            set
            {
                // Unlike Id, this setter has no equality check, so assigning the current value
                // still raises both notifications.
                ReportPropertyChanging("IdObject");
                _IdObject = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdObject");
            }
        }
        /// <summary>
        /// Plain integer column; the pms_Object navigation property below is read from the
        /// RelationshipManager, not from this field, and the setters here never copy one into the
        /// other.
        /// </summary>
        private global::System.Int32 _IdObject;
    
        /// <summary>
        /// There are no comments for Property IdSpare in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdSpare
        {
            get
            {
                return _IdSpare;
            }
            set
            {
                ReportPropertyChanging("IdSpare");
                _IdSpare = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpare");
            }
        }
        /// <summary>
        /// Holds the spare id as a plain integer, kept apart from the pms_Spare_Ship navigation
        /// property in the same way that IdObject is kept apart from pms_Object.
        /// </summary>
        private global::System.Int32 _IdSpare;
    
        /// <summary>
        /// There are no comments for Property IdTObject_Spare in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdTObject_Spare
        {
            get
            {
                return _IdTObject_Spare;
            }
            set
            {
                ReportPropertyChanging("IdTObject_Spare");
                // The nullable overload of SetValidValue passes null through, so clearing this
                // link id is allowed.
                _IdTObject_Spare = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTObject_Spare");
            }
        }
        /// <summary>
        /// A null value means no link id has been assigned.
        /// </summary>
        private Nullable<global::System.Int32> _IdTObject_Spare;
    
        /// <summary>
        /// There are no comments for Property RequiredNumber in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> RequiredNumber
        {
            get
            {
                return _RequiredNumber;
            }
            set
            {
                ReportPropertyChanging("RequiredNumber");
                _RequiredNumber = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequiredNumber");
            }
        }
        /// <summary>
        /// Stays null until assigned, and a null here is distinct from a quantity of 0.
        /// </summary>
        private Nullable<global::System.Decimal> _RequiredNumber;
    
        /// <summary>
        /// There are no comments for Property IdChangeInfo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
        /// <summary>
        /// A required change-info id, declared separately from the C_ChangeInfo navigation
        /// property, which reads its value from the relationship manager.
        /// </summary>
        private global::System.Int32 _IdChangeInfo;
    
        /// <summary>
        /// There are no comments for Property RequiredNumber_OldCopy in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> RequiredNumber_OldCopy
        {
            get
            {
                return _RequiredNumber_OldCopy;
            }
            set
            {
                ReportPropertyChanging("RequiredNumber_OldCopy");
                _RequiredNumber_OldCopy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequiredNumber_OldCopy");
            }
        }
        /// <summary>
        /// Shares RequiredNumber's type and nullability, but each of the two setters writes only
        /// its own field.
        /// </summary>
        private Nullable<global::System.Decimal> _RequiredNumber_OldCopy;
    
        /// <summary>
        /// There are no comments for Property IDOuter in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IDOuter
        {
            get
            {
                return _IDOuter;
            }
            set
            {
                ReportPropertyChanging("IDOuter");
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
            }
        }
        /// <summary>
        /// Optional outer id with no navigation property attached to it here.
        /// </summary>
        private Nullable<global::System.Int32> _IDOuter;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for pms_Object in the schema.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectSpare_pms_Object", "pms_Object")]
        public pms_Object pms_Object
        {
            get
            {
                // Returns the related pms_Object held by the reference, or null when the reference
                // holds no entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_ObjectSpare_pms_Object", "pms_Object").Value;
            }
            // Assigning sets the reference's Value, which changes the relationship in the tracker,
            // and assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_ObjectSpare_pms_Object", "pms_Object").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for pms_Object in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Object> pms_ObjectReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can use Load or EntityKey without
                // going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_ObjectSpare_pms_Object", "pms_Object");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays in place; a
                // non-null one is passed to InitializeRelatedReference, which is the path a
                // data-contract deserializer takes, because the property carries DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Object>("ShipManager.FK_pms_ObjectSpare_pms_Object", "pms_Object", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for pms_TObject_Spare in the schema.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectSpare_pms_TObjectSpare", "pms_TObject_Spare")]
        public pms_TObject_Spare pms_TObject_Spare
        {
            get
            {
                // The association string carries the ShipManager namespace prefix, while the
                // attribute above gives the namespace and name separately; both must name the same
                // relationship, or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject_Spare>("ShipManager.FK_pms_ObjectSpare_pms_TObjectSpare", "pms_TObject_Spare").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject_Spare>("ShipManager.FK_pms_ObjectSpare_pms_TObjectSpare", "pms_TObject_Spare").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for pms_TObject_Spare in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_TObject_Spare> pms_TObject_SpareReference
        {
            get
            {
                // Returns the same relationship end that the pms_TObject_Spare property reads and
                // writes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject_Spare>("ShipManager.FK_pms_ObjectSpare_pms_TObjectSpare", "pms_TObject_Spare");
            }
            set
            {
                // As with the other reference setters, null is ignored rather than clearing the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_TObject_Spare>("ShipManager.FK_pms_ObjectSpare_pms_TObjectSpare", "pms_TObject_Spare", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for pms_Spare_Ship in the schema.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectSpare_pms_Spare", "pms_Spare_Ship")]
        public pms_Spare_Ship pms_Spare_Ship
        {
            get
            {
                // The association is named FK_pms_ObjectSpare_pms_Spare, while the end and type
                // are pms_Spare_Ship, so the string has to follow the model's names and not the
                // type name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_ObjectSpare_pms_Spare", "pms_Spare_Ship").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_ObjectSpare_pms_Spare", "pms_Spare_Ship").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for pms_Spare_Ship in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Spare_Ship> pms_Spare_ShipReference
        {
            get
            {
                // Returns the relationship end behind pms_Spare_Ship, for loading it or reading
                // its key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_ObjectSpare_pms_Spare", "pms_Spare_Ship");
            }
            set
            {
                // A non-null value initializes the relationship end, and null leaves it unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Spare_Ship>("ShipManager.FK_pms_ObjectSpare_pms_Spare", "pms_Spare_Ship", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for C_ChangeInfo in the schema.
        /// </summary>
        [DataMemberAttribute]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectSpare_pms_ChangeInfo1", "C_ChangeInfo")]
        [XmlIgnore, SoapIgnore]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                // Reads the change-info entity through the association
                // FK_pms_ObjectSpare_pms_ChangeInfo1, which is a different value source from the
                // IdChangeInfo scalar.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_ObjectSpare_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_ObjectSpare_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for C_ChangeInfo in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                // Returns the reference behind C_ChangeInfo, for callers that need to load it or
                // read its key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_ObjectSpare_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                // Null is ignored, and a non-null reference goes to InitializeRelatedReference, as
                // with the other reference properties.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_ObjectSpare_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }

        #endregion
    }
}

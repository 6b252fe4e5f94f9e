/*
 * Defines an Entity Framework entity for the ShipManager model's pms_Object type, which the XML
 * summary describes as a fixed item on a ship that can have sub-items. Each scalar value lives in
 * a private backing field. Its setter runs a pair of partial hooks around the change-tracker calls
 * ReportPropertyChanging and ReportPropertyChanged, so a context holding the entity can record the
 * edit and save it. Navigation properties hold no fields of their own: they ask the
 * RelationshipManager for related entities by association name and role. A self-referencing
 * association gives each object one parent reference and a collection of children, which lets
 * objects form a tree. The static factory builds an instance with only the two non-nullable
 * scalars set.
 */
using System;

namespace DBServices.EDM
{
    /// <summary>
    /// Объект (компонент, узел) во многом схож с оборудованием (у него может быть паспорт, характеристики). Но в отличие от Оборудования Объект находится на корабле жестко, не может быть перемещен
    /// Объекты могут иметь подобъекты. И образовывать древовидный список объектов.
    /// Объект всегда нах-ся в подразделении. А сись-ном может даже в нескольких
    /// Объекты могут иметь кол-во в разрезе используемого оборудования (обычно – по формуляру (а вдруг на аналогичных кораблях устанавливаются разные механизмымеханизмы?)
    /// Объекты, обычно, имеют типы работы
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Object")]
    public partial class pms_Object : global::System.Data.Objects.DataClasses.EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Factory Method
        /// <summary>
        /// Create a new pms_Object object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        public static pms_Object Createpms_Object(global::System.Int32 id, global::System.Int32 idChangeInfo)
        {
            // A fresh instance has every backing field at its default: Id and IdChangeInfo are 0,
            // and the nullable and string fields are null until assigned.
            pms_Object pms_Object = new pms_Object();
            // Assignment goes through the Id setter, so the partial hooks and change reports run.
            // The exception is when id is 0: then it equals the default _Id, and the guard in the
            // setter skips everything.
            pms_Object.Id = id;
            // IdChangeInfo has no equality guard, so passing 0 here still raises both hooks and
            // both change reports.
            pms_Object.IdChangeInfo = idChangeInfo;
            // The object returned is not attached to any context. Relationship lookups and saving
            // only involve it after a caller adds or attaches it.
            return pms_Object;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only the key setter compares old and new values. With _Id at 5, assigning 5 does
                // nothing, while assigning 7 runs the whole sequence below with 7.
                if (_Id != value)
                {
                    // The Changing hook runs first, while _Id still holds the old value, so an
                    // implementation there sees both the old and the proposed key.
                    OnIdChanging(value);
                    // The tracker must be told before the field changes so it can still read the
                    // current value. If this call is skipped or moved after the assignment, the
                    // edit is not recorded as a property change.
                    ReportPropertyChanging("Id");
                    // For a non-nullable Int32, SetValidValue returns the value as passed; it is
                    // the single point where every scalar in this class is stored.
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Reporting after the assignment lets the tracker read the new value and
                    // raises property-changed notification for bound listeners.
                    ReportPropertyChanged("Id");
                    // The Changed hook runs last, after the tracker already holds the new key.
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Primary key storage, marked EntityKeyProperty=true and non-nullable in the attribute
        /// above.
        /// </summary>
        private global::System.Int32 _Id;
        /// <summary>
        /// These declarations have no bodies. If no other part of the partial class implements
        /// them, the compiler drops both the declarations and their calls, so they cost nothing.
        /// </summary>
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> IdParent
        {
            get
            {
                return _IdParent;
            }
            // Unlike Id, this setter has no equality check. Assigning the value already held still
            // fires both hooks and both change reports, and the same holds for every other scalar
            // setter in the class.
            set
            {
                OnIdParentChanging(value);
                ReportPropertyChanging("IdParent");
                // A null value is stored as-is, since the property type is Nullable<Int32> and the
                // attribute marks it IsNullable=true.
                _IdParent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdParent");
                OnIdParentChanged();
            }
        }
        /// <summary>
        /// Backing field for the scalar parent id. It is separate from the pms_ObjectParent
        /// navigation property, which reads its value through the RelationshipManager.
        /// </summary>
        private Nullable<global::System.Int32> _IdParent;
        partial void OnIdParentChanging(Nullable<global::System.Int32> value);
        partial void OnIdParentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            // The same hook-then-report order as Id, without the guard, so setting Name to its
            // current text is still reported as a change.
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The second argument true allows null. With false, SetValidValue would reject a
                // null string.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        /// <summary>
        /// Backing field for Name; it may be null, matching IsNullable=true on the property.
        /// </summary>
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Producer
        {
            get
            {
                return _Producer;
            }
            // Same unguarded pattern as Name; Producer accepts null through SetValidValue(value,
            // true).
            set
            {
                OnProducerChanging(value);
                ReportPropertyChanging("Producer");
                _Producer = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Producer");
                OnProducerChanged();
            }
        }
        /// <summary>
        /// Backing field for Producer; starts null on a new instance.
        /// </summary>
        private global::System.String _Producer;
        partial void OnProducerChanging(global::System.String value);
        partial void OnProducerChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            // Type is a plain nullable string here, not a CLR type; the setter follows the same
            // hook and report sequence as Name.
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        /// <summary>
        /// Backing field for Type; starts null.
        /// </summary>
        private global::System.String _Type;
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Boolean> IsCritical
        {
            get
            {
                return _IsCritical;
            }
            // A Nullable<Boolean> has three states: true, false and null. Code reading IsCritical
            // must handle null separately from false, for example with GetValueOrDefault or an
            // explicit HasValue test.
            set
            {
                OnIsCriticalChanging(value);
                ReportPropertyChanging("IsCritical");
                _IsCritical = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsCritical");
                OnIsCriticalChanged();
            }
        }
        /// <summary>
        /// Backing field for IsCritical; null on a new instance, not false.
        /// </summary>
        private Nullable<global::System.Boolean> _IsCritical;
        partial void OnIsCriticalChanging(Nullable<global::System.Boolean> value);
        partial void OnIsCriticalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Boolean> IsSystem
        {
            get
            {
                return _IsSystem;
            }
            // Same three-state Nullable<Boolean> as IsCritical; assigning null is valid and
            // reported like any other value.
            set
            {
                OnIsSystemChanging(value);
                ReportPropertyChanging("IsSystem");
                _IsSystem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSystem");
                OnIsSystemChanged();
            }
        }
        /// <summary>
        /// Backing field for IsSystem; null until set.
        /// </summary>
        private Nullable<global::System.Boolean> _IsSystem;
        partial void OnIsSystemChanging(Nullable<global::System.Boolean> value);
        partial void OnIsSystemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            // SerialNumber uses the nullable string form of SetValidValue, so clearing it to null
            // is allowed.
            set
            {
                OnSerialNumberChanging(value);
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SerialNumber");
                OnSerialNumberChanged();
            }
        }
        /// <summary>
        /// Backing field for SerialNumber.
        /// </summary>
        private global::System.String _SerialNumber;
        partial void OnSerialNumberChanging(global::System.String value);
        partial void OnSerialNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> IdPartition
        {
            get
            {
                return _IdPartition;
            }
            // A scalar id stored beside the pms_Partition navigation property. This setter writes
            // only the field and notifies the tracker; it does not touch the RelationshipManager.
            set
            {
                OnIdPartitionChanging(value);
                ReportPropertyChanging("IdPartition");
                _IdPartition = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdPartition");
                OnIdPartitionChanged();
            }
        }
        /// <summary>
        /// Backing field for IdPartition; null on a new instance.
        /// </summary>
        private Nullable<global::System.Int32> _IdPartition;
        partial void OnIdPartitionChanging(Nullable<global::System.Int32> value);
        partial void OnIdPartitionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> IdTObject
        {
            get
            {
                return _IdTObject;
            }
            // A scalar id kept next to the pms_TObject navigation property. It changes only this
            // field.
            set
            {
                OnIdTObjectChanging(value);
                ReportPropertyChanging("IdTObject");
                _IdTObject = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTObject");
                OnIdTObjectChanged();
            }
        }
        /// <summary>
        /// Backing field for IdTObject.
        /// </summary>
        private Nullable<global::System.Int32> _IdTObject;
        partial void OnIdTObjectChanging(Nullable<global::System.Int32> value);
        partial void OnIdTObjectChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> IdShip
        {
            get
            {
                return _IdShip;
            }
            // Nullable scalar id; as with the other setters without a guard, reassigning the same
            // value is still reported.
            set
            {
                OnIdShipChanging(value);
                ReportPropertyChanging("IdShip");
                _IdShip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
                OnIdShipChanged();
            }
        }
        /// <summary>
        /// Backing field for IdShip.
        /// </summary>
        private Nullable<global::System.Int32> _IdShip;
        partial void OnIdShipChanging(Nullable<global::System.Int32> value);
        partial void OnIdShipChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 IdChangeInfo
        {
            get
            {
                return _IdChangeInfo;
            }
            // One of only two scalars marked IsNullable=false, and the only one besides Id that
            // the factory method requires. Its setter still has no equality guard.
            set
            {
                OnIdChangeInfoChanging(value);
                ReportPropertyChanging("IdChangeInfo");
                // The Int32 overload of SetValidValue simply returns the value, so 0 is stored
                // like any other number.
                _IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        /// <summary>
        /// Backing field for IdChangeInfo; 0 until the factory or a caller assigns it.
        /// </summary>
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();
    
        /// <summary>
        /// This property has no summary block, but it carries the same DataMember and
        /// EdmScalarProperty attributes as the others, so it is serialized and tracked in the same
        /// way.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> IDOuter
        {
            get
            {
                return _IDOuter;
            }
            set
            {
                // Same unguarded sequence: hook, report changing, store, report changed, hook.
                OnIDOuterChanging(value);
                ReportPropertyChanging("IDOuter");
                _IDOuter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        /// <summary>
        /// Backing field for IDOuter; null until set.
        /// </summary>
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> IdTObjectSubLink
        {
            get
            {
                return _IdTObjectSubLink;
            }
            // A second scalar reference alongside IdTObject. It stands next to the
            // pms_TObjectSubLink navigation property, which uses a different association from
            // pms_TObject.
            set
            {
                OnIdTObjectSubLinkChanging(value);
                ReportPropertyChanging("IdTObjectSubLink");
                _IdTObjectSubLink = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTObjectSubLink");
                OnIdTObjectSubLinkChanged();
            }
        }
        /// <summary>
        /// Backing field for IdTObjectSubLink.
        /// </summary>
        private Nullable<global::System.Int32> _IdTObjectSubLink;
        partial void OnIdTObjectSubLinkChanging(Nullable<global::System.Int32> value);
        partial void OnIdTObjectSubLinkChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Path
        {
            get
            {
                return _Path;
            }
            // Path is stored as a nullable string. Nothing in this setter builds or checks its
            // contents; it is written exactly as assigned.
            set
            {
                OnPathChanging(value);
                ReportPropertyChanging("Path");
                _Path = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Path");
                OnPathChanged();
            }
        }
        /// <summary>
        /// Backing field for Path.
        /// </summary>
        private global::System.String _Path;
        partial void OnPathChanging(global::System.String value);
        partial void OnPathChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ResultName
        {
            get
            {
                return _ResultName;
            }
            // ResultName follows the same nullable string pattern; this class does not compute it
            // from Name or any other property.
            set
            {
                OnResultNameChanging(value);
                ReportPropertyChanging("ResultName");
                _ResultName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ResultName");
                OnResultNameChanged();
            }
        }
        /// <summary>
        /// Backing field for ResultName.
        /// </summary>
        private global::System.String _ResultName;
        partial void OnResultNameChanging(global::System.String value);
        partial void OnResultNameChanged();
        #endregion
    
        
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_pms_Object", "pms_Job")]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_Job> pms_Jobs
        {
            get
            {
                // The collection comes from the RelationshipManager for the FK_pms_Job_pms_Object
                // association, on the pms_Job end. The qualified name must match the model
                // exactly, and a mismatch shows up only at runtime.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Job>("ShipManager.FK_pms_Job_pms_Object", "pms_Job");
            }
            set
            {
                // The guard means assigning null leaves the existing collection in place. Only a
                // non-null collection is passed to InitializeRelatedCollection, as happens when a
                // serializer rebuilds the graph.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Job>("ShipManager.FK_pms_Job_pms_Object", "pms_Job", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_pms_Object", "pms_Object1")]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_Object> pms_Objects_Children
        {
            get
            {
                // Children are reached through the self-referencing association
                // FK_pms_Object_pms_Object on role pms_Object1. The parent property below uses the
                // same association on role pms_Object, and that pairing of roles is what lets
                // objects form a tree.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object>("ShipManager.FK_pms_Object_pms_Object", "pms_Object1");
            }
            set
            {
                // A null assignment is ignored, so children cannot be cleared this way; items must
                // be removed from the collection itself.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object>("ShipManager.FK_pms_Object_pms_Object", "pms_Object1", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_pms_Object", "pms_Object")]
        public pms_Object pms_ObjectParent
        {
            get
            {
                // Reads the Value of the parent EntityReference. It can be null, for a root object
                // or when the parent is not loaded, so callers must check before using it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_Object_pms_Object", "pms_Object").Value;
            }
            // This setter has no null guard. Assigning null sets the reference's Value to null,
            // which detaches the parent link, while assigning an object links this instance under
            // it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_Object_pms_Object", "pms_Object").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<pms_Object> pms_ObjectParentReference
        {
            get
            {
                // Exposes the EntityReference itself rather than its Value, so callers can check
                // whether the parent is loaded or load it explicitly. The Browsable(false)
                // attribute hides it from property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Object>("ShipManager.FK_pms_Object_pms_Object", "pms_Object");
            }
            set
            {
                // Only a non-null reference is used to initialize the relationship; assigning null
                // is a no-op.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Object>("ShipManager.FK_pms_Object_pms_Object", "pms_Object", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_pms_Partition", "pms_Partition")]
        public pms_Partition pms_Partition
        {
            get
            {
                // Same pattern as the parent, for the FK_pms_Object_pms_Partition association. The
                // result can be null, and it is independent of the IdPartition field in this
                // class.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Partition>("ShipManager.FK_pms_Object_pms_Partition", "pms_Partition").Value;
            }
            // Setting null clears the partition link; there is no guard, unlike the Reference
            // property below.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Partition>("ShipManager.FK_pms_Object_pms_Partition", "pms_Partition").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<pms_Partition> pms_PartitionReference
        {
            get
            {
                // Raw EntityReference for the partition link, on the same association and role as
                // pms_Partition.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Partition>("ShipManager.FK_pms_Object_pms_Partition", "pms_Partition");
            }
            set
            {
                // Ignores null, so an existing reference object is never replaced by null.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Partition>("ShipManager.FK_pms_Object_pms_Partition", "pms_Partition", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_pms_TObject", "pms_TObject")]
        public pms_TObject pms_TObject
        {
            get
            {
                // Resolved through FK_pms_Object_pms_TObject. pms_TObjectSubLink below also
                // returns a pms_TObject but through a different association, so the two can point
                // at different rows.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_Object_pms_TObject", "pms_TObject").Value;
            }
            // Assigning null removes this object's link on this association only; the sublink
            // association is unaffected.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_Object_pms_TObject", "pms_TObject").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<pms_TObject> pms_TObjectReference
        {
            get
            {
                // EntityReference for the FK_pms_Object_pms_TObject link, used where the loaded
                // state matters or an explicit load is wanted.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_Object_pms_TObject", "pms_TObject");
            }
            set
            {
                // Null is ignored here, as in every Reference setter in this class.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_TObject>("ShipManager.FK_pms_Object_pms_TObject", "pms_TObject", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectSpare_pms_Object", "pms_Object_Spare")]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_Object_Spare> pms_Object_Spares
        {
            get
            {
                // Collection of pms_Object_Spare entities on FK_pms_ObjectSpare_pms_Object. The
                // association name differs in spelling from the property name and must be kept
                // exactly as written.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_Spare>("ShipManager.FK_pms_ObjectSpare_pms_Object", "pms_Object_Spare");
            }
            set
            {
                // Non-null only; assigning null leaves the current spares collection as it is.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_Spare>("ShipManager.FK_pms_ObjectSpare_pms_Object", "pms_Object_Spare", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_pms_TObjectIsSubLink", "pms_TObject")]
        public pms_TObject pms_TObjectSubLink
        {
            get
            {
                // Uses the association FK_pms_Object_pms_TObjectIsSubLink, which is distinct from
                // the one behind pms_TObject even though both ends are pms_TObject.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_Object_pms_TObjectIsSubLink", "pms_TObject").Value;
            }
            // Unguarded: null clears only this sublink relationship.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_Object_pms_TObjectIsSubLink", "pms_TObject").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<pms_TObject> pms_TObjectSubLinkReference
        {
            get
            {
                // EntityReference on the sublink association, with the same role name pms_TObject
                // as in the getter above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_Object_pms_TObjectIsSubLink", "pms_TObject");
            }
            set
            {
                // Ignores null, matching the other Reference setters.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_TObject>("ShipManager.FK_pms_Object_pms_TObjectIsSubLink", "pms_TObject", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_OldCopy_pms_Object", "pms_Object_OldCopy")]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_Object_OldCopy> pms_Object_OldCopies
        {
            get
            {
                // Collection of pms_Object_OldCopy entities linked through
                // FK_pms_Object_OldCopy_pms_Object.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_OldCopy>("ShipManager.FK_pms_Object_OldCopy_pms_Object", "pms_Object_OldCopy");
            }
            set
            {
                // Only a non-null collection is used for initialization; null leaves the
                // relationship untouched.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_OldCopy>("ShipManager.FK_pms_Object_OldCopy_pms_Object", "pms_Object_OldCopy", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectCounter_pms_Object", "pms_Object_Counter")]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_Object_Counter> pms_Object_Counters
        {
            get
            {
                // Counters are reached through FK_pms_ObjectCounter_pms_Object on the
                // pms_Object_Counter end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_Counter>("ShipManager.FK_pms_ObjectCounter_pms_Object", "pms_Object_Counter");
            }
            set
            {
                // Non-null guard, as in every collection setter here.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_Counter>("ShipManager.FK_pms_ObjectCounter_pms_Object", "pms_Object_Counter", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_File_pms_Object", "pms_Object_File")]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_Object_File> pms_Object_Files
        {
            get
            {
                // Files are reached through FK_pms_Object_File_pms_Object.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_File>("ShipManager.FK_pms_Object_File_pms_Object", "pms_Object_File");
            }
            set
            {
                // Assigning null is ignored; to drop files, remove them from the returned
                // collection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_File>("ShipManager.FK_pms_Object_File_pms_Object", "pms_Object_File", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                // Reads the C_ChangeInfo reference through FK_pms_Object_pms_ChangeInfo1. Whether
                // it is populated depends on loading, separately from the required IdChangeInfo
                // scalar.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Object_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            // No null guard, so assigning null clears the C_ChangeInfo link on this association.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Object_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                // Hidden from designers by Browsable(false). It returns the reference object so
                // callers can inspect or trigger loading of C_ChangeInfo.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Object_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                // Null is ignored; a non-null reference initializes the C_ChangeInfo relationship,
                // as when a serialized graph is rebuilt.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Object_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }

        #endregion
}
}

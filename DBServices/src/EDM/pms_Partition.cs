/*
 * Maps the ShipManager model's pms_Partition entity onto an Entity Framework EntityObject holding
 * a key, required Name and Number strings, an optional IDOuter and a required change-info id. Each
 * scalar setter reports the change to the tracker around its write, and the two string setters
 * reject null. Three collection properties expose the pms_Object, pms_User_Partition and
 * pms_Counter rows on the many side of associations with this partition, and one reference
 * property links its C_ChangeInfo. The factory must receive a non-null name and number, because
 * those setters run during creation.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace DBServices.EDM
{
    /// <summary>
    /// There are no comments for ShipManager.pms_Partition in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "ShipManager", Name = "pms_Partition")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class pms_Partition : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_Partition object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="number">Initial value of the Number property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        public static pms_Partition Createpms_Partition(global::System.Int32 id, global::System.String name, global::System.String number, global::System.Int32 idChangeInfo)
        {
            // Because Name and Number go through their setters, a null for either makes the
            // factory throw; for example, Createpms_Partition(1, "A", null, 3) sets Id and Name
            // and then throws at the Number assignment, so no entity is returned.
            pms_Partition pms_Partition = new pms_Partition();
            pms_Partition.Id = id;
            pms_Partition.Name = name;
            pms_Partition.Number = number;
            pms_Partition.IdChangeInfo = idChangeInfo;
            return pms_Partition;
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
                // This setter compares before writing, so assigning the key its current value
                // raises no notification, while every other setter in this class always notifies.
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
        /// There are no comments for Name in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // The changing notification is raised before validation, so a rejected null has
                // already reported changing but never reports changed.
                ReportPropertyChanging("Name");
                // The false argument marks the column as non-nullable, so SetValidValue throws a
                // ConstraintException for null and otherwise returns the string unchanged.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// There are no comments for Number in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String Number
        {
            get
            {
                return _Number;
            }
            set
            {
                ReportPropertyChanging("Number");
                // Number is stored as a string and gets the same null rejection as Name.
                _Number = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Number");
            }
        }
        private global::System.String _Number;
    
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
                // The nullable overload accepts null, so IDOuter can be cleared.
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
    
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
        /// Required change-info id, kept as a plain integer apart from the C_ChangeInfo navigation
        /// property.
        /// </summary>
        private global::System.Int32 _IdChangeInfo;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for pms_Object in the schema.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Object_pms_Partition", "pms_Object")]
        public EntityCollection<pms_Object> pms_Objects
        {
            get
            {
                // Returns the relationship manager's collection for this association, and adding
                // or removing items there changes which pms_Object rows are linked to this
                // partition.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object>("ShipManager.FK_pms_Object_pms_Partition", "pms_Object");
            }
            set
            {
                // A null assignment is ignored; a non-null collection is handed to
                // InitializeRelatedCollection, the path a data-contract deserializer takes,
                // because the property carries DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object>("ShipManager.FK_pms_Object_pms_Partition", "pms_Object", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for pms_User_Partition in the schema.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_User_Partition_pms_Partition", "pms_User_Partition")]
        public EntityCollection<pms_User_Partition> pms_User_Partitions
        {
            get
            {
                // Returns the collection of pms_User_Partition rows on the many side of
                // FK_pms_User_Partition_pms_Partition.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_User_Partition>("ShipManager.FK_pms_User_Partition_pms_Partition", "pms_User_Partition");
            }
            set
            {
                // A non-null collection initializes the relationship end, and null leaves the
                // current one in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_User_Partition>("ShipManager.FK_pms_User_Partition_pms_Partition", "pms_User_Partition", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for pms_Counter in the schema.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Counter_pms_Partition", "pms_Counter")]
        public EntityCollection<pms_Counter> pms_Counters
        {
            get
            {
                // Returns the collection of pms_Counter rows linked through
                // FK_pms_Counter_pms_Partition.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Counter>("ShipManager.FK_pms_Counter_pms_Partition", "pms_Counter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Counter>("ShipManager.FK_pms_Counter_pms_Partition", "pms_Counter", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for C_ChangeInfo in the schema.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Partition_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                // Returns the related C_ChangeInfo, or null when the reference holds no entity,
                // and is read from the relationship manager rather than from IdChangeInfo.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Partition_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            // Assigning sets the reference's Value, so null removes the change-info link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Partition_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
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
                // Returns the EntityReference itself, so callers can load it or read its
                // EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Partition_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                // As with the collection setters, null is ignored and a non-null reference is
                // passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Partition_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }

        #endregion
    }
}

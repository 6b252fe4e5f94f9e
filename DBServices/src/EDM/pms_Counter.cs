/*
 * Describes a counter of the ShipManager model as an Entity Framework entity. Its scalar columns
 * are key, name, ship, outer id, change-info id, type, partition and an active flag. Its
 * navigation reaches log records, object links and job history records as collections, and counter
 * type, partition and change info as single references. Every scalar write is bracketed by change
 * reports so a tracking ObjectContext records modified columns. Navigation members keep no fields
 * and delegate to the relationship manager under fixed association names. Each scalar setter
 * writes only its own field, and each navigation property only the relationship manager, so
 * IdType, IdPartition and IdChangeInfo are never copied to or from the matching references here.
 */
#pragma warning disable 1591

namespace DBServices.EDM
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Counter")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class pms_Counter : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        /// <summary>
        /// Sets the five non-nullable scalars. IdShip, IDOuter and IdPartition start null. IdType
        /// and IdChangeInfo are stored as plain numbers, because no counter type or change info
        /// object is attached by this method.
        /// </summary>
        public static pms_Counter Createpms_Counter(int id, string name, int idChangeInfo, int idType, bool isActive)
        {
            pms_Counter pms_Counter = new pms_Counter();
            pms_Counter.Id = id;
            pms_Counter.Name = name;
            pms_Counter.IdChangeInfo = idChangeInfo;
            pms_Counter.IdType = idType;
            pms_Counter.IsActive = isActive;
            return pms_Counter;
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
                // The guard stops a rewrite of the same id, for example 12 over 12, from being
                // reported as a key edit. Only a real change reaches the tracker.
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
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // This setter reports on every assignment, with no equality check, as do all the
                // non-key setters in this class.
                ReportPropertyChanging("Name");
                // The false argument makes null invalid, so SetValidValue throws and _Name keeps
                // its previous value after ReportPropertyChanging has fired.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        /// <summary>
        /// Nullable column: null means no ship id is stored. No navigation property for a ship is
        /// declared in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IdShip
        {
            get
            {
                return _IdShip;
            }
            set
            {
                ReportPropertyChanging("IdShip");
                _IdShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
            }
        }
        private Nullable<int> _IdShip;
    
        /// <summary>
        /// Nullable, like IdShip, and IDOuter has no navigation property either.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IDOuter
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
        private Nullable<int> _IDOuter;
    
        /// <summary>
        /// Required integer. The C_ChangeInfo reference further down is a separate member, and this
        /// setter does not touch it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdChangeInfo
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
        private int _IdChangeInfo;
    
        /// <summary>
        /// Required integer that sits alongside the pms_CounterType reference. Setting one does not
        /// change the other in this code.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdType
        {
            get
            {
                return _IdType;
            }
            set
            {
                ReportPropertyChanging("IdType");
                _IdType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdType");
            }
        }
        private int _IdType;
    
        /// <summary>
        /// Nullable, so a counter may have no partition id. The pms_Partition reference is kept
        /// separately by the relationship manager.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IdPartition
        {
            get
            {
                return _IdPartition;
            }
            set
            {
                ReportPropertyChanging("IdPartition");
                _IdPartition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdPartition");
            }
        }
        private Nullable<int> _IdPartition;
    
        /// <summary>
        /// Stored and reported like the other scalars. Nothing in this class reads the flag.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                ReportPropertyChanging("IsActive");
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
            }
        }
        private bool _IsActive;
    
        /// <summary>
        /// The same association is reached from the other end as pms_CounterLogRecord.pms_Counter.
        /// Adding a record to this collection and setting that record's pms_Counter therefore edit
        /// one relationship. XmlIgnore and SoapIgnore keep the collection out of XML and SOAP
        /// output, while DataMember keeps it in data contract output.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CounterLogRecord_pms_Counter", "pms_CounterLogRecord")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<pms_CounterLogRecord> pms_CounterLogRecords
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_CounterLogRecord>("ShipManager.FK_pms_CounterLogRecord_pms_Counter", "pms_CounterLogRecord");
            }
            set
            {
                // A null assignment is ignored, so the existing collection stays. A non-null one
                // goes to InitializeRelatedCollection, for example when a deserializer puts back a
                // collection it rebuilt.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_CounterLogRecord>("ShipManager.FK_pms_CounterLogRecord_pms_Counter", "pms_CounterLogRecord", value);
                }
            }
        }
    
        /// <summary>
        /// The getter returns the Value of the EntityReference, which is null when no type is
        /// related or it has not been loaded. Assigning null through the setter removes the link.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Counter_pms_CounterType", "pms_CounterType")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public pms_CounterType pms_CounterType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_CounterType>("ShipManager.FK_pms_Counter_pms_CounterType", "pms_CounterType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_CounterType>("ShipManager.FK_pms_Counter_pms_CounterType", "pms_CounterType").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference itself, so callers can load the counter type or test whether
        /// it is loaded. Browsable(false) hides it from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_CounterType> pms_CounterTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_CounterType>("ShipManager.FK_pms_Counter_pms_CounterType", "pms_CounterType");
            }
            set
            {
                // A null assignment is ignored, so the reference already held stays. Otherwise the
                // given reference is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_CounterType>("ShipManager.FK_pms_Counter_pms_CounterType", "pms_CounterType", value);
                }
            }
        }
    
        /// <summary>
        /// Single-valued link to the partition, read and written through EntityReference.Value like
        /// the counter type above.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Counter_pms_Partition", "pms_Partition")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public pms_Partition pms_Partition
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Partition>("ShipManager.FK_pms_Counter_pms_Partition", "pms_Partition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Partition>("ShipManager.FK_pms_Counter_pms_Partition", "pms_Partition").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the partition EntityReference with the same null-ignoring setter as
        /// pms_CounterTypeReference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Partition> pms_PartitionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Partition>("ShipManager.FK_pms_Counter_pms_Partition", "pms_Partition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Partition>("ShipManager.FK_pms_Counter_pms_Partition", "pms_Partition", value);
                }
            }
        }
    
        /// <summary>
        /// Many-side collection of object links for this counter, resolved by association and role
        /// name like the log records.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectCounter_pms_Counter", "pms_Object_Counter")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<pms_Object_Counter> pms_Object_Counters
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_Counter>("ShipManager.FK_pms_ObjectCounter_pms_Counter", "pms_Object_Counter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_Counter>("ShipManager.FK_pms_ObjectCounter_pms_Counter", "pms_Object_Counter", value);
                }
            }
        }
    
        /// <summary>
        /// Many-side collection of job history records, built the same way as the other
        /// collections.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryCounterRecord_pms_Counter", "pms_JobHistoryCounterRecord")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<pms_JobHistoryCounterRecord> pms_JobHistoryCounterRecords
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_JobHistoryCounterRecord>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_Counter", "pms_JobHistoryCounterRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_JobHistoryCounterRecord>("ShipManager.FK_pms_JobHistoryCounterRecord_pms_Counter", "pms_JobHistoryCounterRecord", value);
                }
            }
        }

        /// <summary>
        /// The association name ends in ChangeInfo1 and must be given exactly that way, or
        /// resolving the reference fails at run time.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Counter_pms_ChangeInfo1", "C_ChangeInfo")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Counter_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Counter_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the change info EntityReference. Its setter ignores null like the other
        /// reference wrappers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Counter_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Counter_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    }
}

#pragma warning restore 1591

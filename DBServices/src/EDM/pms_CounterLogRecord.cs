/*
 * Records one readout of a counter: when it was taken, the decimal value, a reset flag and an
 * optional record number, with the counter id and change-info id as required scalars. Navigation
 * reaches the counter and the change info through the relationship manager, and the scalar writes
 * are reported to Entity Framework change tracking. The counter link uses the same association,
 * FK_pms_CounterLogRecord_pms_Counter, as pms_Counter.pms_CounterLogRecords. Within a context, the
 * relationship manager therefore sees the record's reference and the counter's collection as two
 * ends of one relationship. No scalar setter here writes to a navigation member, and no navigation
 * member writes to a scalar.
 */
#pragma warning disable 1591

namespace DBServices.EDM
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_CounterLogRecord")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class pms_CounterLogRecord : EntityObject, IC_LogRecordWithChangeInfo
    {
        /// <summary>
        /// Sets the six non-nullable scalars and leaves RecordNumber null. The parameter named
        /// value fills the Value property, and no counter or change info object is attached.
        /// </summary>
        public static pms_CounterLogRecord Createpms_CounterLogRecord(int id, global::System.DateTime readoutDate, int idCounter, int idChangeInfo, decimal value, bool isReset)
        {
            pms_CounterLogRecord pms_CounterLogRecord = new pms_CounterLogRecord();
            pms_CounterLogRecord.Id = id;
            pms_CounterLogRecord.ReadoutDate = readoutDate;
            pms_CounterLogRecord.IdCounter = idCounter;
            pms_CounterLogRecord.IdChangeInfo = idChangeInfo;
            pms_CounterLogRecord.Value = value;
            pms_CounterLogRecord.IsReset = isReset;
            return pms_CounterLogRecord;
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
                // The guard keeps a rewrite of the same id from being reported as a key edit. Only
                // a real change reaches the tracker.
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
        public global::System.DateTime ReadoutDate
        {
            get
            {
                return _ReadoutDate;
            }
            set
            {
                // This setter has no equality check, and the same holds for every non-key setter
                // in this class. The date is stored as given, and this code does not convert its
                // Kind.
                ReportPropertyChanging("ReadoutDate");
                _ReadoutDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReadoutDate");
            }
        }
        private global::System.DateTime _ReadoutDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdCounter
        {
            get
            {
                return _IdCounter;
            }
            set
            {
                // Required integer. It sits next to the pms_Counter reference, but this setter
                // does not update the reference.
                ReportPropertyChanging("IdCounter");
                _IdCounter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdCounter");
            }
        }
        private int _IdCounter;
    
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
                // Required, and separate from the C_ChangeInfo reference below in the same way
                // IdCounter is separate from pms_Counter.
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
            }
        }
        private int _IdChangeInfo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // The decimal is stored as passed in. No range or scale check is made in this
                // class.
                ReportPropertyChanging("Value");
                _Value = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Value");
            }
        }
        private decimal _Value;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsReset
        {
            get
            {
                return _IsReset;
            }
            set
            {
                // Stored and reported like the other scalars. This class does not use the flag to
                // change Value or any other member.
                ReportPropertyChanging("IsReset");
                _IsReset = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsReset");
            }
        }
        private bool _IsReset;
    
        /// <summary>
        /// Nullable, so a record can exist without a number. The factory never sets it, so it stays
        /// null until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> RecordNumber
        {
            get
            {
                return _RecordNumber;
            }
            set
            {
                ReportPropertyChanging("RecordNumber");
                _RecordNumber = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecordNumber");
            }
        }
        private Nullable<int> _RecordNumber;

        /// <summary>
        /// The getter returns the Value of the EntityReference, which is null when no counter is
        /// related or it has not been loaded. The setter moves or clears the link, and the
        /// counter's pms_CounterLogRecords is the other end of the same relationship.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CounterLogRecord_pms_Counter", "pms_Counter")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public pms_Counter pms_Counter
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Counter>("ShipManager.FK_pms_CounterLogRecord_pms_Counter", "pms_Counter").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Counter>("ShipManager.FK_pms_CounterLogRecord_pms_Counter", "pms_Counter").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the counter EntityReference for loading or load checks. Browsable(false) hides
        /// it from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_Counter> pms_CounterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_Counter>("ShipManager.FK_pms_CounterLogRecord_pms_Counter", "pms_Counter");
            }
            set
            {
                // A null assignment is ignored, so the existing reference stays. Otherwise the
                // given reference is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_Counter>("ShipManager.FK_pms_CounterLogRecord_pms_Counter", "pms_Counter", value);
                }
            }
        }

        /// <summary>
        /// The association name ends in ChangeInfo1 and must match the model exactly, or resolving
        /// the reference fails at run time.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CounterLogRecord_pms_ChangeInfo1", "C_ChangeInfo")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_CounterLogRecord_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_CounterLogRecord_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_CounterLogRecord_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                // As with the counter reference, a null assignment leaves the current
                // EntityReference in place.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_CounterLogRecord_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    }
}

#pragma warning restore 1591

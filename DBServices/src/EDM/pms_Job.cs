/*
 * Represents one job row of the ShipManager entity model as an Entity Framework EntityObject.
 * Scalar properties wrap private backing fields. Each write is bracketed with
 * ReportPropertyChanging and ReportPropertyChanged so that change tracking and property-changed
 * listeners see the edit. Navigation properties hold no state of their own: they ask the entity's
 * RelationshipManager for related ends by relationship and role name strings. Each single-valued
 * link comes as a pair, where the entity-typed property reads and writes the Value of its
 * EntityReference companion. The class can be serialized with DataContract, preserving object
 * references, and is marked Serializable, while the navigation properties are hidden from the XML
 * and SOAP serializers.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    /// <summary>
    /// Работа.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "ShipManager", Name = "pms_Job")]
    [DataContract(IsReference = true)]
    public class pms_Job : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        /// <summary>
        /// Backing fields hold the scalar column values, and within this class they are written
        /// only through the property setters, so every change is reported. A nullable type here
        /// mirrors a property whose EdmScalarProperty attribute says IsNullable = true.
        /// </summary>
        private int _Id;
        private string _Description;
        private int? _IdShip;
        private string _InstructionRef;
        private string _Instruction;
        private string _AdditionalInfo;
        private string _Note;
        private int? _IdTJob;
        private int _IdObject;
        private int _IdChangeInfo;
        private int? _IdResponsibleRank;
        private int? _NormPerformance;
        private int? _IdResponsible;
        private int? _IdJobType;
        private int? _IDOuter;
        private bool? _IsOneTime;
        private bool? _IsSupervised;
        /// <summary>
        /// Among the plain value-type fields, only _Id, _IdObject, _IdChangeInfo and _IsStarted are
        /// non-nullable, and those are exactly the values Createpms_Job requires.
        /// </summary>
        private bool _IsStarted;
        private bool? _IsInMonitoring;
        private string _ShortNameForMonitoring;

        /// <summary>
        /// Entity Framework needs a parameterless constructor to materialize rows; every field
        /// starts at its default of 0, null or false.
        /// </summary>
        public pms_Job()
        {
        }

        /// <summary>
        /// Builds a detached job with the four non-nullable scalars set and everything else left at
        /// its default. For example, Createpms_Job(0, 12, 5, false) yields a job with IdObject 12,
        /// IdChangeInfo 5 and IsStarted false, while IdShip, Description and every other nullable
        /// property stay null and no relationship is populated.
        /// </summary>
        public static pms_Job Createpms_Job(int id, int idObject, int idChangeInfo, bool isStarted)
        {
            pms_Job job = new pms_Job();
            // Values are assigned through the setters, not the fields, so they raise the same
            // change notifications as any later edit.
            job.Id = id;
            job.IdObject = idObject;
            job.IdChangeInfo = idChangeInfo;
            job.IsStarted = isStarted;
            return job;
        }

        /// <summary>
        /// Shortcut to the RelationshipManager that EntityObject exposes through the explicitly
        /// implemented IEntityWithRelationships interface. Every navigation property below resolves
        /// its related end through it.
        /// </summary>
        private RelationshipManager Relationships
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager; }
        }

        #region Scalar properties

        /// <summary>
        /// The model marks this as the entity key (EntityKeyProperty = true), so it identifies the
        /// job inside an object context.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int Id
        {
            get { return _Id; }
            set
            {
                // Only this setter skips notification when the value is unchanged, so assigning
                // the same key again never reaches ReportPropertyChanging. All other setters
                // report a change even when the new value equals the old one.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    // For a plain int, SetValidValue passes the value through unchanged.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Description
        {
            get { return _Description; }
            set
            {
                // With no equality check, assigning the current text again still raises both
                // notifications.
                ReportPropertyChanging("Description");
                // The second argument, true, tells SetValidValue that null is allowed, which
                // matches IsNullable = true. Every string property in this class passes true the
                // same way.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? IdShip
        {
            get { return _IdShip; }
            set
            {
                ReportPropertyChanging("IdShip");
                // For int?, SetValidValue accepts null, so clearing IdShip stores null instead of
                // failing.
                _IdShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string InstructionRef
        {
            get { return _InstructionRef; }
            set
            {
                ReportPropertyChanging("InstructionRef");
                _InstructionRef = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("InstructionRef");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Instruction
        {
            get { return _Instruction; }
            set
            {
                ReportPropertyChanging("Instruction");
                _Instruction = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Instruction");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string AdditionalInfo
        {
            get { return _AdditionalInfo; }
            set
            {
                ReportPropertyChanging("AdditionalInfo");
                _AdditionalInfo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdditionalInfo");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Note
        {
            get { return _Note; }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? IdTJob
        {
            get { return _IdTJob; }
            set
            {
                ReportPropertyChanging("IdTJob");
                _IdTJob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTJob");
            }
        }

        /// <summary>
        /// Non-nullable, so a job made with the parameterless constructor keeps 0 here until a
        /// value is assigned.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public int IdObject
        {
            get { return _IdObject; }
            set
            {
                ReportPropertyChanging("IdObject");
                _IdObject = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdObject");
            }
        }

        /// <summary>
        /// Non-nullable like IdObject. The C_ChangeInfo navigation property further down is a
        /// separate link reached through FK_pms_Job_pms_ChangeInfo1.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public int IdChangeInfo
        {
            get { return _IdChangeInfo; }
            set
            {
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? IdResponsibleRank
        {
            get { return _IdResponsibleRank; }
            set
            {
                ReportPropertyChanging("IdResponsibleRank");
                _IdResponsibleRank = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdResponsibleRank");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? NormPerformance
        {
            get { return _NormPerformance; }
            set
            {
                ReportPropertyChanging("NormPerformance");
                _NormPerformance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NormPerformance");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? IdResponsible
        {
            get { return _IdResponsible; }
            set
            {
                ReportPropertyChanging("IdResponsible");
                _IdResponsible = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdResponsible");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? IdJobType
        {
            get { return _IdJobType; }
            set
            {
                ReportPropertyChanging("IdJobType");
                _IdJobType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobType");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? IDOuter
        {
            get { return _IDOuter; }
            set
            {
                ReportPropertyChanging("IDOuter");
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
            }
        }

        /// <summary>
        /// The bool? flags here and below are three-valued: null, true and false are all stored
        /// exactly as given.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public bool? IsOneTime
        {
            get { return _IsOneTime; }
            set
            {
                ReportPropertyChanging("IsOneTime");
                _IsOneTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsOneTime");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public bool? IsSupervised
        {
            get { return _IsSupervised; }
            set
            {
                ReportPropertyChanging("IsSupervised");
                _IsSupervised = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSupervised");
            }
        }

        /// <summary>
        /// IsStarted is a plain bool, unlike the neighbouring bool? flags, so it is never null and
        /// defaults to false.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool IsStarted
        {
            get { return _IsStarted; }
            set
            {
                ReportPropertyChanging("IsStarted");
                _IsStarted = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsStarted");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public bool? IsInMonitoring
        {
            get { return _IsInMonitoring; }
            set
            {
                ReportPropertyChanging("IsInMonitoring");
                _IsInMonitoring = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsInMonitoring");
            }
        }

        /// <summary>
        /// Stored with the same nullable string handling as the other text properties; nothing in
        /// this class ties it to IsInMonitoring.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string ShortNameForMonitoring
        {
            get { return _ShortNameForMonitoring; }
            set
            {
                ReportPropertyChanging("ShortNameForMonitoring");
                _ShortNameForMonitoring = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShortNameForMonitoring");
            }
        }

        #endregion

        #region Navigation properties

        /// <summary>
        /// One-to-many navigation to the job's files, looked up by relationship
        /// ShipManager.FK_pms_Job_File_pms_Job and target role pms_Job_File, and both strings must
        /// match the conceptual model. DataMember keeps it in DataContract graphs, where
        /// IsReference = true lets a job and its files refer back to each other, while XmlIgnore
        /// and SoapIgnore drop it from XML and SOAP serialization.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_Job_File_pms_Job", "pms_Job_File")]
        public EntityCollection<pms_Job_File> pms_Job_Files
        {
            get { return Relationships.GetRelatedCollection<pms_Job_File>("ShipManager.FK_pms_Job_File_pms_Job", "pms_Job_File"); }
            set
            {
                // Only a non-null collection is handed to InitializeRelatedCollection, which ties
                // an existing EntityCollection to this job. Assigning null is ignored and leaves
                // the current collection in place.
                if (value != null)
                    Relationships.InitializeRelatedCollection<pms_Job_File>("ShipManager.FK_pms_Job_File_pms_Job", "pms_Job_File", value);
            }
        }

        /// <summary>
        /// Many-to-one navigation. Reads and writes go through the Value of pms_ObjectReference, so
        /// this returns null until the related object is loaded or assigned.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_Job_pms_Object", "pms_Object")]
        public pms_Object pms_Object
        {
            get { return pms_ObjectReference.Value; }
            set { pms_ObjectReference.Value = value; }
        }

        /// <summary>
        /// Exposes the EntityReference itself so callers can load or inspect the link directly;
        /// Browsable(false) hides it from designer property grids. Its setter follows the same
        /// null-ignoring rule as the collection setters.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<pms_Object> pms_ObjectReference
        {
            get { return Relationships.GetRelatedReference<pms_Object>("ShipManager.FK_pms_Job_pms_Object", "pms_Object"); }
            set
            {
                if (value != null)
                    Relationships.InitializeRelatedReference<pms_Object>("ShipManager.FK_pms_Job_pms_Object", "pms_Object", value);
            }
        }

        /// <summary>
        /// Same reference pair pattern, for the link through FK_pms_Job_pms_TJob. pms_TJob returns
        /// null whenever the reference holds no entity.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_Job_pms_TJob", "pms_TJob")]
        public pms_TJob pms_TJob
        {
            get { return pms_TJobReference.Value; }
            set { pms_TJobReference.Value = value; }
        }

        [DataMember]
        [Browsable(false)]
        public EntityReference<pms_TJob> pms_TJobReference
        {
            get { return Relationships.GetRelatedReference<pms_TJob>("ShipManager.FK_pms_Job_pms_TJob", "pms_TJob"); }
            set
            {
                if (value != null)
                    Relationships.InitializeRelatedReference<pms_TJob>("ShipManager.FK_pms_Job_pms_TJob", "pms_TJob", value);
            }
        }

        /// <summary>
        /// The relationship string is FK_pms_JobSpare_pms_Job, with no underscore between Job and
        /// Spare, while the role is pms_Job_Spare. The strings have to be copied exactly rather
        /// than derived from the property name.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_JobSpare_pms_Job", "pms_Job_Spare")]
        public EntityCollection<pms_Job_Spare> pms_Job_Spares
        {
            get { return Relationships.GetRelatedCollection<pms_Job_Spare>("ShipManager.FK_pms_JobSpare_pms_Job", "pms_Job_Spare"); }
            set
            {
                if (value != null)
                    Relationships.InitializeRelatedCollection<pms_Job_Spare>("ShipManager.FK_pms_JobSpare_pms_Job", "pms_Job_Spare", value);
            }
        }

        /// <summary>
        /// The rank and person links use relationship names with a double underscore,
        /// FK_pms_Job__Rank and FK_pms_Job__Person. Any edit must keep the getter's and setter's
        /// strings identical.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_Job__Rank", "C_Rank")]
        public C_Rank C_Rank
        {
            get { return C_RankReference.Value; }
            set { C_RankReference.Value = value; }
        }

        [DataMember]
        [Browsable(false)]
        public EntityReference<C_Rank> C_RankReference
        {
            get { return Relationships.GetRelatedReference<C_Rank>("ShipManager.FK_pms_Job__Rank", "C_Rank"); }
            set
            {
                if (value != null)
                    Relationships.InitializeRelatedReference<C_Rank>("ShipManager.FK_pms_Job__Rank", "C_Rank", value);
            }
        }

        /// <summary>
        /// The person link has its own reference pair; the entity-typed property simply forwards to
        /// C_PersonReference.Value.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_Job__Person", "C_Person")]
        public C_Person C_Person
        {
            get { return C_PersonReference.Value; }
            set { C_PersonReference.Value = value; }
        }

        [DataMember]
        [Browsable(false)]
        public EntityReference<C_Person> C_PersonReference
        {
            get { return Relationships.GetRelatedReference<C_Person>("ShipManager.FK_pms_Job__Person", "C_Person"); }
            set
            {
                if (value != null)
                    Relationships.InitializeRelatedReference<C_Person>("ShipManager.FK_pms_Job__Person", "C_Person", value);
            }
        }

        /// <summary>
        /// Reference pair for the job type through FK_pms_Job_pms_JobType. As with the other pairs,
        /// setting pms_JobType assigns the Value of the existing reference, whereas setting
        /// pms_JobTypeReference replaces it, and only when non-null.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_Job_pms_JobType", "pms_JobType")]
        public pms_JobType pms_JobType
        {
            get { return pms_JobTypeReference.Value; }
            set { pms_JobTypeReference.Value = value; }
        }

        [DataMember]
        [Browsable(false)]
        public EntityReference<pms_JobType> pms_JobTypeReference
        {
            get { return Relationships.GetRelatedReference<pms_JobType>("ShipManager.FK_pms_Job_pms_JobType", "pms_JobType"); }
            set
            {
                if (value != null)
                    Relationships.InitializeRelatedReference<pms_JobType>("ShipManager.FK_pms_Job_pms_JobType", "pms_JobType", value);
            }
        }

        /// <summary>
        /// Periods, old copies, history records, plans and order items below all follow the same
        /// collection pattern, each with its own relationship and role name.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_JobPeriod_pms_Job", "pms_JobPeriod")]
        public EntityCollection<pms_JobPeriod> pms_JobPeriods
        {
            get { return Relationships.GetRelatedCollection<pms_JobPeriod>("ShipManager.FK_pms_JobPeriod_pms_Job", "pms_JobPeriod"); }
            set
            {
                if (value != null)
                    Relationships.InitializeRelatedCollection<pms_JobPeriod>("ShipManager.FK_pms_JobPeriod_pms_Job", "pms_JobPeriod", value);
            }
        }

        /// <summary>
        /// The property is named pms_Job_OldCopies but the role string is pms_Job_OldCopy. The
        /// string, not the property name, is what the relationship lookup uses.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_Job_OldCopy_pms_Job", "pms_Job_OldCopy")]
        public EntityCollection<pms_Job_OldCopy> pms_Job_OldCopies
        {
            get { return Relationships.GetRelatedCollection<pms_Job_OldCopy>("ShipManager.FK_pms_Job_OldCopy_pms_Job", "pms_Job_OldCopy"); }
            set
            {
                if (value != null)
                    Relationships.InitializeRelatedCollection<pms_Job_OldCopy>("ShipManager.FK_pms_Job_OldCopy_pms_Job", "pms_Job_OldCopy", value);
            }
        }

        /// <summary>
        /// History records are reached through FK_pms_JobHistoryRecord_pms_Job, and the getter and
        /// setter must use the same pair of strings.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_JobHistoryRecord_pms_Job", "pms_JobHistoryRecord")]
        public EntityCollection<pms_JobHistoryRecord> pms_JobHistoryRecords
        {
            get { return Relationships.GetRelatedCollection<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryRecord_pms_Job", "pms_JobHistoryRecord"); }
            set
            {
                if (value != null)
                    Relationships.InitializeRelatedCollection<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryRecord_pms_Job", "pms_JobHistoryRecord", value);
            }
        }

        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_JobPlan_pms_Job", "pms_JobPlan")]
        public EntityCollection<pms_JobPlan> pms_JobPlans
        {
            get { return Relationships.GetRelatedCollection<pms_JobPlan>("ShipManager.FK_pms_JobPlan_pms_Job", "pms_JobPlan"); }
            set
            {
                if (value != null)
                    Relationships.InitializeRelatedCollection<pms_JobPlan>("ShipManager.FK_pms_JobPlan_pms_Job", "pms_JobPlan", value);
            }
        }

        /// <summary>
        /// The relationship name ends in 1 (FK_pms_Job_pms_ChangeInfo1), and that exact string must
        /// appear in both the getter and the setter of C_ChangeInfoReference.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_Job_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get { return C_ChangeInfoReference.Value; }
            set { C_ChangeInfoReference.Value = value; }
        }

        [DataMember]
        [Browsable(false)]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get { return Relationships.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Job_pms_ChangeInfo1", "C_ChangeInfo"); }
            set
            {
                if (value != null)
                    Relationships.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_Job_pms_ChangeInfo1", "C_ChangeInfo", value);
            }
        }

        /// <summary>
        /// The last navigation returns the order items reached through FK_pms_JobOrderItem_pms_Job,
        /// using the same collection pattern as above.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ShipManager", "FK_pms_JobOrderItem_pms_Job", "pms_JobOrderItem")]
        public EntityCollection<pms_JobOrderItem> pms_JobOrderItems
        {
            get { return Relationships.GetRelatedCollection<pms_JobOrderItem>("ShipManager.FK_pms_JobOrderItem_pms_Job", "pms_JobOrderItem"); }
            set
            {
                // As in every collection setter here, null is skipped, so only a real collection
                // is handed to the relationship manager.
                if (value != null)
                    Relationships.InitializeRelatedCollection<pms_JobOrderItem>("ShipManager.FK_pms_JobOrderItem_pms_Job", "pms_JobOrderItem", value);
            }
        }

        #endregion
    }
}

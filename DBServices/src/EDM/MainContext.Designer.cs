namespace DBServices.EDM
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    public partial class MainContext : ObjectContext
    {
        #region Private Fields

        private ObjectSet<C_Responsible> _C_Responsibles;

        private ObjectSet<norreza_AnswerCompany> _norreza_AnswerCompanies;

        private ObjectSet<norreza_AnswerFlotInner> _norreza_AnswerFlotInners;

        private ObjectSet<norreza_AnswerFlotOuter> _norreza_AnswerFlotOuters;

        private ObjectSet<norreza_InspCompany> _norreza_InspCompanies;

        private ObjectSet<norreza_Inspection> _norreza_Inspections;

        private ObjectSet<norreza_InspectionName> _norreza_InspectionNames;

        private ObjectSet<norreza_InspectionType> _norreza_InspectionTypes;

        private ObjectSet<norreza_Inspector> _norreza_Inspectors;

        private ObjectSet<norreza_InspFlotInner> _norreza_InspFlotInners;

        private ObjectSet<norreza_InspFlotOuter> _norreza_InspFlotOuters;

        private ObjectSet<norreza_ObservationType> _norreza_ObservationTypes;

        private ObjectSet<norreza_Question> _norreza_Questions;

        private ObjectSet<norreza_Questionnaire> _norreza_Questionnaires;

        private ObjectSet<norreza_QuestionnairePartition> _norreza_QuestionnairePartitions;

        private ObjectSet<norreza_Risk> _norreza_Risks;

        private ObjectSet<C_Setting> _C_Settings;

        private ObjectSet<C_Rank> _C_Ranks;

        private ObjectSet<pms_Counter> _pms_Counters;

        private ObjectSet<pms_CounterLogRecord> _pms_CounterLogRecords;

        private ObjectSet<pms_Job> _pms_Jobs;

        private ObjectSet<pms_Job_File> _pms_Job_Files;

        private ObjectSet<pms_Job_Spare> _pms_Job_Spares;

        private ObjectSet<pms_Object> _pms_Objects;

        private ObjectSet<pms_Object_Spare> _pms_Object_Spares;

        private ObjectSet<pms_Partition> _pms_Partitions;

        private ObjectSet<pms_ProposeItem> _pms_ProposeItems;

        private ObjectSet<pms_Spare_File> _pms_Spare_Files;

        private ObjectSet<pms_Template> _pms_Templates;

        private ObjectSet<pms_TJob> _pms_TJobs;

        private ObjectSet<pms_TJob_File> _pms_TJob_Files;

        private ObjectSet<pms_TJob_Spare> _pms_TJob_Spares;

        private ObjectSet<pms_TObject> _pms_TObjects;

        private ObjectSet<pms_TObject_Spare> _pms_TObject_Spares;

        private ObjectSet<pms_MaterialCatalogue> _pms_MaterialCatalogues;

        private ObjectSet<pms_MaterialCatalogueSection> _pms_MaterialCatalogueSections;

        private ObjectSet<pms_TObject_File> _pms_TObject_Files;

        private ObjectSet<pms_Object_OldCopy> _pms_Object_OldCopies;

        private ObjectSet<pms_User_Partition> _pms_User_Partitions;

        private ObjectSet<C_Person> _C_Persons;

        private ObjectSet<pms_JobType> _pms_JobTypes;

        private ObjectSet<pms_CounterType> _pms_CounterTypes;

        private ObjectSet<pms_Object_Counter> _pms_Object_Counters;

        private ObjectSet<pms_JobPeriod> _pms_JobPeriods;

        private ObjectSet<pms_TJobPeriod> _pms_TJobPeriods;

        private ObjectSet<pms_Job_OldCopy> _pms_Job_OldCopies;

        private ObjectSet<pms_Object_File> _pms_Object_Files;

        private ObjectSet<pms_FileInfo_Ship> _pms_FileInfo_Ships;

        private ObjectSet<pms_SpareLib> _pms_SpareLibs;

        private ObjectSet<pms_SpareLib_OldCopy> _pms_SpareLib_OldCopies;

        private ObjectSet<pms_SpareLib_File> _pms_SpareLib_Files;

        private ObjectSet<pms_Spare_Ship> _pms_Spare_Ships;

        private ObjectSet<pms_StoreItem> _pms_StoreItems;

        private ObjectSet<pms_JobHistoryCounterRecord> _pms_JobHistoryCounterRecords;

        private ObjectSet<pms_JobHistoryRecord> _pms_JobHistoryRecords;

        private ObjectSet<pms_JobPlan> _pms_JobPlans;

        private ObjectSet<pms_StoreSection> _pms_StoreSections;

        private ObjectSet<pms_StoreLocation> _pms_StoreLocations;

        private ObjectSet<pms_StoreReserve> _pms_StoreReserves;

        private ObjectSet<pms_StoreReserveForJobPlan> _pms_StoreReserveForJobPlans;

        private ObjectSet<pms_StoreInventoryRecord> _pms_StoreInventoryRecords;

        private ObjectSet<pms_JobHistoryRecord_File> _pms_JobHistoryRecord_Files;

        private ObjectSet<pms_FileInfoManagedByShip> _pms_FileInfoManagedByShips;

        private ObjectSet<pms_FileManagedByShip> _pms_FileManagedByShips;

        private ObjectSet<pms_Access> _pms_Accesses;

        private ObjectSet<norreza_Access> _norreza_Accesses;

        private ObjectSet<C_ChangeInfo> _C_ChangeInfos;

        private ObjectSet<ch_Mode> _ch_Modes;

        private ObjectSet<ch_Convention> _ch_Conventions;

        private ObjectSet<ch_ConventionUsedRecord> _ch_ConventionUsedRecords;

        private ObjectSet<ch_ModeUsedInDay> _ch_ModeUsedInDays;

        private ObjectSet<ch_HoursJournalRecord> _ch_HoursJournalRecords;

        private ObjectSet<ch_PersonGraph> _ch_PersonGraphs;

        private ObjectSet<ch_PersonTerm> _ch_PersonTerms;

        private ObjectSet<ch_RankGraph> _ch_RankGraphs;

        private ObjectSet<ch_RankShedule> _ch_RankShedules;

        private ObjectSet<pms_FileLib> _pms_FileLibs;

        private ObjectSet<pms_FileLibInfo> _pms_FileLibInfos;

        private ObjectSet<pms_JobPeriod_OldCopy> _pms_JobPeriod_OldCopies;

        private ObjectSet<dms_Document> _dms_Documents;

        private ObjectSet<dms_DocumentTitle> _dms_DocumentTitles;

        private ObjectSet<dms_File> _dms_Files;

        private ObjectSet<dms_FileInfo> _dms_FileInfos;

        private ObjectSet<dms_Partition> _dms_Partitions;

        private ObjectSet<pms_TGroup> _pms_TGroups;

        private ObjectSet<pms_RequisitionDepartment> _pms_RequisitionDepartments;

        private ObjectSet<pms_RequisitionType> _pms_RequisitionTypes;

        private ObjectSet<pms_SpareOrderItem> _pms_SpareOrderItems;

        private ObjectSet<pms_SpareOrderItem_InnerInfo> _pms_SpareOrderItem_InnerInfos;

        private ObjectSet<pms_JobStatisticSetting> _pms_JobStatisticSettings;

        private ObjectSet<pms_Requisition> _pms_Requisitions;

        private ObjectSet<pms_Requisition_InnerInfo> _pms_Requisition_InnerInfos;

        private ObjectSet<pms_JobOrderItem> _pms_JobOrderItems;

        private ObjectSet<pms_JobOrderItem_InnerInfo> _pms_JobOrderItem_InnerInfos;

        #endregion


        #region Constructors

        /// <summary>
        /// Initializes a new MainContext object using the connection string found in the 'MainContext' section of the application configuration file.
        /// </summary>
        public MainContext()
            : base("name=MainContext", "MainContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            this.OnContextCreated();
        }

        /// <summary>
        /// Initialize a new MainContext object.
        /// </summary>
        public MainContext(string connectionString)
            : base(connectionString, "MainContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            this.OnContextCreated();
        }

        /// <summary>
        /// Initialize a new MainContext object.
        /// </summary>
        public MainContext(EntityConnection connection)
            : base(connection, "MainContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            this.OnContextCreated();
        }

        #endregion

        #region Partial Methods

        partial void OnContextCreated();

        #endregion

        #region ObjectSet Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<C_Responsible> C_Responsibles
        {
            get
            {
                if ((this._C_Responsibles == null))
                {
                    this._C_Responsibles = base.CreateObjectSet<C_Responsible>("C_Responsibles");
                }
                return this._C_Responsibles;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_AnswerCompany> norreza_AnswerCompanies
        {
            get
            {
                if ((this._norreza_AnswerCompanies == null))
                {
                    this._norreza_AnswerCompanies = base.CreateObjectSet<norreza_AnswerCompany>("norreza_AnswerCompanies");
                }
                return this._norreza_AnswerCompanies;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_AnswerFlotInner> norreza_AnswerFlotInners
        {
            get
            {
                if ((this._norreza_AnswerFlotInners == null))
                {
                    this._norreza_AnswerFlotInners = base.CreateObjectSet<norreza_AnswerFlotInner>("norreza_AnswerFlotInners");
                }
                return this._norreza_AnswerFlotInners;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_AnswerFlotOuter> norreza_AnswerFlotOuters
        {
            get
            {
                if ((this._norreza_AnswerFlotOuters == null))
                {
                    this._norreza_AnswerFlotOuters = base.CreateObjectSet<norreza_AnswerFlotOuter>("norreza_AnswerFlotOuters");
                }
                return this._norreza_AnswerFlotOuters;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_InspCompany> norreza_InspCompanies
        {
            get
            {
                if ((this._norreza_InspCompanies == null))
                {
                    this._norreza_InspCompanies = base.CreateObjectSet<norreza_InspCompany>("norreza_InspCompanies");
                }
                return this._norreza_InspCompanies;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_Inspection> norreza_Inspections
        {
            get
            {
                if ((this._norreza_Inspections == null))
                {
                    this._norreza_Inspections = base.CreateObjectSet<norreza_Inspection>("norreza_Inspections");
                }
                return this._norreza_Inspections;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_InspectionName> norreza_InspectionNames
        {
            get
            {
                if ((this._norreza_InspectionNames == null))
                {
                    this._norreza_InspectionNames = base.CreateObjectSet<norreza_InspectionName>("norreza_InspectionNames");
                }
                return this._norreza_InspectionNames;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_InspectionType> norreza_InspectionTypes
        {
            get
            {
                if ((this._norreza_InspectionTypes == null))
                {
                    this._norreza_InspectionTypes = base.CreateObjectSet<norreza_InspectionType>("norreza_InspectionTypes");
                }
                return this._norreza_InspectionTypes;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_Inspector> norreza_Inspectors
        {
            get
            {
                if ((this._norreza_Inspectors == null))
                {
                    this._norreza_Inspectors = base.CreateObjectSet<norreza_Inspector>("norreza_Inspectors");
                }
                return this._norreza_Inspectors;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_InspFlotInner> norreza_InspFlotInners
        {
            get
            {
                if ((this._norreza_InspFlotInners == null))
                {
                    this._norreza_InspFlotInners = base.CreateObjectSet<norreza_InspFlotInner>("norreza_InspFlotInners");
                }
                return this._norreza_InspFlotInners;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_InspFlotOuter> norreza_InspFlotOuters
        {
            get
            {
                if ((this._norreza_InspFlotOuters == null))
                {
                    this._norreza_InspFlotOuters = base.CreateObjectSet<norreza_InspFlotOuter>("norreza_InspFlotOuters");
                }
                return this._norreza_InspFlotOuters;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_ObservationType> norreza_ObservationTypes
        {
            get
            {
                if ((this._norreza_ObservationTypes == null))
                {
                    this._norreza_ObservationTypes = base.CreateObjectSet<norreza_ObservationType>("norreza_ObservationTypes");
                }
                return this._norreza_ObservationTypes;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_Question> norreza_Questions
        {
            get
            {
                if ((this._norreza_Questions == null))
                {
                    this._norreza_Questions = base.CreateObjectSet<norreza_Question>("norreza_Questions");
                }
                return this._norreza_Questions;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_Questionnaire> norreza_Questionnaires
        {
            get
            {
                if ((this._norreza_Questionnaires == null))
                {
                    this._norreza_Questionnaires = base.CreateObjectSet<norreza_Questionnaire>("norreza_Questionnaires");
                }
                return this._norreza_Questionnaires;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_QuestionnairePartition> norreza_QuestionnairePartitions
        {
            get
            {
                if ((this._norreza_QuestionnairePartitions == null))
                {
                    this._norreza_QuestionnairePartitions = base.CreateObjectSet<norreza_QuestionnairePartition>("norreza_QuestionnairePartitions");
                }
                return this._norreza_QuestionnairePartitions;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_Risk> norreza_Risks
        {
            get
            {
                if ((this._norreza_Risks == null))
                {
                    this._norreza_Risks = base.CreateObjectSet<norreza_Risk>("norreza_Risks");
                }
                return this._norreza_Risks;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<C_Setting> C_Settings
        {
            get
            {
                if ((this._C_Settings == null))
                {
                    this._C_Settings = base.CreateObjectSet<C_Setting>("C_Settings");
                }
                return this._C_Settings;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<C_Rank> C_Ranks
        {
            get
            {
                if ((this._C_Ranks == null))
                {
                    this._C_Ranks = base.CreateObjectSet<C_Rank>("C_Ranks");
                }
                return this._C_Ranks;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Counter> pms_Counters
        {
            get
            {
                if ((this._pms_Counters == null))
                {
                    this._pms_Counters = base.CreateObjectSet<pms_Counter>("pms_Counters");
                }
                return this._pms_Counters;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_CounterLogRecord> pms_CounterLogRecords
        {
            get
            {
                if ((this._pms_CounterLogRecords == null))
                {
                    this._pms_CounterLogRecords = base.CreateObjectSet<pms_CounterLogRecord>("pms_CounterLogRecords");
                }
                return this._pms_CounterLogRecords;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Job> pms_Jobs
        {
            get
            {
                if ((this._pms_Jobs == null))
                {
                    this._pms_Jobs = base.CreateObjectSet<pms_Job>("pms_Jobs");
                }
                return this._pms_Jobs;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Job_File> pms_Job_Files
        {
            get
            {
                if ((this._pms_Job_Files == null))
                {
                    this._pms_Job_Files = base.CreateObjectSet<pms_Job_File>("pms_Job_Files");
                }
                return this._pms_Job_Files;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Job_Spare> pms_Job_Spares
        {
            get
            {
                if ((this._pms_Job_Spares == null))
                {
                    this._pms_Job_Spares = base.CreateObjectSet<pms_Job_Spare>("pms_Job_Spares");
                }
                return this._pms_Job_Spares;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Object> pms_Objects
        {
            get
            {
                if ((this._pms_Objects == null))
                {
                    this._pms_Objects = base.CreateObjectSet<pms_Object>("pms_Objects");
                }
                return this._pms_Objects;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Object_Spare> pms_Object_Spares
        {
            get
            {
                if ((this._pms_Object_Spares == null))
                {
                    this._pms_Object_Spares = base.CreateObjectSet<pms_Object_Spare>("pms_Object_Spares");
                }
                return this._pms_Object_Spares;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Partition> pms_Partitions
        {
            get
            {
                if ((this._pms_Partitions == null))
                {
                    this._pms_Partitions = base.CreateObjectSet<pms_Partition>("pms_Partitions");
                }
                return this._pms_Partitions;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_ProposeItem> pms_ProposeItems
        {
            get
            {
                if ((this._pms_ProposeItems == null))
                {
                    this._pms_ProposeItems = base.CreateObjectSet<pms_ProposeItem>("pms_ProposeItems");
                }
                return this._pms_ProposeItems;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Spare_File> pms_Spare_Files
        {
            get
            {
                if ((this._pms_Spare_Files == null))
                {
                    this._pms_Spare_Files = base.CreateObjectSet<pms_Spare_File>("pms_Spare_Files");
                }
                return this._pms_Spare_Files;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Template> pms_Templates
        {
            get
            {
                if ((this._pms_Templates == null))
                {
                    this._pms_Templates = base.CreateObjectSet<pms_Template>("pms_Templates");
                }
                return this._pms_Templates;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_TJob> pms_TJobs
        {
            get
            {
                if ((this._pms_TJobs == null))
                {
                    this._pms_TJobs = base.CreateObjectSet<pms_TJob>("pms_TJobs");
                }
                return this._pms_TJobs;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_TJob_File> pms_TJob_Files
        {
            get
            {
                if ((this._pms_TJob_Files == null))
                {
                    this._pms_TJob_Files = base.CreateObjectSet<pms_TJob_File>("pms_TJob_Files");
                }
                return this._pms_TJob_Files;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_TJob_Spare> pms_TJob_Spares
        {
            get
            {
                if ((this._pms_TJob_Spares == null))
                {
                    this._pms_TJob_Spares = base.CreateObjectSet<pms_TJob_Spare>("pms_TJob_Spares");
                }
                return this._pms_TJob_Spares;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_TObject> pms_TObjects
        {
            get
            {
                if ((this._pms_TObjects == null))
                {
                    this._pms_TObjects = base.CreateObjectSet<pms_TObject>("pms_TObjects");
                }
                return this._pms_TObjects;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_TObject_Spare> pms_TObject_Spares
        {
            get
            {
                if ((this._pms_TObject_Spares == null))
                {
                    this._pms_TObject_Spares = base.CreateObjectSet<pms_TObject_Spare>("pms_TObject_Spares");
                }
                return this._pms_TObject_Spares;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_MaterialCatalogue> pms_MaterialCatalogues
        {
            get
            {
                if ((this._pms_MaterialCatalogues == null))
                {
                    this._pms_MaterialCatalogues = base.CreateObjectSet<pms_MaterialCatalogue>("pms_MaterialCatalogues");
                }
                return this._pms_MaterialCatalogues;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_MaterialCatalogueSection> pms_MaterialCatalogueSections
        {
            get
            {
                if ((this._pms_MaterialCatalogueSections == null))
                {
                    this._pms_MaterialCatalogueSections = base.CreateObjectSet<pms_MaterialCatalogueSection>("pms_MaterialCatalogueSections");
                }
                return this._pms_MaterialCatalogueSections;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_TObject_File> pms_TObject_Files
        {
            get
            {
                if ((this._pms_TObject_Files == null))
                {
                    this._pms_TObject_Files = base.CreateObjectSet<pms_TObject_File>("pms_TObject_Files");
                }
                return this._pms_TObject_Files;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Object_OldCopy> pms_Object_OldCopies
        {
            get
            {
                if ((this._pms_Object_OldCopies == null))
                {
                    this._pms_Object_OldCopies = base.CreateObjectSet<pms_Object_OldCopy>("pms_Object_OldCopies");
                }
                return this._pms_Object_OldCopies;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_User_Partition> pms_User_Partitions
        {
            get
            {
                if ((this._pms_User_Partitions == null))
                {
                    this._pms_User_Partitions = base.CreateObjectSet<pms_User_Partition>("pms_User_Partitions");
                }
                return this._pms_User_Partitions;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<C_Person> C_Persons
        {
            get
            {
                if ((this._C_Persons == null))
                {
                    this._C_Persons = base.CreateObjectSet<C_Person>("C_Persons");
                }
                return this._C_Persons;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_JobType> pms_JobTypes
        {
            get
            {
                if ((this._pms_JobTypes == null))
                {
                    this._pms_JobTypes = base.CreateObjectSet<pms_JobType>("pms_JobTypes");
                }
                return this._pms_JobTypes;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_CounterType> pms_CounterTypes
        {
            get
            {
                if ((this._pms_CounterTypes == null))
                {
                    this._pms_CounterTypes = base.CreateObjectSet<pms_CounterType>("pms_CounterTypes");
                }
                return this._pms_CounterTypes;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Object_Counter> pms_Object_Counters
        {
            get
            {
                if ((this._pms_Object_Counters == null))
                {
                    this._pms_Object_Counters = base.CreateObjectSet<pms_Object_Counter>("pms_Object_Counters");
                }
                return this._pms_Object_Counters;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_JobPeriod> pms_JobPeriods
        {
            get
            {
                if ((this._pms_JobPeriods == null))
                {
                    this._pms_JobPeriods = base.CreateObjectSet<pms_JobPeriod>("pms_JobPeriods");
                }
                return this._pms_JobPeriods;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_TJobPeriod> pms_TJobPeriods
        {
            get
            {
                if ((this._pms_TJobPeriods == null))
                {
                    this._pms_TJobPeriods = base.CreateObjectSet<pms_TJobPeriod>("pms_TJobPeriods");
                }
                return this._pms_TJobPeriods;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Job_OldCopy> pms_Job_OldCopies
        {
            get
            {
                if ((this._pms_Job_OldCopies == null))
                {
                    this._pms_Job_OldCopies = base.CreateObjectSet<pms_Job_OldCopy>("pms_Job_OldCopies");
                }
                return this._pms_Job_OldCopies;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Object_File> pms_Object_Files
        {
            get
            {
                if ((this._pms_Object_Files == null))
                {
                    this._pms_Object_Files = base.CreateObjectSet<pms_Object_File>("pms_Object_Files");
                }
                return this._pms_Object_Files;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_FileInfo_Ship> pms_FileInfo_Ships
        {
            get
            {
                if ((this._pms_FileInfo_Ships == null))
                {
                    this._pms_FileInfo_Ships = base.CreateObjectSet<pms_FileInfo_Ship>("pms_FileInfo_Ships");
                }
                return this._pms_FileInfo_Ships;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_SpareLib> pms_SpareLibs
        {
            get
            {
                if ((this._pms_SpareLibs == null))
                {
                    this._pms_SpareLibs = base.CreateObjectSet<pms_SpareLib>("pms_SpareLibs");
                }
                return this._pms_SpareLibs;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_SpareLib_OldCopy> pms_SpareLib_OldCopies
        {
            get
            {
                if ((this._pms_SpareLib_OldCopies == null))
                {
                    this._pms_SpareLib_OldCopies = base.CreateObjectSet<pms_SpareLib_OldCopy>("pms_SpareLib_OldCopies");
                }
                return this._pms_SpareLib_OldCopies;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_SpareLib_File> pms_SpareLib_Files
        {
            get
            {
                if ((this._pms_SpareLib_Files == null))
                {
                    this._pms_SpareLib_Files = base.CreateObjectSet<pms_SpareLib_File>("pms_SpareLib_Files");
                }
                return this._pms_SpareLib_Files;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Spare_Ship> pms_Spare_Ships
        {
            get
            {
                if ((this._pms_Spare_Ships == null))
                {
                    this._pms_Spare_Ships = base.CreateObjectSet<pms_Spare_Ship>("pms_Spare_Ships");
                }
                return this._pms_Spare_Ships;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_StoreItem> pms_StoreItems
        {
            get
            {
                if ((this._pms_StoreItems == null))
                {
                    this._pms_StoreItems = base.CreateObjectSet<pms_StoreItem>("pms_StoreItems");
                }
                return this._pms_StoreItems;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_JobHistoryCounterRecord> pms_JobHistoryCounterRecords
        {
            get
            {
                if ((this._pms_JobHistoryCounterRecords == null))
                {
                    this._pms_JobHistoryCounterRecords = base.CreateObjectSet<pms_JobHistoryCounterRecord>("pms_JobHistoryCounterRecords");
                }
                return this._pms_JobHistoryCounterRecords;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_JobHistoryRecord> pms_JobHistoryRecords
        {
            get
            {
                if ((this._pms_JobHistoryRecords == null))
                {
                    this._pms_JobHistoryRecords = base.CreateObjectSet<pms_JobHistoryRecord>("pms_JobHistoryRecords");
                }
                return this._pms_JobHistoryRecords;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_JobPlan> pms_JobPlans
        {
            get
            {
                if ((this._pms_JobPlans == null))
                {
                    this._pms_JobPlans = base.CreateObjectSet<pms_JobPlan>("pms_JobPlans");
                }
                return this._pms_JobPlans;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_StoreSection> pms_StoreSections
        {
            get
            {
                if ((this._pms_StoreSections == null))
                {
                    this._pms_StoreSections = base.CreateObjectSet<pms_StoreSection>("pms_StoreSections");
                }
                return this._pms_StoreSections;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_StoreLocation> pms_StoreLocations
        {
            get
            {
                if ((this._pms_StoreLocations == null))
                {
                    this._pms_StoreLocations = base.CreateObjectSet<pms_StoreLocation>("pms_StoreLocations");
                }
                return this._pms_StoreLocations;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_StoreReserve> pms_StoreReserves
        {
            get
            {
                if ((this._pms_StoreReserves == null))
                {
                    this._pms_StoreReserves = base.CreateObjectSet<pms_StoreReserve>("pms_StoreReserves");
                }
                return this._pms_StoreReserves;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_StoreReserveForJobPlan> pms_StoreReserveForJobPlans
        {
            get
            {
                if ((this._pms_StoreReserveForJobPlans == null))
                {
                    this._pms_StoreReserveForJobPlans = base.CreateObjectSet<pms_StoreReserveForJobPlan>("pms_StoreReserveForJobPlans");
                }
                return this._pms_StoreReserveForJobPlans;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_StoreInventoryRecord> pms_StoreInventoryRecords
        {
            get
            {
                if ((this._pms_StoreInventoryRecords == null))
                {
                    this._pms_StoreInventoryRecords = base.CreateObjectSet<pms_StoreInventoryRecord>("pms_StoreInventoryRecords");
                }
                return this._pms_StoreInventoryRecords;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_JobHistoryRecord_File> pms_JobHistoryRecord_Files
        {
            get
            {
                if ((this._pms_JobHistoryRecord_Files == null))
                {
                    this._pms_JobHistoryRecord_Files = base.CreateObjectSet<pms_JobHistoryRecord_File>("pms_JobHistoryRecord_Files");
                }
                return this._pms_JobHistoryRecord_Files;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_FileInfoManagedByShip> pms_FileInfoManagedByShips
        {
            get
            {
                if ((this._pms_FileInfoManagedByShips == null))
                {
                    this._pms_FileInfoManagedByShips = base.CreateObjectSet<pms_FileInfoManagedByShip>("pms_FileInfoManagedByShips");
                }
                return this._pms_FileInfoManagedByShips;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_FileManagedByShip> pms_FileManagedByShips
        {
            get
            {
                if ((this._pms_FileManagedByShips == null))
                {
                    this._pms_FileManagedByShips = base.CreateObjectSet<pms_FileManagedByShip>("pms_FileManagedByShips");
                }
                return this._pms_FileManagedByShips;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_Access> pms_Accesses
        {
            get
            {
                if ((this._pms_Accesses == null))
                {
                    this._pms_Accesses = base.CreateObjectSet<pms_Access>("pms_Accesses");
                }
                return this._pms_Accesses;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<norreza_Access> norreza_Accesses
        {
            get
            {
                if ((this._norreza_Accesses == null))
                {
                    this._norreza_Accesses = base.CreateObjectSet<norreza_Access>("norreza_Accesses");
                }
                return this._norreza_Accesses;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<C_ChangeInfo> C_ChangeInfos
        {
            get
            {
                if ((this._C_ChangeInfos == null))
                {
                    this._C_ChangeInfos = base.CreateObjectSet<C_ChangeInfo>("C_ChangeInfos");
                }
                return this._C_ChangeInfos;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<ch_Mode> ch_Modes
        {
            get
            {
                if ((this._ch_Modes == null))
                {
                    this._ch_Modes = base.CreateObjectSet<ch_Mode>("ch_Modes");
                }
                return this._ch_Modes;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<ch_Convention> ch_Conventions
        {
            get
            {
                if ((this._ch_Conventions == null))
                {
                    this._ch_Conventions = base.CreateObjectSet<ch_Convention>("ch_Conventions");
                }
                return this._ch_Conventions;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<ch_ConventionUsedRecord> ch_ConventionUsedRecords
        {
            get
            {
                if ((this._ch_ConventionUsedRecords == null))
                {
                    this._ch_ConventionUsedRecords = base.CreateObjectSet<ch_ConventionUsedRecord>("ch_ConventionUsedRecords");
                }
                return this._ch_ConventionUsedRecords;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<ch_ModeUsedInDay> ch_ModeUsedInDays
        {
            get
            {
                if ((this._ch_ModeUsedInDays == null))
                {
                    this._ch_ModeUsedInDays = base.CreateObjectSet<ch_ModeUsedInDay>("ch_ModeUsedInDays");
                }
                return this._ch_ModeUsedInDays;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<ch_HoursJournalRecord> ch_HoursJournalRecords
        {
            get
            {
                if ((this._ch_HoursJournalRecords == null))
                {
                    this._ch_HoursJournalRecords = base.CreateObjectSet<ch_HoursJournalRecord>("ch_HoursJournalRecords");
                }
                return this._ch_HoursJournalRecords;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<ch_PersonGraph> ch_PersonGraphs
        {
            get
            {
                if ((this._ch_PersonGraphs == null))
                {
                    this._ch_PersonGraphs = base.CreateObjectSet<ch_PersonGraph>("ch_PersonGraphs");
                }
                return this._ch_PersonGraphs;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<ch_PersonTerm> ch_PersonTerms
        {
            get
            {
                if ((this._ch_PersonTerms == null))
                {
                    this._ch_PersonTerms = base.CreateObjectSet<ch_PersonTerm>("ch_PersonTerms");
                }
                return this._ch_PersonTerms;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<ch_RankGraph> ch_RankGraphs
        {
            get
            {
                if ((this._ch_RankGraphs == null))
                {
                    this._ch_RankGraphs = base.CreateObjectSet<ch_RankGraph>("ch_RankGraphs");
                }
                return this._ch_RankGraphs;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<ch_RankShedule> ch_RankShedules
        {
            get
            {
                if ((this._ch_RankShedules == null))
                {
                    this._ch_RankShedules = base.CreateObjectSet<ch_RankShedule>("ch_RankShedules");
                }
                return this._ch_RankShedules;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_FileLib> pms_FileLibs
        {
            get
            {
                if ((this._pms_FileLibs == null))
                {
                    this._pms_FileLibs = base.CreateObjectSet<pms_FileLib>("pms_FileLibs");
                }
                return this._pms_FileLibs;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<pms_FileLibInfo> pms_FileLibInfos
        {
            get
            {
                if ((this._pms_FileLibInfos == null))
                {
                    this._pms_FileLibInfos = base.CreateObjectSet<pms_FileLibInfo>("pms_FileLibInfos");
                }
                return this._pms_FileLibInfos;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<pms_JobPeriod_OldCopy> pms_JobPeriod_OldCopies
        {
            get
            {
                if ((this._pms_JobPeriod_OldCopies == null))
                {
                    this._pms_JobPeriod_OldCopies = base.CreateObjectSet<pms_JobPeriod_OldCopy>("pms_JobPeriod_OldCopies");
                }
                return this._pms_JobPeriod_OldCopies;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<dms_Document> dms_Documents
        {
            get
            {
                if ((this._dms_Documents == null))
                {
                    this._dms_Documents = base.CreateObjectSet<dms_Document>("dms_Documents");
                }
                return this._dms_Documents;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<dms_DocumentTitle> dms_DocumentTitles
        {
            get
            {
                if ((this._dms_DocumentTitles == null))
                {
                    this._dms_DocumentTitles = base.CreateObjectSet<dms_DocumentTitle>("dms_DocumentTitles");
                }
                return this._dms_DocumentTitles;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<dms_File> dms_Files
        {
            get
            {
                if ((this._dms_Files == null))
                {
                    this._dms_Files = base.CreateObjectSet<dms_File>("dms_Files");
                }
                return this._dms_Files;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<dms_FileInfo> dms_FileInfos
        {
            get
            {
                if ((this._dms_FileInfos == null))
                {
                    this._dms_FileInfos = base.CreateObjectSet<dms_FileInfo>("dms_FileInfos");
                }
                return this._dms_FileInfos;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectSet<dms_Partition> dms_Partitions
        {
            get
            {
                if ((this._dms_Partitions == null))
                {
                    this._dms_Partitions = base.CreateObjectSet<dms_Partition>("dms_Partitions");
                }
                return this._dms_Partitions;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<pms_TGroup> pms_TGroups
        {
            get
            {
                if ((this._pms_TGroups == null))
                {
                    this._pms_TGroups = base.CreateObjectSet<pms_TGroup>("pms_TGroups");
                }
                return this._pms_TGroups;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<pms_RequisitionDepartment> pms_RequisitionDepartments
        {
            get
            {
                if ((this._pms_RequisitionDepartments == null))
                {
                    this._pms_RequisitionDepartments = base.CreateObjectSet<pms_RequisitionDepartment>("pms_RequisitionDepartments");
                }
                return this._pms_RequisitionDepartments;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<pms_RequisitionType> pms_RequisitionTypes
        {
            get
            {
                if ((this._pms_RequisitionTypes == null))
                {
                    this._pms_RequisitionTypes = base.CreateObjectSet<pms_RequisitionType>("pms_RequisitionTypes");
                }
                return this._pms_RequisitionTypes;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<pms_SpareOrderItem> pms_SpareOrderItems
        {
            get
            {
                if ((this._pms_SpareOrderItems == null))
                {
                    this._pms_SpareOrderItems = base.CreateObjectSet<pms_SpareOrderItem>("pms_SpareOrderItems");
                }
                return this._pms_SpareOrderItems;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<pms_SpareOrderItem_InnerInfo> pms_SpareOrderItem_InnerInfos
        {
            get
            {
                if ((this._pms_SpareOrderItem_InnerInfos == null))
                {
                    this._pms_SpareOrderItem_InnerInfos = base.CreateObjectSet<pms_SpareOrderItem_InnerInfo>("pms_SpareOrderItem_InnerInfos");
                }
                return this._pms_SpareOrderItem_InnerInfos;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<pms_JobStatisticSetting> pms_JobStatisticSettings
        {
            get
            {
                if ((this._pms_JobStatisticSettings == null))
                {
                    this._pms_JobStatisticSettings = base.CreateObjectSet<pms_JobStatisticSetting>("pms_JobStatisticSettings");
                }
                return this._pms_JobStatisticSettings;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<pms_Requisition> pms_Requisitions
        {
            get
            {
                if ((this._pms_Requisitions == null))
                {
                    this._pms_Requisitions = base.CreateObjectSet<pms_Requisition>("pms_Requisitions");
                }
                return this._pms_Requisitions;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<pms_Requisition_InnerInfo> pms_Requisition_InnerInfos
        {
            get
            {
                if ((this._pms_Requisition_InnerInfos == null))
                {
                    this._pms_Requisition_InnerInfos = base.CreateObjectSet<pms_Requisition_InnerInfo>("pms_Requisition_InnerInfos");
                }
                return this._pms_Requisition_InnerInfos;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<pms_JobOrderItem> pms_JobOrderItems
        {
            get
            {
                if ((this._pms_JobOrderItems == null))
                {
                    this._pms_JobOrderItems = base.CreateObjectSet<pms_JobOrderItem>("pms_JobOrderItems");
                }
                return this._pms_JobOrderItems;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<pms_JobOrderItem_InnerInfo> pms_JobOrderItem_InnerInfos
        {
            get
            {
                if ((this._pms_JobOrderItem_InnerInfos == null))
                {
                    this._pms_JobOrderItem_InnerInfos = base.CreateObjectSet<pms_JobOrderItem_InnerInfo>("pms_JobOrderItem_InnerInfos");
                }
                return this._pms_JobOrderItem_InnerInfos;
            }
        }

        #endregion


        #region AddTo Methods

        /// <summary>
        /// Deprecated Method for adding a new object to the C_Responsibles EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToC_Responsibles(C_Responsible c_Responsible)
        {
            base.AddObject("C_Responsibles", c_Responsible);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_AnswerCompanies EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_AnswerCompanies(norreza_AnswerCompany norreza_AnswerCompany)
        {
            base.AddObject("norreza_AnswerCompanies", norreza_AnswerCompany);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_AnswerFlotInners EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_AnswerFlotInners(norreza_AnswerFlotInner norreza_AnswerFlotInner)
        {
            base.AddObject("norreza_AnswerFlotInners", norreza_AnswerFlotInner);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_AnswerFlotOuters EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_AnswerFlotOuters(norreza_AnswerFlotOuter norreza_AnswerFlotOuter)
        {
            base.AddObject("norreza_AnswerFlotOuters", norreza_AnswerFlotOuter);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_InspCompanies EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_InspCompanies(norreza_InspCompany norreza_InspCompany)
        {
            base.AddObject("norreza_InspCompanies", norreza_InspCompany);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_Inspections EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_Inspections(norreza_Inspection norreza_Inspection)
        {
            base.AddObject("norreza_Inspections", norreza_Inspection);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_InspectionNames EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_InspectionNames(norreza_InspectionName norreza_InspectionName)
        {
            base.AddObject("norreza_InspectionNames", norreza_InspectionName);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_InspectionTypes EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_InspectionTypes(norreza_InspectionType norreza_InspectionType)
        {
            base.AddObject("norreza_InspectionTypes", norreza_InspectionType);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_Inspectors EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_Inspectors(norreza_Inspector norreza_Inspector)
        {
            base.AddObject("norreza_Inspectors", norreza_Inspector);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_InspFlotInners EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_InspFlotInners(norreza_InspFlotInner norreza_InspFlotInner)
        {
            base.AddObject("norreza_InspFlotInners", norreza_InspFlotInner);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_InspFlotOuters EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_InspFlotOuters(norreza_InspFlotOuter norreza_InspFlotOuter)
        {
            base.AddObject("norreza_InspFlotOuters", norreza_InspFlotOuter);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_ObservationTypes EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_ObservationTypes(norreza_ObservationType norreza_ObservationType)
        {
            base.AddObject("norreza_ObservationTypes", norreza_ObservationType);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_Questions EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_Questions(norreza_Question norreza_Question)
        {
            base.AddObject("norreza_Questions", norreza_Question);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_Questionnaires EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_Questionnaires(norreza_Questionnaire norreza_Questionnaire)
        {
            base.AddObject("norreza_Questionnaires", norreza_Questionnaire);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_QuestionnairePartitions EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_QuestionnairePartitions(norreza_QuestionnairePartition norreza_QuestionnairePartition)
        {
            base.AddObject("norreza_QuestionnairePartitions", norreza_QuestionnairePartition);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_Risks EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_Risks(norreza_Risk norreza_Risk)
        {
            base.AddObject("norreza_Risks", norreza_Risk);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the C_Settings EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToC_Settings(C_Setting c_Setting)
        {
            base.AddObject("C_Settings", c_Setting);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the C_Ranks EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToC_Ranks(C_Rank c_Rank)
        {
            base.AddObject("C_Ranks", c_Rank);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Counters EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Counters(pms_Counter pms_Counter)
        {
            base.AddObject("pms_Counters", pms_Counter);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_CounterLogRecords EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_CounterLogRecords(pms_CounterLogRecord pms_CounterLogRecord)
        {
            base.AddObject("pms_CounterLogRecords", pms_CounterLogRecord);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Jobs EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Jobs(pms_Job pms_Job)
        {
            base.AddObject("pms_Jobs", pms_Job);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Job_Files EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Job_Files(pms_Job_File pms_Job_File)
        {
            base.AddObject("pms_Job_Files", pms_Job_File);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Job_Spares EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Job_Spares(pms_Job_Spare pms_Job_Spare)
        {
            base.AddObject("pms_Job_Spares", pms_Job_Spare);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Objects EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Objects(pms_Object pms_Object)
        {
            base.AddObject("pms_Objects", pms_Object);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Object_Spares EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Object_Spares(pms_Object_Spare pms_Object_Spare)
        {
            base.AddObject("pms_Object_Spares", pms_Object_Spare);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Partitions EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Partitions(pms_Partition pms_Partition)
        {
            base.AddObject("pms_Partitions", pms_Partition);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_ProposeItems EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_ProposeItems(pms_ProposeItem pms_ProposeItem)
        {
            base.AddObject("pms_ProposeItems", pms_ProposeItem);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Spare_Files EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Spare_Files(pms_Spare_File pms_Spare_File)
        {
            base.AddObject("pms_Spare_Files", pms_Spare_File);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Templates EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Templates(pms_Template pms_Template)
        {
            base.AddObject("pms_Templates", pms_Template);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_TJobs EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_TJobs(pms_TJob pms_TJob)
        {
            base.AddObject("pms_TJobs", pms_TJob);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_TJob_Files EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_TJob_Files(pms_TJob_File pms_TJob_File)
        {
            base.AddObject("pms_TJob_Files", pms_TJob_File);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_TJob_Spares EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_TJob_Spares(pms_TJob_Spare pms_TJob_Spare)
        {
            base.AddObject("pms_TJob_Spares", pms_TJob_Spare);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_TObjects EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_TObjects(pms_TObject pms_TObject)
        {
            base.AddObject("pms_TObjects", pms_TObject);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_TObject_Spares EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_TObject_Spares(pms_TObject_Spare pms_TObject_Spare)
        {
            base.AddObject("pms_TObject_Spares", pms_TObject_Spare);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_MaterialCatalogues EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_MaterialCatalogues(pms_MaterialCatalogue pms_MaterialCatalogue)
        {
            base.AddObject("pms_MaterialCatalogues", pms_MaterialCatalogue);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_MaterialCatalogueSections EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_MaterialCatalogueSections(pms_MaterialCatalogueSection pms_MaterialCatalogueSection)
        {
            base.AddObject("pms_MaterialCatalogueSections", pms_MaterialCatalogueSection);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_TObject_Files EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_TObject_Files(pms_TObject_File pms_TObject_File)
        {
            base.AddObject("pms_TObject_Files", pms_TObject_File);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Object_OldCopies EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Object_OldCopies(pms_Object_OldCopy pms_Object_OldCopy)
        {
            base.AddObject("pms_Object_OldCopies", pms_Object_OldCopy);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_User_Partitions EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_User_Partitions(pms_User_Partition pms_User_Partition)
        {
            base.AddObject("pms_User_Partitions", pms_User_Partition);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the C_Persons EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToC_Persons(C_Person c_Person)
        {
            base.AddObject("C_Persons", c_Person);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_JobTypes EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_JobTypes(pms_JobType pms_JobType)
        {
            base.AddObject("pms_JobTypes", pms_JobType);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_CounterTypes EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_CounterTypes(pms_CounterType pms_CounterType)
        {
            base.AddObject("pms_CounterTypes", pms_CounterType);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Object_Counters EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Object_Counters(pms_Object_Counter pms_Object_Counter)
        {
            base.AddObject("pms_Object_Counters", pms_Object_Counter);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_JobPeriods EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_JobPeriods(pms_JobPeriod pms_JobPeriod)
        {
            base.AddObject("pms_JobPeriods", pms_JobPeriod);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_TJobPeriods EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_TJobPeriods(pms_TJobPeriod pms_TJobPeriod)
        {
            base.AddObject("pms_TJobPeriods", pms_TJobPeriod);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Job_OldCopies EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Job_OldCopies(pms_Job_OldCopy pms_Job_OldCopy)
        {
            base.AddObject("pms_Job_OldCopies", pms_Job_OldCopy);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Object_Files EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Object_Files(pms_Object_File pms_Object_File)
        {
            base.AddObject("pms_Object_Files", pms_Object_File);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_FileInfo_Ships EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_FileInfo_Ships(pms_FileInfo_Ship pms_FileInfo_Ship)
        {
            base.AddObject("pms_FileInfo_Ships", pms_FileInfo_Ship);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_SpareLibs EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_SpareLibs(pms_SpareLib pms_SpareLib)
        {
            base.AddObject("pms_SpareLibs", pms_SpareLib);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_SpareLib_OldCopies EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_SpareLib_OldCopies(pms_SpareLib_OldCopy pms_SpareLib_OldCopy)
        {
            base.AddObject("pms_SpareLib_OldCopies", pms_SpareLib_OldCopy);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_SpareLib_Files EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_SpareLib_Files(pms_SpareLib_File pms_SpareLib_File)
        {
            base.AddObject("pms_SpareLib_Files", pms_SpareLib_File);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Spare_Ships EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Spare_Ships(pms_Spare_Ship pms_Spare_Ship)
        {
            base.AddObject("pms_Spare_Ships", pms_Spare_Ship);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_StoreItems EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_StoreItems(pms_StoreItem pms_StoreItem)
        {
            base.AddObject("pms_StoreItems", pms_StoreItem);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_JobHistoryCounterRecords EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_JobHistoryCounterRecords(pms_JobHistoryCounterRecord pms_JobHistoryCounterRecord)
        {
            base.AddObject("pms_JobHistoryCounterRecords", pms_JobHistoryCounterRecord);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_JobHistoryRecords EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_JobHistoryRecords(pms_JobHistoryRecord pms_JobHistoryRecord)
        {
            base.AddObject("pms_JobHistoryRecords", pms_JobHistoryRecord);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_JobPlans EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_JobPlans(pms_JobPlan pms_JobPlan)
        {
            base.AddObject("pms_JobPlans", pms_JobPlan);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_StoreSections EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_StoreSections(pms_StoreSection pms_StoreSection)
        {
            base.AddObject("pms_StoreSections", pms_StoreSection);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_StoreLocations EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_StoreLocations(pms_StoreLocation pms_StoreLocation)
        {
            base.AddObject("pms_StoreLocations", pms_StoreLocation);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_StoreReserves EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_StoreReserves(pms_StoreReserve pms_StoreReserve)
        {
            base.AddObject("pms_StoreReserves", pms_StoreReserve);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_StoreReserveForJobPlans EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_StoreReserveForJobPlans(pms_StoreReserveForJobPlan pms_StoreReserveForJobPlan)
        {
            base.AddObject("pms_StoreReserveForJobPlans", pms_StoreReserveForJobPlan);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_StoreInventoryRecords EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_StoreInventoryRecords(pms_StoreInventoryRecord pms_StoreInventoryRecord)
        {
            base.AddObject("pms_StoreInventoryRecords", pms_StoreInventoryRecord);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_JobHistoryRecord_Files EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_JobHistoryRecord_Files(pms_JobHistoryRecord_File pms_JobHistoryRecord_File)
        {
            base.AddObject("pms_JobHistoryRecord_Files", pms_JobHistoryRecord_File);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_FileInfoManagedByShips EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_FileInfoManagedByShips(pms_FileInfoManagedByShip pms_FileInfoManagedByShip)
        {
            base.AddObject("pms_FileInfoManagedByShips", pms_FileInfoManagedByShip);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_FileManagedByShips EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_FileManagedByShips(pms_FileManagedByShip pms_FileManagedByShip)
        {
            base.AddObject("pms_FileManagedByShips", pms_FileManagedByShip);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Accesses EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Accesses(pms_Access pms_Access)
        {
            base.AddObject("pms_Accesses", pms_Access);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the norreza_Accesses EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToiaa_Accesses(norreza_Access norreza_Access)
        {
            base.AddObject("norreza_Accesses", norreza_Access);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the C_ChangeInfos EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToC_ChangeInfos(C_ChangeInfo c_ChangeInfo)
        {
            base.AddObject("C_ChangeInfos", c_ChangeInfo);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ch_Modes EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToch_Modes(ch_Mode ch_Mode)
        {
            base.AddObject("ch_Modes", ch_Mode);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ch_Conventions EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToch_Conventions(ch_Convention ch_Convention)
        {
            base.AddObject("ch_Conventions", ch_Convention);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ch_ConventionUsedRecords EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToch_ConventionUsedRecords(ch_ConventionUsedRecord ch_ConventionUsedRecord)
        {
            base.AddObject("ch_ConventionUsedRecords", ch_ConventionUsedRecord);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ch_ModeUsedInDays EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToch_ModeUsedInDays(ch_ModeUsedInDay ch_ModeUsedInDay)
        {
            base.AddObject("ch_ModeUsedInDays", ch_ModeUsedInDay);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ch_HoursJournalRecords EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToch_HoursJournalRecords(ch_HoursJournalRecord ch_HoursJournalRecord)
        {
            base.AddObject("ch_HoursJournalRecords", ch_HoursJournalRecord);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ch_PersonGraphs EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToch_PersonGraphs(ch_PersonGraph ch_PersonGraph)
        {
            base.AddObject("ch_PersonGraphs", ch_PersonGraph);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ch_PersonTerms EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToch_PersonTerms(ch_PersonTerm ch_PersonTerm)
        {
            base.AddObject("ch_PersonTerms", ch_PersonTerm);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ch_RankGraphs EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToch_RankGraphs(ch_RankGraph ch_RankGraph)
        {
            base.AddObject("ch_RankGraphs", ch_RankGraph);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ch_RankShedules EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddToch_RankShedules(ch_RankShedule ch_RankShedule)
        {
            base.AddObject("ch_RankShedules", ch_RankShedule);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_FileLibs EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_FileLibs(pms_FileLib pms_FileLib)
        {
            base.AddObject("pms_FileLibs", pms_FileLib);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_FileLibInfos EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_FileLibInfos(pms_FileLibInfo pms_FileLibInfo)
        {
            base.AddObject("pms_FileLibInfos", pms_FileLibInfo);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_JobPeriod_OldCopies EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_JobPeriod_OldCopies(pms_JobPeriod_OldCopy pms_JobPeriod_OldCopy)
        {
            base.AddObject("pms_JobPeriod_OldCopies", pms_JobPeriod_OldCopy);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the dms_Documents EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTodms_Documents(dms_Document dms_Document)
        {
            base.AddObject("dms_Documents", dms_Document);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the dms_DocumentTitles EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTodms_DocumentTitles(dms_DocumentTitle dms_DocumentTitle)
        {
            base.AddObject("dms_DocumentTitles", dms_DocumentTitle);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the dms_Files EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTodms_Files(dms_File dms_File)
        {
            base.AddObject("dms_Files", dms_File);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the dms_FileInfos EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTodms_FileInfos(dms_FileInfo dms_FileInfo)
        {
            base.AddObject("dms_FileInfos", dms_FileInfo);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the dms_Partitions EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTodms_Partitions(dms_Partition dms_Partition)
        {
            base.AddObject("dms_Partitions", dms_Partition);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_TGroups EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_TGroups(pms_TGroup pms_TGroup)
        {
            base.AddObject("pms_TGroups", pms_TGroup);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_RequisitionDepartments EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_RequisitionDepartments(pms_RequisitionDepartment pms_RequisitionDepartment)
        {
            base.AddObject("pms_RequisitionDepartments", pms_RequisitionDepartment);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_RequisitionTypes EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_RequisitionTypes(pms_RequisitionType pms_RequisitionType)
        {
            base.AddObject("pms_RequisitionTypes", pms_RequisitionType);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_SpareOrderItems EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_SpareOrderItems(pms_SpareOrderItem pms_SpareOrderItem)
        {
            base.AddObject("pms_SpareOrderItems", pms_SpareOrderItem);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_SpareOrderItem_InnerInfos EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_SpareOrderItem_InnerInfos(pms_SpareOrderItem_InnerInfo pms_SpareOrderItem_InnerInfo)
        {
            base.AddObject("pms_SpareOrderItem_InnerInfos", pms_SpareOrderItem_InnerInfo);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_JobStatisticSettings EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_JobStatisticSettings(pms_JobStatisticSetting pms_JobStatisticSetting)
        {
            base.AddObject("pms_JobStatisticSettings", pms_JobStatisticSetting);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Requisitions EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Requisitions(pms_Requisition pms_Requisition)
        {
            base.AddObject("pms_Requisitions", pms_Requisition);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_Requisition_InnerInfos EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_Requisition_InnerInfos(pms_Requisition_InnerInfo pms_Requisition_InnerInfo)
        {
            base.AddObject("pms_Requisition_InnerInfos", pms_Requisition_InnerInfo);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_JobOrderItems EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_JobOrderItems(pms_JobOrderItem pms_JobOrderItem)
        {
            base.AddObject("pms_JobOrderItems", pms_JobOrderItem);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the pms_JobOrderItem_InnerInfos EntitySet. Consider using the .Add method of the associated ObjectSet property.
        /// </summary>
        public void AddTopms_JobOrderItem_InnerInfos(pms_JobOrderItem_InnerInfo pms_JobOrderItem_InnerInfo)
        {
            base.AddObject("pms_JobOrderItem_InnerInfos", pms_JobOrderItem_InnerInfo);
        }

        #endregion

        #region Function Imports

        public int GetJobStatus(Nullable<int> jobId, Nullable<global::System.DateTime> checkdate, Nullable<global::System.Boolean> isCompanyModule, ObjectParameter status)
        {
            ObjectParameter jobIdParameter;
            if ((jobId.HasValue == true))
            {
                jobIdParameter = new ObjectParameter("jobId", jobId);
            }
            else
            {
                jobIdParameter = new ObjectParameter("jobId", typeof(int));
            }
    
            ObjectParameter checkdateParameter;
            if ((checkdate.HasValue == true))
            {
                checkdateParameter = new ObjectParameter("checkdate", checkdate);
            }
            else
            {
                checkdateParameter = new ObjectParameter("checkdate", typeof(global::System.DateTime));
            }
    
            ObjectParameter isCompanyModuleParameter;
            if ((isCompanyModule.HasValue == true))
            {
                isCompanyModuleParameter = new ObjectParameter("isCompanyModule", isCompanyModule);
            }
            else
            {
                isCompanyModuleParameter = new ObjectParameter("isCompanyModule", typeof(global::System.Boolean));
            }
            return base.ExecuteFunction("GetJobStatus", jobIdParameter, checkdateParameter, isCompanyModuleParameter, status);
        }

        public int DoStoreReserve(ObjectParameter idStoreReserve, Nullable<int> idStoreItem, Nullable<int> idShip, string reason, Nullable<decimal> incrementNum, ObjectParameter currentNumberReserve, ObjectParameter currentNumberAllReserve, ObjectParameter currentNumberInStore, ObjectParameter result)
        {
            ObjectParameter idStoreItemParameter;
            if ((idStoreItem.HasValue == true))
            {
                idStoreItemParameter = new ObjectParameter("idStoreItem", idStoreItem);
            }
            else
            {
                idStoreItemParameter = new ObjectParameter("idStoreItem", typeof(int));
            }
    
            ObjectParameter idShipParameter;
            if ((idShip.HasValue == true))
            {
                idShipParameter = new ObjectParameter("idShip", idShip);
            }
            else
            {
                idShipParameter = new ObjectParameter("idShip", typeof(int));
            }
    
            ObjectParameter reasonParameter;
            if ((reason != null))
            {
                reasonParameter = new ObjectParameter("reason", reason);
            }
            else
            {
                reasonParameter = new ObjectParameter("reason", typeof(string));
            }
    
            ObjectParameter incrementNumParameter;
            if ((incrementNum.HasValue == true))
            {
                incrementNumParameter = new ObjectParameter("incrementNum", incrementNum);
            }
            else
            {
                incrementNumParameter = new ObjectParameter("incrementNum", typeof(decimal));
            }
            return base.ExecuteFunction("DoStoreReserve", idStoreReserve, idStoreItemParameter, idShipParameter, reasonParameter, incrementNumParameter, currentNumberReserve, currentNumberAllReserve, currentNumberInStore, result);
        }

        public int DoStoreReserveForJobPlan(ObjectParameter idStoreReserve, Nullable<int> idStoreItem, Nullable<int> idShip, Nullable<int> idJobPlan, Nullable<decimal> incrementNum, ObjectParameter currentNumberReserve, ObjectParameter currentNumberAllReserve, ObjectParameter currentNumberInStore, ObjectParameter result)
        {
            ObjectParameter idStoreItemParameter;
            if ((idStoreItem.HasValue == true))
            {
                idStoreItemParameter = new ObjectParameter("idStoreItem", idStoreItem);
            }
            else
            {
                idStoreItemParameter = new ObjectParameter("idStoreItem", typeof(int));
            }
    
            ObjectParameter idShipParameter;
            if ((idShip.HasValue == true))
            {
                idShipParameter = new ObjectParameter("idShip", idShip);
            }
            else
            {
                idShipParameter = new ObjectParameter("idShip", typeof(int));
            }
    
            ObjectParameter idJobPlanParameter;
            if ((idJobPlan.HasValue == true))
            {
                idJobPlanParameter = new ObjectParameter("idJobPlan", idJobPlan);
            }
            else
            {
                idJobPlanParameter = new ObjectParameter("idJobPlan", typeof(int));
            }
    
            ObjectParameter incrementNumParameter;
            if ((incrementNum.HasValue == true))
            {
                incrementNumParameter = new ObjectParameter("incrementNum", incrementNum);
            }
            else
            {
                incrementNumParameter = new ObjectParameter("incrementNum", typeof(decimal));
            }
            return base.ExecuteFunction("DoStoreReserveForJobPlan", idStoreReserve, idStoreItemParameter, idShipParameter, idJobPlanParameter, incrementNumParameter, currentNumberReserve, currentNumberAllReserve, currentNumberInStore, result);
        }

        public int DoStoreReception(Nullable<int> idStoreItem, Nullable<decimal> number)
        {
            ObjectParameter idStoreItemParameter;
            if ((idStoreItem.HasValue == true))
            {
                idStoreItemParameter = new ObjectParameter("idStoreItem", idStoreItem);
            }
            else
            {
                idStoreItemParameter = new ObjectParameter("idStoreItem", typeof(int));
            }
    
            ObjectParameter numberParameter;
            if ((number.HasValue == true))
            {
                numberParameter = new ObjectParameter("number", number);
            }
            else
            {
                numberParameter = new ObjectParameter("number", typeof(decimal));
            }
            return base.ExecuteFunction("DoStoreReception", idStoreItemParameter, numberParameter);
        }

        public int DoStoreConsumption(Nullable<int> idStoreItem, Nullable<decimal> number, Nullable<int> idStoreReserve, Nullable<bool> isReserveForJobPlan, ObjectParameter currentNumberReserve, ObjectParameter currentNumberAllReserve, ObjectParameter currentNumberInStore, ObjectParameter result)
        {
            ObjectParameter idStoreItemParameter;
            if ((idStoreItem.HasValue == true))
            {
                idStoreItemParameter = new ObjectParameter("idStoreItem", idStoreItem);
            }
            else
            {
                idStoreItemParameter = new ObjectParameter("idStoreItem", typeof(int));
            }
    
            ObjectParameter numberParameter;
            if ((number.HasValue == true))
            {
                numberParameter = new ObjectParameter("number", number);
            }
            else
            {
                numberParameter = new ObjectParameter("number", typeof(decimal));
            }
    
            ObjectParameter idStoreReserveParameter;
            if ((idStoreReserve.HasValue == true))
            {
                idStoreReserveParameter = new ObjectParameter("idStoreReserve", idStoreReserve);
            }
            else
            {
                idStoreReserveParameter = new ObjectParameter("idStoreReserve", typeof(int));
            }
    
            ObjectParameter isReserveForJobPlanParameter;
            if ((isReserveForJobPlan.HasValue == true))
            {
                isReserveForJobPlanParameter = new ObjectParameter("isReserveForJobPlan", isReserveForJobPlan);
            }
            else
            {
                isReserveForJobPlanParameter = new ObjectParameter("isReserveForJobPlan", typeof(bool));
            }
            return base.ExecuteFunction("DoStoreConsumption", idStoreItemParameter, numberParameter, idStoreReserveParameter, isReserveForJobPlanParameter, currentNumberReserve, currentNumberAllReserve, currentNumberInStore, result);
        }

        public int CalcStatusForJobHistoryByShipByPeriod(Nullable<int> idShip, Nullable<int> idJob, Nullable<global::System.DateTime> periodDateFrom, Nullable<global::System.DateTime> periodDateTo)
        {
            ObjectParameter idShipParameter;
            if ((idShip.HasValue == true))
            {
                idShipParameter = new ObjectParameter("idShip", idShip);
            }
            else
            {
                idShipParameter = new ObjectParameter("idShip", typeof(int));
            }
    
            ObjectParameter idJobParameter;
            if ((idJob.HasValue == true))
            {
                idJobParameter = new ObjectParameter("idJob", idJob);
            }
            else
            {
                idJobParameter = new ObjectParameter("idJob", typeof(int));
            }
    
            ObjectParameter periodDateFromParameter;
            if ((periodDateFrom.HasValue == true))
            {
                periodDateFromParameter = new ObjectParameter("periodDateFrom", periodDateFrom);
            }
            else
            {
                periodDateFromParameter = new ObjectParameter("periodDateFrom", typeof(global::System.DateTime));
            }
    
            ObjectParameter periodDateToParameter;
            if ((periodDateTo.HasValue == true))
            {
                periodDateToParameter = new ObjectParameter("periodDateTo", periodDateTo);
            }
            else
            {
                periodDateToParameter = new ObjectParameter("periodDateTo", typeof(global::System.DateTime));
            }
            return base.ExecuteFunction("CalcStatusForJobHistoryByShipByPeriod", idShipParameter, idJobParameter, periodDateFromParameter, periodDateToParameter);
        }

        public int CountStatisticForJobHistoryByShipByPeriod(Nullable<int> idShip, Nullable<global::System.DateTime> periodDateFrom, Nullable<global::System.DateTime> periodDateTo, Nullable<int> idUser, ObjectParameter count_IsNotOnTime_Critical, ObjectParameter count_IsOnTime_Critical, ObjectParameter count_IsNotOnTime_NotCritical, ObjectParameter count_IsOnTime_NotCritical)
        {
            ObjectParameter idShipParameter;
            if ((idShip.HasValue == true))
            {
                idShipParameter = new ObjectParameter("idShip", idShip);
            }
            else
            {
                idShipParameter = new ObjectParameter("idShip", typeof(int));
            }
    
            ObjectParameter periodDateFromParameter;
            if ((periodDateFrom.HasValue == true))
            {
                periodDateFromParameter = new ObjectParameter("periodDateFrom", periodDateFrom);
            }
            else
            {
                periodDateFromParameter = new ObjectParameter("periodDateFrom", typeof(global::System.DateTime));
            }
    
            ObjectParameter periodDateToParameter;
            if ((periodDateTo.HasValue == true))
            {
                periodDateToParameter = new ObjectParameter("periodDateTo", periodDateTo);
            }
            else
            {
                periodDateToParameter = new ObjectParameter("periodDateTo", typeof(global::System.DateTime));
            }
    
            ObjectParameter idUserParameter;
            if ((idUser.HasValue == true))
            {
                idUserParameter = new ObjectParameter("idUser", idUser);
            }
            else
            {
                idUserParameter = new ObjectParameter("idUser", typeof(int));
            }
            return base.ExecuteFunction("CountStatisticForJobHistoryByShipByPeriod", idShipParameter, periodDateFromParameter, periodDateToParameter, idUserParameter, count_IsNotOnTime_Critical, count_IsOnTime_Critical, count_IsNotOnTime_NotCritical, count_IsOnTime_NotCritical);
        }

        public int ClearStatusForJobHistory()
        {
            return base.ExecuteFunction("ClearStatusForJobHistory");
        }

        #endregion
    }
}

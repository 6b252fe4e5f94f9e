/*
 * Entity Framework object context for this model: it exposes the entity sets as cached ObjectSet
 * queries, adds new entities under their set names, and wraps stored procedures imported as
 * functions. Every constructor names the same entity container and turns lazy loading on. Each set
 * property builds its ObjectSet once per context instance and then reuses it. An AddTo method puts
 * an entity into the Added state, and the next SaveChanges on this context inserts it. The
 * function wrappers turn each nullable argument into a typed ObjectParameter and pass the caller's
 * own ObjectParameter objects through unchanged, so output values come back in them.
 */
namespace DBServices.EDM
{
    using System;
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    public class C_Context : ObjectContext
    {
        /// <summary>
        /// The "name=C_Context" form looks up a named connection string in the application
        /// configuration. The second argument is the default container, which lets set names such
        /// as "C_Ships" be used without a container prefix.
        /// </summary>
        public C_Context()
            : base("name=C_Context", "C_Context")
        {
            // With lazy loading on, reading an unloaded navigation property on a tracked entity
            // issues a query at that moment. This only works while the context is still alive, so
            // entities used after disposal must have their relations loaded already.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Takes a full entity connection string instead of a configuration name. Lazy loading is
        /// set the same way as in the other constructors so that behaviour does not depend on which
        /// one is used.
        /// </summary>
        public C_Context(string connectionString)
            : base(connectionString, "C_Context")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Uses a caller-supplied EntityConnection. The context does not build or look up this
        /// connection itself.
        /// </summary>
        public C_Context(EntityConnection connection)
            : base(connection, "C_Context")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #region ObjectSet Properties
        
        /// <summary>
        /// Each property follows the same pattern: the ?? operator returns the cached set, or
        /// creates it on first access and stores it in the backing field. With the default
        /// constructor, two reads of C_Ships on one context return the same ObjectSet instance,
        /// while a new context builds its own.
        /// </summary>
        internal ObjectSet<C_Ship> C_Ships
        {
            // The string must match the entity set name in the model. A mismatch fails only when
            // the property is first read, not at compile time.
            get { return _C_Ships  ?? (_C_Ships = CreateObjectSet<C_Ship>("C_Ships")); }
        }
        private ObjectSet<C_Ship> _C_Ships;

        internal ObjectSet<C_User> C_Users
        {
            get { return _C_Users  ?? (_C_Users = CreateObjectSet<C_User>("C_Users")); }
        }
        private ObjectSet<C_User> _C_Users;

        internal ObjectSet<C_CommonData> C_CommonDatas
        {
            get { return _C_CommonDatas  ?? (_C_CommonDatas = CreateObjectSet<C_CommonData>("C_CommonDatas")); }
        }
        private ObjectSet<C_CommonData> _C_CommonDatas;

        internal ObjectSet<C_AttachedFile> C_AttachedFiles
        {
            get { return _C_AttachedFiles  ?? (_C_AttachedFiles = CreateObjectSet<C_AttachedFile>("C_AttachedFiles")); }
        }
        private ObjectSet<C_AttachedFile> _C_AttachedFiles;

        internal ObjectSet<C_AttachedFileInfo> C_AttachedFileInfos
        {
            get { return _C_AttachedFileInfos  ?? (_C_AttachedFileInfos = CreateObjectSet<C_AttachedFileInfo>("C_AttachedFileInfos")); }
        }
        private ObjectSet<C_AttachedFileInfo> _C_AttachedFileInfos;

        internal ObjectSet<C_ShipPropertyValue> C_ShipPropertyValues
        {
            get { return _C_ShipPropertyValues  ?? (_C_ShipPropertyValues = CreateObjectSet<C_ShipPropertyValue>("C_ShipPropertyValues")); }
        }
        private ObjectSet<C_ShipPropertyValue> _C_ShipPropertyValues;

        internal ObjectSet<C_ShipType> C_ShipTypes
        {
            get { return _C_ShipTypes  ?? (_C_ShipTypes = CreateObjectSet<C_ShipType>("C_ShipTypes")); }
        }
        private ObjectSet<C_ShipType> _C_ShipTypes;

        internal ObjectSet<C_Ship_File> C_Ship_Files
        {
            get { return _C_Ship_Files  ?? (_C_Ship_Files = CreateObjectSet<C_Ship_File>("C_Ship_Files")); }
        }
        private ObjectSet<C_Ship_File> _C_Ship_Files;

        internal ObjectSet<C_ExportImportInfo> C_ExportImportInfos
        {
            get { return _C_ExportImportInfos  ?? (_C_ExportImportInfos = CreateObjectSet<C_ExportImportInfo>("C_ExportImportInfos")); }
        }
        private ObjectSet<C_ExportImportInfo> _C_ExportImportInfos;

        internal ObjectSet<C_ExportImportPackage> C_ExportImportPackages
        {
            get { return _C_ExportImportPackages  ?? (_C_ExportImportPackages = CreateObjectSet<C_ExportImportPackage>("C_ExportImportPackages")); }
        }
        private ObjectSet<C_ExportImportPackage> _C_ExportImportPackages;

        internal ObjectSet<C_ShipProperty> C_ShipProperties
        {
            get { return _C_ShipProperties  ?? (_C_ShipProperties = CreateObjectSet<C_ShipProperty>("C_ShipProperties")); }
        }
        private ObjectSet<C_ShipProperty> _C_ShipProperties;

        internal ObjectSet<C_RemoveCommand> C_RemoveCommands
        {
            get { return _C_RemoveCommands  ?? (_C_RemoveCommands = CreateObjectSet<C_RemoveCommand>("C_RemoveCommands")); }
        }
        private ObjectSet<C_RemoveCommand> _C_RemoveCommands;

        /// <summary>
        /// This set and the two after it are public, whereas most sets above are internal and can
        /// only be queried from inside this assembly.
        /// </summary>
        public ObjectSet<C_ExportImportStepStatistic> C_ExportImportStepStatistics
        {
            get { return _C_ExportImportStepStatistics  ?? (_C_ExportImportStepStatistics = CreateObjectSet<C_ExportImportStepStatistic>("C_ExportImportStepStatistics")); }
        }
        private ObjectSet<C_ExportImportStepStatistic> _C_ExportImportStepStatistics;

        public ObjectSet<C_ShipGroup> C_ShipGroups
        {
            get { return _C_ShipGroups  ?? (_C_ShipGroups = CreateObjectSet<C_ShipGroup>("C_ShipGroups")); }
        }
        private ObjectSet<C_ShipGroup> _C_ShipGroups;

        public ObjectSet<C_ADESetting> C_ADESettings
        {
            get { return _C_ADESettings  ?? (_C_ADESettings = CreateObjectSet<C_ADESetting>("C_ADESettings")); }
        }
        private ObjectSet<C_ADESetting> _C_ADESettings;

        /// <summary>
        /// Only this property and the method that creates it refer to C_BlockDatas in this class.
        /// Rows are obtained by querying this internal set.
        /// </summary>
        internal ObjectSet<C_BlockData> C_BlockDatas
        {
            get { return _C_BlockDatas  ?? (_C_BlockDatas = CreateObjectSet<C_BlockData>("C_BlockDatas")); }
        }
        private ObjectSet<C_BlockData> _C_BlockDatas;

        #endregion
        #region AddTo Methods
        
        /// <summary>
        /// AddObject attaches the entity in the Added state under the named set. Nothing reaches
        /// the database until SaveChanges is called on this same context. Adding an entity that is
        /// already tracked by another context raises an error from Entity Framework.
        /// </summary>
        public void AddToC_Ships(C_Ship c_Ship)
        {
            base.AddObject("C_Ships", c_Ship);
        }
        
        public void AddToC_Users(C_User c_User)
        {
            base.AddObject("C_Users", c_User);
        }
        
        /// <summary>
        /// Internal, unlike the other AddTo methods, so C_CommonData rows can only be added from
        /// inside this assembly.
        /// </summary>
        internal void AddToC_CommonDatas(C_CommonData c_CommonData)
        {
            base.AddObject("C_CommonDatas", c_CommonData);
        }
        
        public void AddToC_AttachedFiles(C_AttachedFile c_AttachedFile)
        {
            base.AddObject("C_AttachedFiles", c_AttachedFile);
        }
        
        public void AddToC_AttachedFileInfos(C_AttachedFileInfo c_AttachedFileInfo)
        {
            base.AddObject("C_AttachedFileInfos", c_AttachedFileInfo);
        }
        
        public void AddToC_ShipPropertyValues(C_ShipPropertyValue c_ShipPropertyValue)
        {
            base.AddObject("C_ShipPropertyValues", c_ShipPropertyValue);
        }
        
        public void AddToC_ShipTypes(C_ShipType c_ShipType)
        {
            base.AddObject("C_ShipTypes", c_ShipType);
        }
        
        public void AddToC_Ship_Files(C_Ship_File c_Ship_File)
        {
            base.AddObject("C_Ship_Files", c_Ship_File);
        }
        
        public void AddToC_ExportImportInfos(C_ExportImportInfo c_ExportImportInfo)
        {
            base.AddObject("C_ExportImportInfos", c_ExportImportInfo);
        }
        
        public void AddToC_ExportImportPackages(C_ExportImportPackage c_ExportImportPackage)
        {
            base.AddObject("C_ExportImportPackages", c_ExportImportPackage);
        }
        
        public void AddToC_ShipProperties(C_ShipProperty c_ShipProperty)
        {
            base.AddObject("C_ShipProperties", c_ShipProperty);
        }
        
        public void AddToC_RemoveCommands(C_RemoveCommand c_RemoveCommand)
        {
            base.AddObject("C_RemoveCommands", c_RemoveCommand);
        }
        
        public void AddToC_ExportImportStepStatistics(C_ExportImportStepStatistic c_ExportImportStepStatistic)
        {
            base.AddObject("C_ExportImportStepStatistics", c_ExportImportStepStatistic);
        }
        
        public void AddToC_ShipGroups(C_ShipGroup c_ShipGroup)
        {
            base.AddObject("C_ShipGroups", c_ShipGroup);
        }
        
        public void AddToC_ADESettings(C_ADESetting c_ADESetting)
        {
            base.AddObject("C_ADESettings", c_ADESetting);
        }
    
        #endregion

        #region Function Imports
    
        /// <summary>
        /// Calls the imported function "GetJobStatus". The caller creates status with the name the
        /// import expects and reads status.Value after the call. The int returned is the number of
        /// rows the call affected, not the job status itself.
        /// </summary>
        public int GetJobStatus(Nullable<int> jobId, Nullable<global::System.DateTime> checkdate, Nullable<bool> isCompanyModule, ObjectParameter status)
        {
            // A value becomes a valued parameter. Null becomes a parameter that has only a CLR
            // type, which is sent as a database null. For example, jobId 5 gives
            // ObjectParameter("jobId", 5), while jobId null gives ObjectParameter("jobId",
            // typeof(int)) with no value. The type is still needed so that Entity Framework can
            // match the parameter to the function signature.
            var jobIdParameter = jobId.HasValue ?
                new ObjectParameter("jobId", jobId) :
                new ObjectParameter("jobId", typeof(int));

            var checkdateParameter = checkdate.HasValue ?
                new ObjectParameter("checkdate", checkdate) :
                new ObjectParameter("checkdate", typeof(global::System.DateTime));

            var isCompanyModuleParameter = isCompanyModule.HasValue ?
                new ObjectParameter("isCompanyModule", isCompanyModule) :
                new ObjectParameter("isCompanyModule", typeof(bool));

            // Argument order follows the function import's parameter list. Parameters are matched
            // by name, so every caller-made ObjectParameter must carry the exact name the import
            // declares.
            return base.ExecuteFunction("GetJobStatus", jobIdParameter, checkdateParameter, isCompanyModuleParameter, status);
        }
    
        /// <summary>
        /// idStoreReserve and the four counters plus result are passed through as given. Whether
        /// each one is read, written or both is set by the function import. After the call, their
        /// Value properties hold whatever the procedure returned.
        /// </summary>
        public int DoStoreReserve(ObjectParameter idStoreReserve, Nullable<int> idStoreItem, Nullable<int> idShip, string reason, Nullable<decimal> incrementNum, ObjectParameter currentNumberReserve, ObjectParameter currentNumberAllReserve, ObjectParameter currentNumberInStore, ObjectParameter result)
        {
            var idStoreItemParameter = idStoreItem.HasValue ?
                new ObjectParameter("idStoreItem", idStoreItem) :
                new ObjectParameter("idStoreItem", typeof(int));

            var idShipParameter = idShip.HasValue ?
                new ObjectParameter("idShip", idShip) :
                new ObjectParameter("idShip", typeof(int));

            // Strings have no HasValue, so null is tested directly. An empty string is not null
            // and is sent as a real value.
            var reasonParameter = reason != null ?
                new ObjectParameter("reason", reason) :
                new ObjectParameter("reason", typeof(string));

            var incrementNumParameter = incrementNum.HasValue ?
                new ObjectParameter("incrementNum", incrementNum) :
                new ObjectParameter("incrementNum", typeof(decimal));

            // The four nullable inputs are converted above; the remaining parameters reach
            // ExecuteFunction exactly as the caller built them.
            return base.ExecuteFunction("DoStoreReserve", idStoreReserve, idStoreItemParameter, idShipParameter, reasonParameter, incrementNumParameter, currentNumberReserve, currentNumberAllReserve, currentNumberInStore, result);
        }
    
        /// <summary>
        /// Same shape as DoStoreReserve, but an idJobPlan integer takes the place of the reason
        /// string.
        /// </summary>
        public int DoStoreReserveForJobPlan(ObjectParameter idStoreReserve, Nullable<int> idStoreItem, Nullable<int> idShip, Nullable<int> idJobPlan, Nullable<decimal> incrementNum, ObjectParameter currentNumberReserve, ObjectParameter currentNumberAllReserve, ObjectParameter currentNumberInStore, ObjectParameter result)
        {
            var idStoreItemParameter = idStoreItem.HasValue ?
                new ObjectParameter("idStoreItem", idStoreItem) :
                new ObjectParameter("idStoreItem", typeof(int));

            var idShipParameter = idShip.HasValue ?
                new ObjectParameter("idShip", idShip) :
                new ObjectParameter("idShip", typeof(int));

            var idJobPlanParameter = idJobPlan.HasValue ?
                new ObjectParameter("idJobPlan", idJobPlan) :
                new ObjectParameter("idJobPlan", typeof(int));

            var incrementNumParameter = incrementNum.HasValue ?
                new ObjectParameter("incrementNum", incrementNum) :
                new ObjectParameter("incrementNum", typeof(decimal));

            return base.ExecuteFunction("DoStoreReserveForJobPlan", idStoreReserve, idStoreItemParameter, idShipParameter, idJobPlanParameter, incrementNumParameter, currentNumberReserve, currentNumberAllReserve, currentNumberInStore, result);
        }
    
        /// <summary>
        /// The simplest wrapper, with two inputs and no caller-supplied parameters, so only the
        /// affected-row count comes back.
        /// </summary>
        public int DoStoreReception(Nullable<int> idStoreItem, Nullable<decimal> number)
        {
            var idStoreItemParameter = idStoreItem.HasValue ?
                new ObjectParameter("idStoreItem", idStoreItem) :
                new ObjectParameter("idStoreItem", typeof(int));

            // A null number is sent as a typed decimal null rather than zero. How null is handled
            // is left to the database function.
            var numberParameter = number.HasValue ?
                new ObjectParameter("number", number) :
                new ObjectParameter("number", typeof(decimal));

            return base.ExecuteFunction("DoStoreReception", idStoreItemParameter, numberParameter);
        }
    
        /// <summary>
        /// Combines a consumption amount with an optional reserve reference and a flag. These pass
        /// through the same null-to-typed-parameter conversion before the shared counter and result
        /// parameters are appended.
        /// </summary>
        public int DoStoreConsumption(Nullable<int> idStoreItem, Nullable<decimal> number, Nullable<int> idStoreReserve, Nullable<bool> isReserveForJobPlan, ObjectParameter currentNumberReserve, ObjectParameter currentNumberAllReserve, ObjectParameter currentNumberInStore, ObjectParameter result)
        {
            var idStoreItemParameter = idStoreItem.HasValue ?
                new ObjectParameter("idStoreItem", idStoreItem) :
                new ObjectParameter("idStoreItem", typeof(int));

            var numberParameter = number.HasValue ?
                new ObjectParameter("number", number) :
                new ObjectParameter("number", typeof(decimal));

            var idStoreReserveParameter = idStoreReserve.HasValue ?
                new ObjectParameter("idStoreReserve", idStoreReserve) :
                new ObjectParameter("idStoreReserve", typeof(int));

            // If isReserveForJobPlan is null, it is sent as a typed bool null rather than false,
            // so the database sees no value at all.
            var isReserveForJobPlanParameter = isReserveForJobPlan.HasValue ?
                new ObjectParameter("isReserveForJobPlan", isReserveForJobPlan) :
                new ObjectParameter("isReserveForJobPlan", typeof(bool));

            // Parameter order here must match the order declared in the import. The counters and
            // result follow the four converted inputs, the same order used by both reserve
            // wrappers.
            return base.ExecuteFunction("DoStoreConsumption", idStoreItemParameter, numberParameter, idStoreReserveParameter, isReserveForJobPlanParameter, currentNumberReserve, currentNumberAllReserve, currentNumberInStore, result);
        }

        #endregion
    }
}

/*
 * Wraps the company settings record, its logo file and its inner settings, plus the spare
 * manufacturer catalog, as changing entities. Their property setters write straight to the
 * underlying record and raise change notifications. Get loads the settings row with its logo and
 * inner settings, either for reading only or sharing one open context for editing. AddComplex and
 * SaveComplex run every step inside one transaction, with each step registering the contexts it
 * used. After the transaction completes, each context accepts its changes and is disposed on
 * request. The catalog class lists active entries, deactivates an entry through a saved copy and
 * checks whether spare libraries use it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using DBServices.EDM;
using DBServices.PMS.FileInfo;
using DBServices.ShipManager.PMS.CompanySetting;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    public class PMS_CompanySetting : ChangingEntity<pms_CompanySetting>
    {
        #region static

        internal static string EntitySetName
        { get { return pms_CompanySetting.EntitySetName; } }

        internal static string EntityName
        { get { return pms_CompanySetting.EntityName; } }

        #endregion

        #region Properties

        /// <summary>
        /// Setters like this one change the wrapped record at once; nothing reaches the database
        /// until an add or save call.
        /// </summary>
        public string Prefix
        {
            get { return _entity.Prefix; }
            set
            {
                _entity.Prefix = value;
                RaisePropertyChanged(() => Prefix);
            }
        }

        public bool IsHideFullPath
        {
            get { return _entity.IsHideFullPath; }
            set
            {
                _entity.IsHideFullPath = value;
                RaisePropertyChanged(() => IsHideFullPath);
            }
        }

        public bool DisallowMinNumberOnShip
        {
            get { return _entity.DisallowMinNumberOnShip; }
            set
            {
                _entity.DisallowMinNumberOnShip = value;
                RaisePropertyChanged(() => DisallowMinNumberOnShip);
            }
        }

        public string AdditionalInfoForCrewListMAP
        {
            get { return _entity.AdditionalInfoForCrewListMAP; }
            set
            {
                _entity.AdditionalInfoForCrewListMAP = value;
                RaisePropertyChanged(() => AdditionalInfoForCrewListMAP);
            }
        }

        /// <summary>
        /// The logo is held beside the record, not inside it. Get fills it from the logo link
        /// table, and SaveInTransact prepares its file data.
        /// </summary>
        private PMS_CompanySettingLogoFileInfo _Logo = null;
        public PMS_CompanySettingLogoFileInfo Logo
        {
            get { return _Logo; }
            set
            {
                _Logo = value;
                RaisePropertyChanged(() => Logo);
            }
        }

        /// <summary>
        /// A new specificity object is built on every read: company-managed, with one-way export
        /// and import.
        /// </summary>
        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company,
                    ChangingEntitySpecificity.ExportImportType.OneWay);
            }
        }


        /// <summary>
        /// Get sets this to a new instance when no inner settings row exists, so its Id stays 0
        /// until AddInnerSettingsInTransact adds it.
        /// </summary>
        private PMS_InnerCompanySetting _InnerCompanySetting = null;
        public PMS_InnerCompanySetting InnerCompanySetting
        {
            get { return _InnerCompanySetting; }
            set
            {
                _InnerCompanySetting = value;
                RaisePropertyChanged(() => InnerCompanySetting);
            }
        }
        #endregion

        #region New Design

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Directory; }
        }

        #endregion

        #region Constructors

        public PMS_CompanySetting() { }
        public PMS_CompanySetting(int id) : base(id) { }
        internal PMS_CompanySetting(pms_CompanySetting entity) : base(entity) { }
        internal PMS_CompanySetting(pms_CompanySetting entity, MainContext context) : base(entity, context) { }

        /// <summary>
        /// Single throws when no row has this id; the change info record is included so that it
        /// loads with the settings.
        /// </summary>
        protected override void loadEntityById(int id)
        {
            this._entity = _context.pms_CompanySettings
                .Include(ChangeInfoRecord.EntityName)
                .Single(item => item.Id == id);
        }

        #endregion

        #region ChangingEntity<pms_CompanySetting> Members

        internal override ChangingEntity<pms_CompanySetting> GetNewChangingIC_EntityObject()
        {
            return new PMS_CompanySetting();
        }

        /// <summary>
        /// Only the inner company settings table is queried for the change info view transformer;
        /// the settings table itself is not in the list.
        /// </summary>
        public override List<IQueryable<IC_LogRecordWithChangeInfo>> GetQueriesForEntitiesForCreatingViewTransformerChangeInfo(MainContext context)
        {
            var baseQueries = new List<IQueryable<IC_LogRecordWithChangeInfo>>();
            baseQueries.Add(context.pms_InnerCompanySettings);
            return baseQueries;
        }

        #endregion  

        #region other methods and functions



        /// <summary>
        /// A null logo is skipped, so callers may pass null when there is no new logo.
        /// </summary>
        internal void AddLogoInTransact(PMS_CompanySettingLogoFileInfo logo, ref List<UsedContext> listUsedContext)
        {
            if (logo != null)
                logo.AddInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Only an inner setting with Id 0 is added, and then wasChanged is set to true. One with a
        /// nonzero Id is not touched, and wasChanged keeps its incoming value.
        /// </summary>
        internal void AddInnerSettingsInTransact(ref bool wasChanged, ref List<UsedContext> listUsedContext)
        {
            if ((InnerCompanySetting != null) &&
                (InnerCompanySetting.Id == 0))
            {
                InnerCompanySetting.AddInTransact(ref listUsedContext);
                wasChanged = true;
            }
        }


        /// <summary>
        /// Adds the settings, then the logo, then any unstored inner settings, all in one
        /// transaction. The inner settings change flag is not needed here, so it goes into a
        /// throwaway variable.
        /// </summary>
        public virtual void AddComplex(PMS_CompanySettingLogoFileInfo logo)
        {
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // The settings are added first; the logo's IdOwner below is read from this.Id
                    // after that add.
                    this.AddInTransact(ref listUsedContext);
                    if (logo != null)
                        logo.IdOwner = this.Id;
                    AddLogoInTransact(logo, ref listUsedContext);
                    var disregard = false;
                    AddInnerSettingsInTransact(ref disregard, ref listUsedContext);

                    // Contexts accept their changes only after Complete, so an exception before
                    // this point leaves every context's pending changes unaccepted.
                    transaction.Complete();

                    foreach (var item in listUsedContext)
                        (item.Context as IObjectContextAdapter).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    // Runs on success and on exception, so every context registered up to that
                    // point gets its disposal call even when a step throws.
                    foreach (var item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// When the logo's property values changed, its file data is prepared before the base save
        /// runs.
        /// </summary>
        internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
        {
            if ((Logo != null) && (Logo.WasPropertiesValuesChanged))
                    Logo.PrepareFileDataBeforSaving(true);
            return base.SaveInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Returns true when inner settings were newly added or the base save reports a change.
        /// Adding or deleting a logo does not set the flag by itself.
        /// </summary>
        public virtual bool SaveComplex(PMS_CompanySettingLogoFileInfo logo, PMS_CompanySettingLogoFileInfo logoForDel)
        {
            // Change info on the settings and on the current logo is updated before the
            // transaction opens.
            UpdateChangeInfo();
            if (Logo != null)
                Logo.UpdateChangeInfo();

            var wasChanged = false;
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    if (logo != null)
                        logo.IdOwner = this.Id;
                    AddLogoInTransact(logo, ref listUsedContext);

                    AddInnerSettingsInTransact(ref wasChanged, ref listUsedContext);

                    if (logoForDel != null)
                    {
                        // Remove commands for the ships are queued before logoForDel is checked
                        // for deletion.
                        RemoveCommandManager.AddRemovingCommandForEachShipThatRequiredInTransact(logoForDel, ref listUsedContext);
                        logoForDel.CheckForDelete(null);
                    }

                    // The settings record is saved last, after the logo and inner settings steps;
                    // the |= keeps a true set by AddInnerSettingsInTransact.
                    wasChanged |= this.SaveInTransact(ref listUsedContext);
                    transaction.Complete();

                    foreach (var item in listUsedContext)
                        (item.Context as IObjectContextAdapter).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (var item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }

            return wasChanged;
        }

        /// <summary>
        /// Returns null when no settings row exists. With readOnly the wrappers are built without
        /// the context, which is disposed before returning. Otherwise the settings, logo and inner
        /// settings share that one context, which stays open for later saves.
        /// </summary>
        public static PMS_CompanySetting Get(bool readOnly)
        {
            MainContext context = MainContext.CreateCurrentContext();
            PMS_CompanySetting setting = null;
            // Only the first row is read, so the table is used as holding a single settings
            // record.
            var item = context.pms_CompanySettings.FirstOrDefault();
            if (item != null)
            {
                setting = readOnly ? new PMS_CompanySetting(item) : new PMS_CompanySetting(item, context);
                // The logo is found through the link table by settings id and projected to its
                // file record; with no link, Logo stays null.
                pms_FileInfo logo = context.pms_CompanySetting_LogoFiles
                    .Where(i=> i.IdCompanySetting == setting.Id)
                    .Select(i => i.pms_FileInfo)
                    .FirstOrDefault();
                if (logo != null)
                {
                    setting.Logo = readOnly ? new PMS_CompanySettingLogoFileInfo(logo) : new PMS_CompanySettingLogoFileInfo(logo, context);
                }

                // Inner settings are read as the first row of their table, not filtered by the
                // settings id.
                pms_InnerCompanySetting itemInnerSetting = context.pms_InnerCompanySettings.FirstOrDefault();
                if (itemInnerSetting != null)
                    setting.InnerCompanySetting = readOnly ? new PMS_InnerCompanySetting(itemInnerSetting) : new PMS_InnerCompanySetting(itemInnerSetting, context);
                else
                    setting.InnerCompanySetting = new PMS_InnerCompanySetting();
            }
            if (readOnly) 
                context.Dispose();
            return setting;
        }
        #endregion
    }

    public class PMS_CompanySettingLogoFileInfo : PMS_OwnerFileInfo<pms_CompanySetting_LogoFile>
    {

        #region static

        internal static string RefEntitySetName
        { get { return pms_CompanySetting_LogoFile.EntitySetName; } }

        internal static string RefEntityName
        { get { return pms_CompanySetting_LogoFile.EntityName; } }

        #endregion

        #region Properties

        /// <summary>
        /// Returns null when there is no link record or the link has no settings record; otherwise
        /// returns that settings record's IDOuter.
        /// </summary>
        public override int? IDOuterOwner
        {
            get
            {
                return (refFile == null || 
                    refFile._entity.pms_CompanySetting == null || 
                    refFile._entity.pms_CompanySetting == null
                    ? null : refFile._entity.pms_CompanySetting.IDOuter);
            }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.CompanySettingLogoFileInfo; }
        }

        #endregion

        #region Methods

        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company,
                    ChangingEntitySpecificity.ExportImportType.OneWay);
            }
        }

        #endregion

        #region Constructors

        public PMS_CompanySettingLogoFileInfo() { }
        public PMS_CompanySettingLogoFileInfo(int id) : base(id) { }
        internal PMS_CompanySettingLogoFileInfo(pms_FileInfo entity) : base(entity) { }
        internal PMS_CompanySettingLogoFileInfo(pms_FileInfo entity, MainContext context) : base(entity, context) { }

        #endregion

        #region other methods and functions

        internal override ChangingEntity<pms_FileInfo> GetNewChangingIC_EntityObject()
        {
            return new PMS_CompanySettingLogoFileInfo();
        }

        /// <summary>
        /// The two overloads give the link records in two ways: as a query over the whole context
        /// table, or as the collection navigated from one file record.
        /// </summary>
        protected internal override IQueryable<pms_CompanySetting_LogoFile> getCollection(MainContext context)
        {
            return context.pms_CompanySetting_LogoFiles;
        }

        protected internal override ICollection<pms_CompanySetting_LogoFile> getCollection(pms_FileInfo entityFileInfo)
        {
            return entityFileInfo.pms_CompanySetting_LogoFiles;
        }
        #endregion
    }

    /// <summary>
    /// Company-managed, one-way catalog of spare manufacturers, with a name and an active flag.
    /// </summary>
    public class PMS_SpareManufacturerCatalog : ChangingEntity<pms_SpareManufacturerCatalog>
    {
        #region static

        internal static string EntitySetName
        { get { return pms_SpareManufacturerCatalog.EntitySetName; } }

        internal static string EntityName
        { get { return pms_SpareManufacturerCatalog.EntityName; } }

        #endregion

        #region Properties

        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public bool IsActive
        {
            get { return _entity.IsActive; }
            set
            {
                _entity.IsActive = value;
                RaisePropertyChanged(() => IsActive);
            }
        }

        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company,
                 ChangingEntitySpecificity.ExportImportType.OneWay);
            }
        }

        #endregion

        #region New Design

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Directory; }
        }

        #endregion

        #region Constructors

        public PMS_SpareManufacturerCatalog() { }
        public PMS_SpareManufacturerCatalog(int id) : base(id) { }
        internal PMS_SpareManufacturerCatalog(pms_SpareManufacturerCatalog entity) : base(entity) { }
        internal PMS_SpareManufacturerCatalog(pms_SpareManufacturerCatalog entity, MainContext context) : base(entity, context) { }

        protected override void loadEntityById(int id)
        {
            this._entity = _context.pms_SpareManufacturerCatalogs
                .Include(ChangeInfoRecord.EntityName)
                .Single(item => item.Id == id);
        }

        #endregion

        #region ChangingEntity<pms_SpareManufacturerCatalog> Members

        internal override ChangingEntity<pms_SpareManufacturerCatalog> GetNewChangingIC_EntityObject()
        {
            return new PMS_SpareManufacturerCatalog();
        }


        #endregion  
        #region static method
        /// <summary>
        /// Entries are read inside the using block because the query runs only when enumerated.
        /// Each wrapper is built without a context, and the result is ordered by Name.
        /// </summary>
        public static ObservableCollection<PMS_SpareManufacturerCatalog> GetAllActive()
        {
            ObservableCollection<PMS_SpareManufacturerCatalog> result = new ObservableCollection<PMS_SpareManufacturerCatalog>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                var items = context.pms_SpareManufacturerCatalogs.Where(i => i.IsActive).OrderBy(i=>i.Name);
                foreach (var item in items)
                {
                    result.Add(new PMS_SpareManufacturerCatalog(item));
                }
            }
            return result;
        }
        #endregion
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Works on the object that CreateSelfImitator returns with all simple properties copied,
        /// attached to a new context. IsActive is cleared and saved there, and the result of Save
        /// is returned.
        /// </summary>
        public bool SetUnActive()
        {
            var item = CreateSelfImitator(true) as PMS_SpareManufacturerCatalog;
            item.AttachEntityToNewContext(null,true);
            item.IsActive = false;
            return item.Save();
        }

        /// <summary>
        /// Reads the Id of the first spare library that references this catalog. FirstOrDefault
        /// gives 0 when none does, so the result is false; any match with a positive Id gives true.
        /// </summary>
        public bool IsUsedInSpareLib()
        {
            var count = 0;
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                count = context.pms_SpareLibs.Where(item => item.IdManufacturerCatalog == this.Id).Select(item => item.Id).FirstOrDefault();
            }
            return count > 0;
        }
    }
}

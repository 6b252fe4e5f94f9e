/*
 * Wraps one pms_InnerCompanySetting row as a change-logged, company-level setting and exposes its
 * UseLastExportDate flag with change notification. The base class holds the row in _entity and the
 * context in _context. The overrides here supply how to load a row by id and how to create a blank
 * instance of this wrapper.
 */
using DBServices.EDM;
using DBServices.UsualEntity;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.ShipManager.PMS.CompanySetting
{
    public class PMS_InnerCompanySetting : ChangingEntityLogRecord<pms_InnerCompanySetting>
    {
        #region Static
        /// <summary>
        /// Hides the base static names with new, so code that reaches them through this type gets
        /// the names of the settings table and entity.
        /// </summary>
        internal new static string EntitySetName { get { return "pms_InnerCompanySettings"; } }

        internal new static string EntityName { get { return "pms_InnerCompanySetting"; } }
        #endregion

        #region Properties
        /// <summary>
        /// Для короткой выгрузки использовать дату посл. выгрузки
        /// </summary>
        public bool UseLastExportDate
        {
            get { return _entity.UseLastExportDate; }
            set
            {
                _entity.UseLastExportDate = value;
                // Raised after the row is updated, so a listener that reads the property back sees
                // the new value.
                RaisePropertyChanged(() => UseLastExportDate);
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Always null, and assignments are dropped, so this setting never carries an outer id.
        /// </summary>
        public override int? IDOuter { get { return null; } set { } }
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.InnerCompanySetting; } }

        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                // A new specificity object is built on each read, with the company manager, no
                // export/import type, and false as the last argument.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.None, false);
            }
        }
        #endregion

        #region Constructors
        public PMS_InnerCompanySetting() : base() { }

        public PMS_InnerCompanySetting(int id) : base(id) { }

        internal PMS_InnerCompanySetting(pms_InnerCompanySetting entity) : base(entity) { }

        internal PMS_InnerCompanySetting(pms_InnerCompanySetting entity, MainContext context) : base(entity, context) { }
        #endregion

        #region Methods
        protected override void loadEntityById(int id)
        {
            // Eagerly loads the related record named by ChangeInfoRecord.EntityName. Single throws
            // if no row has this id.
            _entity = _context.pms_InnerCompanySettings.Include(ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }

        internal override ChangingEntityBase<pms_InnerCompanySetting> GetNewChangingEntityObject()
        {
            // Returns a fresh instance of this same wrapper type with no row loaded.
            return new PMS_InnerCompanySetting();
        }
        #endregion
    }
}

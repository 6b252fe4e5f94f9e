/*
 * Wraps the single row of the C_ADESettings entity set as a settings object whose public
 * properties read and write straight through to the underlying C_ADESetting entity. Instances come
 * from Get, from the base-class id path through createContextAndEntity, or from the constructors.
 * Get either reads the row and disposes its context or hands that context to the wrapper. The
 * wrapped entity lives in the base field _entityObj, which _entity casts on each access.
 */
using System;
using System.Linq;
using System.Data.Objects.DataClasses;
using DBServices.EDM;

namespace DBServices
{
    /// <version> 15.01.2014 </version>
    public class ADESettings : C_Entity
    {
        #region Variables
        internal static string EntitySetName { get { return "C_ADESettings"; } }
        internal static string EntityName { get { return "C_ADESetting"; } }
        /// <summary>
        /// Typed view over the base field _entityObj; the cast throws InvalidCastException if that
        /// field holds any other entity type.
        /// </summary>
        private C_ADESetting _entity { get { return (C_ADESetting)_entityObj; } set { _entityObj = value; } }
        #endregion

        #region Public properties
        /// <summary>
        /// Each property below passes straight to the wrapped entity with no validation or change
        /// notification, so a write changes the entity as attached to whatever context holds it.
        /// </summary>
        public int CheckDataForExportPeriod { get { return _entity.CheckDataForExportPeriod; } set { _entity.CheckDataForExportPeriod = value; } }
        public int CheckPackageForImportPeriod { get { return _entity.CheckPackageForImportPeriod; } set { _entity.CheckPackageForImportPeriod = value; } }
        public string ComputerName { get { return _entity.ComputerName; } set { _entity.ComputerName = value; } }
        /// <summary>
        /// The four size limits are nullable; a null value is returned as-is and the wrapper
        /// substitutes no default.
        /// </summary>
        public int? MaxSizeForAllExportPackage { get { return _entity.MaxSizeForAllExportPackage; } set { _entity.MaxSizeForAllExportPackage = value; } }
        public int? MaxSizeForAllImportPackage { get { return _entity.MaxSizeForAllImportPackage; } set { _entity.MaxSizeForAllImportPackage = value; } }
        public int? MaxSizeForExportPackage { get { return _entity.MaxSizeForExportPackage; } set { _entity.MaxSizeForExportPackage = value; } }
        public int? MaxSizeForImportPackage { get { return _entity.MaxSizeForImportPackage; } set { _entity.MaxSizeForImportPackage = value; } }
        public string ServerPath { get { return _entity.ServerPath; } set { _entity.ServerPath = value; } }
        public string UserName { get { return _entity.UserName; } set { _entity.UserName = value; } }
        public string Password { get { return _entity.Password; } set { _entity.Password = value; } }
        public bool UseExportToServer { get { return _entity.UseExportToServer; } set { _entity.UseExportToServer = value; } }
        public bool UseImportFromServer { get { return _entity.UseImportFromServer; } set { _entity.UseImportFromServer = value; } }
        public DateTime? LastCheckDataForExport { get { return _entity.LastCheckDataForExport; } set { _entity.LastCheckDataForExport = value; } }
        public DateTime? LastCheckPackageForDownload { get { return _entity.LastCheckPackageForDownload; } set { _entity.LastCheckPackageForDownload = value; } }
        public DateTime? LastCheckPackageForImport { get { return _entity.LastCheckPackageForImport; } set { _entity.LastCheckPackageForImport = value; } }
        public bool NoFileExport { get { return _entity.NoFileExport; } set { _entity.NoFileExport = value; } }
        public int ExportMode { get { return _entity.ExportMode; } set { _entity.ExportMode = value; } }
        public int ExportFrom { get { return _entity.ExportFrom; } set { _entity.ExportFrom = value; } }
        public int ExportTill { get { return _entity.ExportTill; } set { _entity.ExportTill = value; } }
        public int ImportMode { get { return _entity.ImportMode; } set { _entity.ImportMode = value; } }
        public int ImportFrom { get { return _entity.ImportFrom; } set { _entity.ImportFrom = value; } }
        public int ImportTill { get { return _entity.ImportTill; } set { _entity.ImportTill = value; } }
        public bool UseImportFromFolder { get { return _entity.UseImportFromFolder; } set { _entity.UseImportFromFolder = value; } }
        public bool UseServerDataExchange { get { return _entity.UseServerDataExchange; } set { _entity.UseServerDataExchange = value; } }
        #endregion

        #region Overrides
        /// <summary>
        /// The settings row is always found with Single() rather than by key, so Id is not
        /// supported: both reading and writing it throw.
        /// </summary>
        public override int Id { get { throw new Exception("Not used"); } set { throw new Exception("Not used"); } }
        #endregion

        #region Methods
        public ADESettings() : base(EntitySetName) { }
        internal ADESettings(C_ADESetting entity) : base(EntitySetName, (EntityObject)entity) { }
        /// <summary>
        /// This overload passes the context through to the base, so the wrapper works on the same
        /// context instance that loaded the entity.
        /// </summary>
        internal ADESettings(C_ADESetting entity, C_Context context) : base(EntitySetName, (EntityObject)entity, context, false) { }

        /// <summary>
        /// The id argument is ignored; whatever id the base passes, the one settings row is loaded.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // Single() throws InvalidOperationException when the set has no rows or more than one,
            // so exactly one settings row must exist.
            _entity = _context.C_ADESettings.Single();
        }

        internal override C_Entity GetNewC_EntityObject()
        {
            return new ADESettings();
        }

        /// <summary>
        /// Pass readOnly true to read values only; pass false to get a wrapper bound to the loading
        /// context.
        /// </summary>
        public static ADESettings Get(bool readOnly)
        {
            C_Context context = CreateCurrentContext();
            ADESettings result = null;
            // As in createContextAndEntity, Single() throws unless the set holds exactly one row.
            C_ADESetting resultEntity = context.C_ADESettings.Single();
            if (resultEntity != null) result = readOnly ? new ADESettings(resultEntity) : new ADESettings(resultEntity, context);
            // In read-only mode the context is disposed right after loading, while the wrapper
            // keeps the entity object it already read.
            if (readOnly) context.Dispose();

            return result;
        }
        #endregion
    }
}

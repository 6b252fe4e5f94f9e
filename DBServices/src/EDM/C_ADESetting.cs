/*
 * Holds one persisted row of data-exchange settings as an Entity Framework entity. The row has
 * connection strings (computer name, server path, user name, password), on/off flags, integer
 * periods and modes, export and import ranges, optional package size limits and the times of the
 * last checks. CreateC_ADESetting fills every non-nullable property. The nullable strings, size
 * limits and timestamps start as null and are set later through their properties. Every setter
 * wraps its field write in ReportPropertyChanging and ReportPropertyChanged, so the context's
 * change tracker sees each assignment.
 */
namespace DBServices.EDM
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <Summary>
    /// No Metadata Documentation available.
    /// </Summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="UsualEntity", Name="C_ADESetting")]
    public class C_ADESetting : EntityObject
    {
        #region Фабричный метод
    
        /// <Summary>
        /// Создание нового объекта C_ADESetting.
        /// </Summary>
        /// <param name="id">Исходное значение свойства Id.</param>
        /// <param name="useExportToServer">Исходное значение свойства UseExportToServer.</param>
        /// <param name="checkDataForExportPeriod">Исходное значение свойства CheckDataForExportPeriod.</param>
        /// <param name="checkPackageForImportPeriod">Исходное значение свойства CheckPackageForImportPeriod.</param>
        /// <param name="useImportFromServer">Исходное значение свойства UseImportFromServer.</param>
        /// <param name="noFileExport">Исходное значение свойства NoFileExport.</param>
        /// <param name="exportMode">Исходное значение свойства ExportMode.</param>
        /// <param name="exportFrom">Исходное значение свойства ExportFrom.</param>
        /// <param name="exportTill">Исходное значение свойства ExportTill.</param>
        /// <param name="importMode">Исходное значение свойства ImportMode.</param>
        /// <param name="useImportFromFolder">Исходное значение свойства UseImportFromFolder.</param>
        /// <param name="importFrom">Исходное значение свойства ImportFrom.</param>
        /// <param name="importTill">Исходное значение свойства ImportTill.</param>
        /// <param name="useServerDataExchange">Исходное значение свойства UseServerDataExchange.</param>
        public static C_ADESetting CreateC_ADESetting(int id, bool useExportToServer, int checkDataForExportPeriod, int checkPackageForImportPeriod, bool useImportFromServer, bool noFileExport, int exportMode, int exportFrom, int exportTill, int importMode, bool useImportFromFolder, int importFrom, int importTill, bool useServerDataExchange)
        {
            // The fourteen parameters match exactly the properties marked IsNullable=false. The
            // eleven nullable properties keep their default null. Values are assigned through the
            // properties rather than the fields, so the same notifications run as for any later
            // edit.
            C_ADESetting c_ADESetting = new C_ADESetting();
            c_ADESetting.Id = id;
            c_ADESetting.UseExportToServer = useExportToServer;
            c_ADESetting.CheckDataForExportPeriod = checkDataForExportPeriod;
            c_ADESetting.CheckPackageForImportPeriod = checkPackageForImportPeriod;
            c_ADESetting.UseImportFromServer = useImportFromServer;
            c_ADESetting.NoFileExport = noFileExport;
            c_ADESetting.ExportMode = exportMode;
            c_ADESetting.ExportFrom = exportFrom;
            c_ADESetting.ExportTill = exportTill;
            c_ADESetting.ImportMode = importMode;
            c_ADESetting.UseImportFromFolder = useImportFromFolder;
            c_ADESetting.ImportFrom = importFrom;
            c_ADESetting.ImportTill = importTill;
            c_ADESetting.UseServerDataExchange = useServerDataExchange;
            // The new object belongs to no context. It is saved only after a caller adds it to
            // one; until then the notifications raised above have no tracker to record them.
            return c_ADESetting;
        }

        #endregion
        #region Свойства-примитивы

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Id is the entity key and is the only property here that compares before
                // notifying. Assigning the same Id again raises no notification. A different value
                // reaches ReportPropertyChanging, and for an entity the context already tracks,
                // the Entity Framework refuses a change to a key property.
                if (_Id != value)
                {
                    // Changing must run before the field is overwritten and Changed after it.
                    // Between the two calls the tracker can still read the old value to keep as
                    // the original. Writing the field first would lose that value.
                    this.ReportPropertyChanging("Id");
                    // For an int, SetValidValue returns the value unchanged, so any int, including
                    // zero or negative, becomes the key.
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Only the Id getter and setter touch this field. A direct write from inside the class
        /// would skip both notifications, and the change would never reach the tracker or be saved.
        /// </summary>
        private int _Id;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string ComputerName
        {
            get
            {
                return _ComputerName;
            }
            set
            {
                // The string setters have no equality check. Assigning the current value again
                // still raises both notifications.
                this.ReportPropertyChanging("ComputerName");
                // The second argument true allows null, so ComputerName may be cleared. Empty and
                // whitespace strings are stored as given.
                _ComputerName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ComputerName");
            }
        }
        private string _ComputerName;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string ServerPath
        {
            get
            {
                return _ServerPath;
            }
            set
            {
                this.ReportPropertyChanging("ServerPath");
                // ServerPath is stored exactly as passed. This class does no trimming, format
                // check or path normalisation.
                _ServerPath = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ServerPath");
            }
        }
        private string _ServerPath;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                this.ReportPropertyChanging("UserName");
                // The same nullable-string rule applies: null is accepted and stored, and any
                // other string goes through unchanged.
                _UserName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UserName");
            }
        }
        private string _UserName;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                this.ReportPropertyChanging("Password");
                // Password follows the same pattern as the other strings, so setting it to null
                // clears the stored value.
                _Password = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Password");
            }
        }
        private string _Password;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public bool UseExportToServer
        {
            get
            {
                return _UseExportToServer;
            }
            set
            {
                this.ReportPropertyChanging("UseExportToServer");
                // A non-nullable bool always holds true or false. A row created through the
                // factory therefore never has an unknown state for this flag.
                _UseExportToServer = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UseExportToServer");
            }
        }
        private bool _UseExportToServer;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> MaxSizeForExportPackage
        {
            get
            {
                return _MaxSizeForExportPackage;
            }
            set
            {
                this.ReportPropertyChanging("MaxSizeForExportPackage");
                // Null here is a separate state from 0. The class applies no limit of its own, so
                // negative, zero or Int32.MaxValue values are all stored as given.
                _MaxSizeForExportPackage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxSizeForExportPackage");
            }
        }
        private Nullable<int> _MaxSizeForExportPackage;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> MaxSizeForAllExportPackage
        {
            get
            {
                return _MaxSizeForAllExportPackage;
            }
            set
            {
                this.ReportPropertyChanging("MaxSizeForAllExportPackage");
                // This limit is kept independently of MaxSizeForExportPackage. Nothing in this
                // class checks that one is not larger than the other.
                _MaxSizeForAllExportPackage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxSizeForAllExportPackage");
            }
        }
        private Nullable<int> _MaxSizeForAllExportPackage;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int CheckDataForExportPeriod
        {
            get
            {
                return _CheckDataForExportPeriod;
            }
            set
            {
                this.ReportPropertyChanging("CheckDataForExportPeriod");
                // The period is a plain non-nullable int with no range check. A value of 0 or
                // below is stored, and any meaning of such a value belongs to the code that reads
                // this setting.
                _CheckDataForExportPeriod = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CheckDataForExportPeriod");
            }
        }
        private int _CheckDataForExportPeriod;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int CheckPackageForImportPeriod
        {
            get
            {
                return _CheckPackageForImportPeriod;
            }
            set
            {
                this.ReportPropertyChanging("CheckPackageForImportPeriod");
                // This period is kept independently of CheckDataForExportPeriod. Each setter
                // changes only its own field.
                _CheckPackageForImportPeriod = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CheckPackageForImportPeriod");
            }
        }
        private int _CheckPackageForImportPeriod;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public bool UseImportFromServer
        {
            get
            {
                return _UseImportFromServer;
            }
            set
            {
                this.ReportPropertyChanging("UseImportFromServer");
                // Like every bool setter here, this raises both notifications even when the flag
                // already has the assigned value.
                _UseImportFromServer = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UseImportFromServer");
            }
        }
        private bool _UseImportFromServer;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> MaxSizeForImportPackage
        {
            get
            {
                return _MaxSizeForImportPackage;
            }
            set
            {
                this.ReportPropertyChanging("MaxSizeForImportPackage");
                // Null, 0 and positive values remain three distinct stored states. Interpreting
                // them is left to callers.
                _MaxSizeForImportPackage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxSizeForImportPackage");
            }
        }
        private Nullable<int> _MaxSizeForImportPackage;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> MaxSizeForAllImportPackage
        {
            get
            {
                return _MaxSizeForAllImportPackage;
            }
            set
            {
                this.ReportPropertyChanging("MaxSizeForAllImportPackage");
                // This value has no link to MaxSizeForImportPackage in this code. Setting one
                // never adjusts the other.
                _MaxSizeForAllImportPackage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxSizeForAllImportPackage");
            }
        }
        private Nullable<int> _MaxSizeForAllImportPackage;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> LastCheckPackageForDownload
        {
            get
            {
                return _LastCheckPackageForDownload;
            }
            set
            {
                this.ReportPropertyChanging("LastCheckPackageForDownload");
                // Null means the time was never recorded. Any DateTime is stored as passed, with
                // its Kind left as the caller set it.
                _LastCheckPackageForDownload = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastCheckPackageForDownload");
            }
        }
        private Nullable<System.DateTime> _LastCheckPackageForDownload;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> LastCheckDataForExport
        {
            get
            {
                return _LastCheckDataForExport;
            }
            set
            {
                this.ReportPropertyChanging("LastCheckDataForExport");
                // This timestamp is kept independently of the other two last-check times. Updating
                // one never touches the others.
                _LastCheckDataForExport = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastCheckDataForExport");
            }
        }
        private Nullable<System.DateTime> _LastCheckDataForExport;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> LastCheckPackageForImport
        {
            get
            {
                return _LastCheckPackageForImport;
            }
            set
            {
                this.ReportPropertyChanging("LastCheckPackageForImport");
                // As with every nullable property here, assigning null still raises
                // ReportPropertyChanging and ReportPropertyChanged.
                _LastCheckPackageForImport = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastCheckPackageForImport");
            }
        }
        private Nullable<System.DateTime> _LastCheckPackageForImport;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public bool NoFileExport
        {
            get
            {
                return _NoFileExport;
            }
            set
            {
                this.ReportPropertyChanging("NoFileExport");
                // This flag is stored independently of UseExportToServer. No setter in this class
                // enforces any combination of the two.
                _NoFileExport = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NoFileExport");
            }
        }
        private bool _NoFileExport;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int ExportMode
        {
            get
            {
                return _ExportMode;
            }
            set
            {
                this.ReportPropertyChanging("ExportMode");
                // ExportMode is a bare int with no enumeration or range check, so any int value,
                // including an undefined code, is stored.
                _ExportMode = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExportMode");
            }
        }
        private int _ExportMode;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int ExportFrom
        {
            get
            {
                return _ExportFrom;
            }
            set
            {
                this.ReportPropertyChanging("ExportFrom");
                // ExportFrom and ExportTill are set separately and never compared. A pair such as
                // From = 10 and Till = 5 is stored exactly as given.
                _ExportFrom = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExportFrom");
            }
        }
        private int _ExportFrom;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int ExportTill
        {
            get
            {
                return _ExportTill;
            }
            set
            {
                this.ReportPropertyChanging("ExportTill");
                // This class does not check ExportTill against ExportFrom.
                _ExportTill = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExportTill");
            }
        }
        private int _ExportTill;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int ImportMode
        {
            get
            {
                return _ImportMode;
            }
            set
            {
                this.ReportPropertyChanging("ImportMode");
                // Like ExportMode, ImportMode takes any int without validation.
                _ImportMode = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ImportMode");
            }
        }
        private int _ImportMode;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public bool UseImportFromFolder
        {
            get
            {
                return _UseImportFromFolder;
            }
            set
            {
                this.ReportPropertyChanging("UseImportFromFolder");
                // This flag sits beside UseImportFromServer with no rule between them here. Both
                // may be true or both false.
                _UseImportFromFolder = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UseImportFromFolder");
            }
        }
        private bool _UseImportFromFolder;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int ImportFrom
        {
            get
            {
                return _ImportFrom;
            }
            set
            {
                this.ReportPropertyChanging("ImportFrom");
                // ImportFrom and ImportTill are not compared. A From greater than Till, for
                // example 8 and 3, is stored unchanged.
                _ImportFrom = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ImportFrom");
            }
        }
        private int _ImportFrom;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int ImportTill
        {
            get
            {
                return _ImportTill;
            }
            set
            {
                this.ReportPropertyChanging("ImportTill");
                // This class does not check ImportTill against ImportFrom.
                _ImportTill = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ImportTill");
            }
        }
        private int _ImportTill;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public bool UseServerDataExchange
        {
            get
            {
                return _UseServerDataExchange;
            }
            set
            {
                this.ReportPropertyChanging("UseServerDataExchange");
                // This is the last property included in the factory's parameter list. Like the
                // other bools, it is always written with notifications.
                _UseServerDataExchange = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UseServerDataExchange");
            }
        }
        private bool _UseServerDataExchange;

        #endregion
    }
}

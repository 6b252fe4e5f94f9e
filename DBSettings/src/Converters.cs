/*
 * Three one-way WPF converters that turn an IDBUpdatedState into a localized status line for the
 * update screens. Each returns null for a null or non-IDBUpdatedState value and for any DBStates
 * value it has no case for, so the bound text stays empty. Version texts share the pattern
 * "version (db.correction)", built either from the state itself or from AppManager.CommonInfo for
 * the version this program expects. ConvertBack throws in all three, so they only work in bindings
 * that never write back.
 */
using BaseLib;
using DBServices;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DBSettings
{
    using DBSettings.Properties;

    /// <summary>
    /// Full status text for the manual update form, including a case for ActualDBVersion.
    /// </summary>
    [ValueConversion(typeof(IDBUpdatedState), typeof(string))]
    public class DBUpdatesStatus : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            IDBUpdatedState DBUpdatedState = value as IDBUpdatedState;
            if (DBUpdatedState == null)
                return null;

            switch (DBUpdatedState.DBState)
            {
                case DBStates.NotForThisProgram: return Resources.txtUpdateInfoDBNotForThisProg;
                case DBStates.OldProgramVersion: return string.Format(Resources.txtUpdateInfoOldProgVersion, DBUpdatedState.ProgramVersion);
                // Example: program version 2.1 with DBVersionStart 14 and CorrectionVersionStart 3
                // gives "2.1 (14.3)" as the target version placed in the message.
                case DBStates.OldDBVersion: return string.Format(Resources.txtUpdateInfoOldDBVersion, string.Format("{0} ({1}.{2})", AppManager.CommonInfo.Version.ToString(), AppManager.CommonInfo.DBVersionStart, AppManager.CommonInfo.CorrectionVersionStart));
                case DBStates.IncorrectDB: return Resources.txtUpdateInfoIncorrectDBVersion;
                case DBStates.ActualDBVersion: return Resources.txtUpdateInfoActualDBVersion;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Variant for automatic updating: OldDBVersion gets a fixed text without versions, and
    /// ActualDBVersion has no case, so an up-to-date database yields null and no message.
    /// </summary>
    [ValueConversion(typeof(IDBUpdatedState), typeof(string))]
    public class DBAutoUpdatesStatus : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            IDBUpdatedState DBUpdatedState = value as IDBUpdatedState;
            if (DBUpdatedState == null)
                return null;

            switch (DBUpdatedState.DBState)
            {
                case DBStates.NotForThisProgram: return Resources.txtUpdateInfoDBNotForThisProg;
                case DBStates.OldProgramVersion: return string.Format(Resources.txtUpdateInfoOldProgVersion, DBUpdatedState.ProgramVersion);
                case DBStates.OldDBVersion: return Resources.txtAutoUpdateInfoOldDBVersion;
                case DBStates.IncorrectDB: return Resources.txtUpdateInfoIncorrectDBVersion;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Builds the detailed message shown when the database must be upgraded automatically, setting
    /// the version stored in the database against the one this program expects.
    /// </summary>
    [ValueConversion(typeof(IDBUpdatedState), typeof(string))]
    public class DBAutoUpdateVersionInfoConverter : IValueConverter
    {
        /// <summary>
        /// Set in XAML; it chooses between the two message formats below.
        /// </summary>
        public bool IsServer { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            IDBUpdatedState DBUpdatedState = value as IDBUpdatedState;
            if (DBUpdatedState == null)
                return null;

            // Current state as stored in the database, e.g. "2.0 (12.1)".
            string curVerStr_DB = string.Format("{0} ({1}.{2})", DBUpdatedState.ProgramVersion.ToString(), DBUpdatedState.DBVersion, DBUpdatedState.CorrectionVersion);
            string CommonVerStr_DB = string.Format("{0} ({1}.{2})", AppManager.CommonInfo.Version.ToString(), AppManager.CommonInfo.DBVersionStart, AppManager.CommonInfo.CorrectionVersionStart);
            // Only the three-argument format below uses this program name and version text.
            string CommonVerStr_Program = string.Format("{0} v{1}", AppManager.CommonInfo.ProgramName, AppManager.CommonInfo.Version.ToString());

            // True selects txtNeedAutoUpdateDB with two arguments; false selects
            // txtNeedAutoUpdateDBInServer, which also receives the program text.
            if(IsServer)
                return string.Format(Resources.txtNeedAutoUpdateDB, curVerStr_DB, CommonVerStr_DB);
            else
                return string.Format(Resources.txtNeedAutoUpdateDBInServer, curVerStr_DB, CommonVerStr_DB, CommonVerStr_Program);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

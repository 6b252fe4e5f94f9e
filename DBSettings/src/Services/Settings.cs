/*
 * Exposes per-user database preferences through a shared DBUserSettings created on first access.
 * Its properties read and write the application's generated user settings and save them on every
 * assignment.
 */
using DBSettings.Properties;
using Microsoft.Practices.Prism.ViewModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using BaseLib.Services;

namespace DBSettings.Services
{
    public class Settings
    {
        public static DBUserSettings UserSettings
        {
            get
            {
                if (_UserSettings == null)
                    _UserSettings = new DBUserSettings();

                return _UserSettings;
            }
        }

        private static DBUserSettings _UserSettings;
    }

    public class DBUserSettings: BaseLib.Services.NotifyPropertyChanged
    {
        /// <summary>
        /// Every set writes the whole settings store to disk at once, so callers need no separate
        /// save.
        /// </summary>
        public int DBVersionForWhichNoTryAutoUpdate
        {
            get { return DBSettings.Properties.Settings.Default.DBVersionForWhichNoTryAutoUpdate; }
            set
            {
                DBSettings.Properties.Settings.Default.DBVersionForWhichNoTryAutoUpdate = value;
                DBSettings.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Saved the same way as DBVersionForWhichNoTryAutoUpdate, independently of it.
        /// </summary>
        public int CorrectionVersionForWhichNoTryAutoUpdate
        {
            get { return DBSettings.Properties.Settings.Default.CorrectionVersionForWhichNoTryAutoUpdate; }
            set
            {
                DBSettings.Properties.Settings.Default.CorrectionVersionForWhichNoTryAutoUpdate = value;
                DBSettings.Properties.Settings.Default.Save();
            }
        }
    }
}

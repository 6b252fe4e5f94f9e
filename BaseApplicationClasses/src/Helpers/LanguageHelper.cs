/*
 * Sets the UI culture of the calling thread and keeps the chosen language in a static field,
 * optionally saving it to the base settings. The language comes from the saved settings, the setup
 * parameters or an English default.
 */
using BaseApplicationClasses.Services;
using BaseLib;
using BaseLib.Project_features;
using System.Globalization;
using System.Threading;

namespace BaseApplicationClasses.Helpers
{
    public class LanguageHelper
    {
        /// <summary>
        /// One value for the whole process, while only the calling thread's CurrentUICulture is
        /// changed.
        /// </summary>
        public static LanguageTypes CurrentApplicationLanguage;

        /// <summary>
        /// A language saved in settings is applied without being re-saved; the setup-parameters and
        /// English fallbacks go through SetLanguageAndSave and are written back.
        /// </summary>
        public static void SetLanguage()
        {
            var settings = BaseSettings.GetCurrentSettings();
            if (settings != null && settings.Language.HasValue)
            {
                if (settings.Language.Value == LanguageTypes.RU) Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
                else Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

                CurrentApplicationLanguage = settings.Language.Value;
            }
            else
            {
                var setupParameters = SetupParametersManager.LoadSetupParametersForCurrentApp();
                if (setupParameters != null)
                {
                    SetLanguage((LanguageTypes)setupParameters.SetupLanguageID);
                    return;
                }
                else SetLanguageAndSave(LanguageTypes.EN, false);
            }
        }

        public static void SetLanguage(LanguageTypes language)
        {
            SetLanguageAndSave(language, false);
        }

        public static bool SetRussian()
        {
            return SetLanguageAndSave(LanguageTypes.RU, true);
        }

        public static bool SetEnglish()
        {
            return SetLanguageAndSave(LanguageTypes.EN, true);
        }

        /// <summary>
        /// With saveOnlyChange true, nothing happens and false is returned when the thread culture
        /// and remembered language already match. Otherwise culture and field change first, then
        /// settings are saved. Missing settings return false but keep the new culture.
        /// </summary>
        private static bool SetLanguageAndSave(LanguageTypes language, bool saveOnlyChange)
        {
            var cult = language == LanguageTypes.EN ? new CultureInfo("en-US") : new CultureInfo("ru-RU");
            if (Thread.CurrentThread.CurrentUICulture.CompareInfo != cult.CompareInfo || CurrentApplicationLanguage != language || !saveOnlyChange)
            {
                Thread.CurrentThread.CurrentUICulture = cult;
                CurrentApplicationLanguage = language;

                var settings = BaseSettings.GetCurrentSettings();
                if (settings == null)
                    return false;

                settings.Language = language;
                return settings.Save();
            }
            else return false;
        }
    }
}

using System.Globalization;
using System.Threading;
using BaseLib.Project_features;

namespace MarinerSetup.Models
{
    /// <summary>
    /// The setup's language is the UI culture, which the resources are read with.
    /// </summary>
    static class LanguageHelper
    {
        /// <summary>
        /// Sets the culture of the current thread and of the threads started later (the background
        /// steps read resources too).
        /// </summary>
        public static void SetLanguage(LanguageTypes language)
        {
            CultureInfo culture = new CultureInfo(language == LanguageTypes.Russian ? "ru-RU" : "en-US");

            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }

        public static LanguageTypes GetCurrentLanguage()
        {
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? LanguageTypes.Russian : LanguageTypes.English;
        }
    }
}

using System;
using System.Globalization;

namespace BaseLib
{
    /// <summary>
    /// Common conversions of the applications.
    /// </summary>
    public static class Base
    {
        /// <summary>
        /// The date and time in the base format of the applications; fit for a file or folder name.
        /// </summary>
        public static string ConvertDateToStringWithBaseFormat(DateTime date)
        {
            return date.ToString("yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture);
        }
    }
}

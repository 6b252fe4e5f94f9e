/*
 * Shows a DateTime as a short date string formatted by the current thread culture. A null value
 * falls back to the converter parameter as placeholder text, and failing that to the localized
 * txtNotSpecified resource string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Resources.Properties;

namespace Resources.Validators
{
   [ValueConversion(typeof(DateTime), typeof(string))]
   public class DateConverterWithFallback : IValueConverter
   {
      #region Implementation of IValueConverter

      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         if (value != null)
         {
            return ((DateTime)value).ToShortDateString();
         }
         else if (parameter != null)
         {
            return parameter;
         }
         else
            return Properties.Resources.txtNotSpecified;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         // ConvertBack wraps the value as a nullable DateTime, so null stays null.
         return value == null ? (DateTime?)null : (DateTime?)value;
      }

      #endregion
   }
}

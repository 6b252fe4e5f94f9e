/*
 * Formats a bound DateTime as its day of month for display and passes null through. Converting
 * back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Resources.Validators
{
   /// <summary>
   /// Turns a date into its day of month, without a leading zero.
   /// </summary>
   [ValueConversion(typeof(DateTime), typeof(string))]
   public class DayConverter : IValueConverter
   {
      #region IValueConverter Members

      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         if (value == null)
         {
            return null;
         }

         // For example, the fifth of a month gives "5". int.ToString uses the thread's current
         // culture, not the culture argument.
         return ((DateTime)value).Day.ToString();
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         throw new NotImplementedException();
      }

      #endregion
   }
}

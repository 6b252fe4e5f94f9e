/*
 * Formats a DateTime as day, month name and year separated by single spaces. The day part comes
 * from DayConverter and the localized short month name from MonthConverter; the year is the full
 * Year number, not two digits.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Resources.Validators
{
   [ValueConversion(typeof(DateTime), typeof(string))]
   public class DDMonthYY_DateConverter : IValueConverter
   {
      #region IValueConverter Members

      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         if (value == null)
         {
            return null;
         }

         // Both sub-converters receive null parameter and culture, so the culture passed in here
         // is not forwarded to them.
         var day = new DayConverter().Convert(value, targetType, null, null).ToString();
         var month = new MonthConverter().Convert(value, targetType, null, null).ToString();
         var year = ((DateTime)value).Year.ToString();

         return string.Format("{0} {1} {2}", day, month, year);
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         return (DateTime)value;
      }

      #endregion
   }
}

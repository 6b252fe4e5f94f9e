/*
 * Renders a byte count as a short size string: empty for null, "0" for zero, kilobytes below 1024
 * KB and megabytes from there up. Both units are rounded to one decimal, half away from zero.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Resources.Validators
{
   [ValueConversion(typeof(int?), typeof(string))]
   public class FileSizeConverter : IValueConverter
   {
      #region Implementation of IValueConverter

      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         int? nullableIntValue = (int?) value;
         if (nullableIntValue == null)
            return "";

         if (nullableIntValue.Value == 0)
            return "0";

         // Example: 1536 bytes gives kb = 1.5, shown as 1.5 Kb with the decimal separator of the
         // current culture.
         double mb, kb = nullableIntValue.Value / 1024.0;

         if (kb < 1024)
         {
            // Sizes under 102.4 bytes get a fixed minimum text, so no small nonzero size rounds
            // down to 0.
            if (kb < .1)
               return "0,1 Kb";
            return Math.Round(kb, 1, MidpointRounding.AwayFromZero) + " Kb";
         }

         // Example: 3145728 bytes is 3072 KB, so mb is 3.0 and the result reads "3 Mb".
         mb = kb / 1024.0;
         
         return Math.Round(mb, 1, MidpointRounding.AwayFromZero) + " Mb";
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         throw new NotImplementedException();
      }

      #endregion
   }
}

/*
 * Turns a DateTime into a localized short month name from the project resources, txtJan through
 * txtDec, indexed by the month number. DDMonthYY_DateConverter reuses it for the middle part of
 * its output.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Resources.Properties;

namespace Resources.Validators
{
   [ValueConversion(typeof(DateTime), typeof(string))]
   public class MonthConverter : IValueConverter
   {
      #region IValueConverter Members

      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
          // Null maps to 0, which falls through to default and returns null instead of throwing; a
          // boxed non-DateTime value still throws on the cast.
          switch (value == null ? 0 : ((DateTime) value).Month)
         {
            case 1:
               return Properties.Resources.txtJan;
            case 2:
               return Properties.Resources.txtFeb;
            case 3:
               return Properties.Resources.txtMar;
            case 4:
               return Properties.Resources.txtApr;
            case 5:
               return Properties.Resources.txtMay;
            case 6:
               return Properties.Resources.txtJun;
            case 7:
               return Properties.Resources.txtJul;
            case 8:
               return Properties.Resources.txtAug;
            case 9:
               return Properties.Resources.txtSep;
            case 10:
               return Properties.Resources.txtOct;
            case 11:
               return Properties.Resources.txtNov;
            case 12:
               return Properties.Resources.txtDec;
            // For a real DateTime this case is never reached, since Month is always between 1 and
            // 12. It serves only the null input.
            default:
               return null;
         }
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         throw new NotImplementedException();
      }
      #endregion
   }
}

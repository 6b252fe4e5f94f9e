/*
 * Converts a month number from 1 to 12 into a localized full month name from the project
 * resources, txtJanuaryM through txtDecemberM. Convert unboxes the value as int, so any other
 * boxed type, a DateTime included, makes the cast throw.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Resources.Properties;

namespace Resources.Validators
{
   [ValueConversion(typeof(DateTime), typeof(String))]
   public class MonthNumberToMonthNominativeConverter : IValueConverter
   {

      #region IValueConverter Members

      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
        // Null becomes 0, and it reaches default together with any number outside 1 to 12, such as
        // 13, so all of these return null.
        switch (value == null ? 0 : (int) value)
         {
            case 1:
               return Properties.Resources.txtJanuaryM;
            case 2:
               return Properties.Resources.txtFebruaryM;
            case 3:
               return Properties.Resources.txtMarchM;
            case 4:
               return Properties.Resources.txtAprilM;
            case 5:
               return Properties.Resources.txtMayM;
            case 6:
               return Properties.Resources.txtJuneM;
            case 7:
               return Properties.Resources.txtJulyM;
            case 8:
               return Properties.Resources.txtAugustM;
            case 9:
               return Properties.Resources.txtSeptemberM;
            case 10:
               return Properties.Resources.txtOctoberM;
            case 11:
               return Properties.Resources.txtNovemberM;
            case 12:
               return Properties.Resources.txtDecemberM;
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

/*
 * Maps an integer status code from 0 to 4 to a status icon. Each code loads its own PNG from the
 * Resources assembly's Images/inspStatus folder through an application pack URI. Codes outside
 * that range produce null, so a bound Image shows nothing.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Resources.Validators
{
   [ValueConversion(typeof(int), typeof(BitmapImage))]
   public class InspStatusConverter : IValueConverter
   {
      #region IValueConverter Members

      public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
         // Stays null for any code not matched by the switch.
         BitmapImage result = null;
         // The direct unboxing to int makes a null or a boxed non-int value throw here.
         switch ((int)value)
         {
            case 0:
               // A new BitmapImage is built on every conversion; nothing is cached between calls.
               result = new BitmapImage(new Uri(@"pack://application:,,,/Resources;component/Images/inspStatus/status_0.png"));
               break;
            case 1:
               result = new BitmapImage(new Uri(@"pack://application:,,,/Resources;component/Images/inspStatus/status_1.png"));
               break;
            case 2:
               result = new BitmapImage(new Uri(@"pack://application:,,,/Resources;component/Images/inspStatus/status_2.png"));
               break;
            case 3:
               result = new BitmapImage(new Uri(@"pack://application:,,,/Resources;component/Images/inspStatus/status_3.png"));
               break;
            case 4:
               result = new BitmapImage(new Uri(@"pack://application:,,,/Resources;component/Images/inspStatus/status_4.png"));
               break;
         }

         return result;
      }

      public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
         throw new NotImplementedException();
      }
#endregion
   }
}

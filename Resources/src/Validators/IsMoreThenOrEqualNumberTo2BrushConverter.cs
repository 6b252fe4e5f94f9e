/*
 * Picks one of two brushes set as properties by comparing the bound value with the converter
 * parameter as integers. ColorIfTrue is returned when value >= parameter, and ColorIfFalse
 * otherwise.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;


namespace Resources.Validators
{
   [ValueConversion(typeof(object), typeof(SolidColorBrush))]
   public class IsMoreThenOrEqualNumberTo2BrushConverter : IValueConverter
   {
      /// <summary>
      /// Brushes are assigned from outside; if one is left unset, null is returned for that
      /// outcome.
      /// </summary>
      private SolidColorBrush _colorIfTrue;
      private SolidColorBrush _colorIfFalse;

      public SolidColorBrush ColorIfTrue
      {
         get { return _colorIfTrue; }
         set { _colorIfTrue = value; }
      }

      public SolidColorBrush ColorIfFalse
      {
         get { return _colorIfFalse; }
         set { _colorIfFalse = value; }
      }

      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         int value1, value2;

         object obj = value ;

         // Both sides go through ToString and Int32.TryParse, so strings and ints compare alike.
         // Null, non-integer text such as "2.5" or any failed parse falls to ColorIfFalse.
         // Example: value 5 with parameter "3" gives ColorIfTrue, and so does 3 with 3.
         if (obj != null && parameter != null && Int32.TryParse(obj.ToString(), out value1) &&
             Int32.TryParse(parameter.ToString(), out value2) && value1 >= value2)
            return ColorIfTrue;


         return ColorIfFalse;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         throw new NotImplementedException();
      }
   }
}

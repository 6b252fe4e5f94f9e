/*
 * Selects ColorIfTrue for a value treated as zero and ColorIfFalse otherwise, with both brushes
 * assigned as properties.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Resources.Validators
{
   [ValueConversion(typeof(object), typeof(SolidColorBrush))]
   public class IsZeroNumberTo2BrushConverter : IValueConverter
   {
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
         // Only positive decimal and int values count as nonzero, and null leads to ColorIfFalse
         // too. Every other non-null value counts as zero, including negative numbers and types
         // such as double or long. Example: int -3 gives ColorIfTrue, int 7 gives ColorIfFalse.
         bool isZero = value != null && !(value is Decimal && (decimal) value > 0) && !(value is int && (int) value > 0);

         return isZero ? ColorIfTrue : ColorIfFalse;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         throw new NotImplementedException();
      }
   }
}

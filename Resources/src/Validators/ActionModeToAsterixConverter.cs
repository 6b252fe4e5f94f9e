/*
 * Converts an ActionMode into a WPF GridLength for a grid row or column. The result is star size
 * (1*) when the mode equals the ActionMode passed as converter parameter, and Auto otherwise. A
 * None parameter instead matches any of Reading, Editing or None.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using BaseLib.Services;

namespace Resources.Validators
{
   [ValueConversion(typeof(ActionMode), typeof(GridLength))]
   public class ActionModeToAsterixConverter : IValueConverter
   {
      #region Implementation of IValueConverter

      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         // Null value or parameter keeps the full 1* size; a value of another type makes the casts
         // below throw.
         if (value == null || parameter == null)
            return new GridLength(1, GridUnitType.Star);

         var mode = (ActionMode) value;
         var exception = (ActionMode) parameter;

         if (exception == ActionMode.None)
         {
            return ((mode == ActionMode.Reading || mode == ActionMode.Editing || mode == ActionMode.None))
                      ? new GridLength(1, GridUnitType.Star)
                      : GridLength.Auto;
         }

         return mode == exception ? new GridLength(1, GridUnitType.Star) : GridLength.Auto;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         // ConvertBack returns the parameter unless the incoming value equals boolean false, when
         // UnsetValue leaves the source untouched.
         if (value.Equals(false))
            return DependencyProperty.UnsetValue;

         return parameter;
      }

      #endregion
   }
}

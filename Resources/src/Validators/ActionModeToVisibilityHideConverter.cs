/*
 * Maps an ActionMode to Visible or Hidden by the same matching rule as
 * ActionModeToAsterixConverter. The element is Visible when the mode equals the ActionMode
 * parameter or, with a None parameter, when the mode is Reading, Editing or None. Hidden keeps the
 * element's layout space, unlike Collapsed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using BaseLib.Services;

namespace Resources.Validators
{
   [ValueConversion(typeof(ActionMode), typeof(Visibility))]
   public class ActionModeToVisibilityHideConverter : IValueConverter
   {
      #region Implementation of IValueConverter

      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         // Without a value or parameter the element is hidden but still occupies its slot.
         if (value == null || parameter == null)
            return Visibility.Hidden;

         var mode = (ActionMode)value;
         var exception = (ActionMode)parameter;

         if (exception == ActionMode.None)
         {
            return (mode == ActionMode.Reading || mode == ActionMode.Editing || mode == ActionMode.None)
         ? Visibility.Visible
               : Visibility.Hidden;
         }

         return mode == exception ? Visibility.Visible : Visibility.Hidden;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         // A boolean false coming back yields UnsetValue; anything else returns the parameter
         // mode.
         if (value.Equals(false))
            return DependencyProperty.UnsetValue;

         return parameter;
      }

      #endregion
   }
}

/*
 * Inverts ActionModeToVisibilityHideConverter, giving Hidden when the mode matches and Visible
 * otherwise. For example, parameter Editing with mode Editing gives Hidden, while mode Reading
 * with that parameter gives Visible. A None parameter again groups Reading, Editing and None
 * together.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using BaseLib.Services;

namespace Resources.Validators
{
   [ValueConversion(typeof(ActionMode), typeof(Visibility))]
   public class ActionModeToVisibilityHideReverseConverter : IValueConverter
   {
      #region Implementation of IValueConverter

      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         // Null value or parameter yields Hidden here as well, exactly as in the non-reverse
         // converter.
         if (value == null || parameter == null)
            return Visibility.Hidden;

         var mode = (ActionMode)value;
         var exception = (ActionMode)parameter;

         if (exception == ActionMode.None)
         {
            return (mode == ActionMode.Reading || mode == ActionMode.Editing || mode == ActionMode.None)
         ? Visibility.Hidden
               : Visibility.Visible;
         }

         return mode == exception ? Visibility.Hidden : Visibility.Visible;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         // ConvertBack behaves the same as in the non-reverse converter: false gives UnsetValue,
         // anything else the parameter.
         if (value.Equals(false))
            return DependencyProperty.UnsetValue;

         return parameter;
      }

      #endregion
   }
}

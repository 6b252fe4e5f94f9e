/*
 * WPF value converter that picks ThicknessIfTrue or ThicknessIfFalse for a bound bool, both set in
 * XAML. ConvertBack throws, so the binding has to be one-way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace Resources.Validators
{
    /// <summary>
    /// Maps a bool to one of two thicknesses.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Thickness))]
    public class BoolTo2ThicknessConverter : IValueConverter
    {
        public Thickness ThicknessIfTrue { get; set; }
        public Thickness ThicknessIfFalse { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-bool value makes the cast throw instead of falling back to either
            // thickness.
            return (bool)value ? ThicknessIfTrue : ThicknessIfFalse;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

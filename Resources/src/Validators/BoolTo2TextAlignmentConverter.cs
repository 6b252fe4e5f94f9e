/*
 * WPF value converter that picks AlignmentIfTrue or AlignmentIfFalse for a bound bool, both set in
 * XAML. ConvertBack throws, so the binding has to be one-way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace Resources.Validators
{
    /// <summary>
    /// Maps a bool to one of two alignments.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(TextAlignment))]
    public class BoolTo2TextAlignmentConverter : IValueConverter
    {
        public TextAlignment AlignmentIfTrue { get; set; }
        public TextAlignment AlignmentIfFalse { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-bool value makes the cast throw instead of falling back to either
            // alignment.
            return (bool)value ? AlignmentIfTrue : AlignmentIfFalse;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

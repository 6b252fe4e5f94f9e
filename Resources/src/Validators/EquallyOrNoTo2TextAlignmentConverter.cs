/*
 * Turns an int into one of two configured text alignments depending on whether it equals Number;
 * only one-way bindings work, since ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace Resources.Validators
{
    [ValueConversion(typeof(int), typeof(TextAlignment))]
    public class EquallyOrNoTo2TextAlignmentConverter : IValueConverter
    {
        public int Number { get; set; } = 0;
        public TextAlignment AlignmentIfEqually { get; set; }
        public TextAlignment AlignmentIfUnequally { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value gives Left whatever the two alignment properties hold.
            if (value == null)
            {
                return TextAlignment.Left;
            }

            BoolTo2TextAlignmentConverter converter = new BoolTo2TextAlignmentConverter {
                AlignmentIfTrue = AlignmentIfEqually,
                AlignmentIfFalse = AlignmentIfUnequally
            };

            // The value must be a boxed int or the unboxing cast throws; with Number 2, a value of
            // 2 passes true to the helper converter built with AlignmentIfEqually as its true
            // alignment.
            return converter.Convert((int)value == Number, targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

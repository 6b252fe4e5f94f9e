/*
 * Turns an int into one of two configured thicknesses depending on whether it equals Number; only
 * one-way bindings work, since ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace Resources.Validators
{
    [ValueConversion(typeof(int), typeof(Thickness))]
    public class EquallyOrNoTo2ThicknessConverter : IValueConverter
    {
        public int Number { get; set; } = 0;
        public Thickness ThicknessIfEqually { get; set; }
        public Thickness ThicknessIfUnequally { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value yields a zero thickness on all four sides regardless of the two
            // configured thicknesses.
            if (value == null)
            {
                return new Thickness(0);
            }

            BoolTo2ThicknessConverter converter = new BoolTo2ThicknessConverter {
                ThicknessIfTrue = ThicknessIfEqually,
                ThicknessIfFalse = ThicknessIfUnequally
            };

            // The value must be a boxed int or the unboxing cast throws; with Number 0, a value of
            // 0 passes true to the helper converter built with ThicknessIfEqually as its true
            // thickness.
            return converter.Convert((int)value == Number, targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

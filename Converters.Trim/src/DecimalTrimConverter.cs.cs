/*
 * WPF converter that shows a decimal or int as the string of its absolute value, with decimals
 * also passed through DecimalTrimConverter; converting back throws.
 */
using System.Globalization;
using System.Windows.Data;

namespace Converters.Trim
{
    [ValueConversion(typeof(object), typeof(string))]
    public class DecimalPositiveTrimConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Null or any type other than decimal or int yields null instead of a string.
            if (value == null || (!(value is decimal) && !(value is int))) return null;

            object f = null;

            if (value is decimal)
            {
                var val = (decimal)value;
                f = val < 0 ? val * -1 : val;
                // The non-negative decimal goes through DecimalTrimConverter with null type,
                // parameter and culture, and that result is what gets stringified.
                f = new DecimalTrimConverter().Convert(f, null, null, null);
            }

            if (value is int)
            {
                var val = (int)value;
                // For example, -5 becomes 5.
                f = val < 0 ? val * -1 : val;
            }

            return f.ToString();
        }

        public object ConvertBack(object value, System.Type targetType, object parameter,
            CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}

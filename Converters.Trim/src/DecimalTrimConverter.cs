using System.Globalization;
using System.Windows.Data;

namespace Converters.Trim
{
    /// <summary>
    /// Shows a decimal without its trailing zeros (1.500 gives "1.5", 2.000 gives "2"); the sign is kept.
    /// </summary>
    [ValueConversion(typeof(decimal), typeof(string))]
    public class DecimalTrimConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is decimal)) return null;

            // A decimal holds at most 28 digits after the point.
            return ((decimal)value).ToString("0.############################", culture ?? CultureInfo.CurrentCulture);
        }

        public object ConvertBack(object value, System.Type targetType, object parameter,
            CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}

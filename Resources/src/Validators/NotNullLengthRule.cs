using System.Globalization;
using System.Windows.Controls;

namespace Resources.Validators {
    /// <summary>
    /// Checks bound text for presence and length. Whitespace-only text counts as empty, but the
    /// length bounds are measured on the untrimmed string, so surrounding spaces count towards Min
    /// and Max.
    /// </summary>
    public class NotNullLengthRule : ValidationRule {
        private int min = 1;
        private int max = 1500;
        public int Min { get { return min; } set { min = value; } }
        public int Max { get { return max; } set { max = value; } }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
            //если строка пустая/ null - ошибка
            if (value == null) return new ValidationResult(false, Properties.Resources.txtEnterData);
            //если строка из пробелов - потому что выше проверка на string.Empty ее бы не отловила
            string st = value.ToString().Trim();
            // Trimming here is what rejects whitespace-only input; the null check above cannot
            // catch it.
            if (st == string.Empty) return new ValidationResult(false, Properties.Resources.txtEnterData);
            //если длина строки не достигает минимальной длины
            if (((string)value).Length < Min) return new ValidationResult(false, string.Format(Properties.Resources.txtEnterNotLessData, Min));
            //если длина строки вышла за максимальную длину
            if (((string)value).Length > Max) return new ValidationResult(false, string.Format(Properties.Resources.txtEnterNotMoreData, Max));
            //при всех остальных случаях - успех
            return new ValidationResult(true, null); }
    }
}

using System.Globalization;
using System.Windows.Controls;

namespace Resources.Validators {
    /// <summary>
    /// Whole-number range rule. With CanBeNUll set, null and blank input both pass, so the bound
    /// property must accept an empty value.
    /// </summary>
    public class NotInRangeIntRule : ValidationRule {
        private int min = 0;
        private int max = 2000000000;
        private bool _canBeNUll = false;
        public bool CanBeNUll { get => _canBeNUll; set => _canBeNUll = value; }

        public int Min { get { return min; } set { min = value; } }
        public int Max { get { return max; } set { max = value; } }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
            // The null and blank checks must come before any use of value.ToString(), which would
            // throw on null.
            if (value == null && !CanBeNUll) return new ValidationResult(false, Properties.Resources.txtEnterData);  //если значение не может быть null
            if (value == null && CanBeNUll)  return new ValidationResult(true, null);  //если значение может быть null и оно null - ошибок нет
            if (value.ToString().Trim() == string.Empty && !CanBeNUll) return new ValidationResult(false, Properties.Resources.txtEnterData); //если значение не может быть null, но он пустой
            if (value.ToString().Trim() == string.Empty && CanBeNUll) return new ValidationResult(true, null); //если значение может быть null и оно пустое - ошибок нет
            int nI;
            //если значение int, вводим в диапазоне min max - все ок
            if (int.TryParse(value.ToString(), out nI)) {
                // Both bounds are inclusive; with the defaults 0 and 2000000000, "0" passes and
                // "-1" fails.
                if (nI < Min || nI > Max) return new ValidationResult(false, string.Format(Properties.Resources.txtEnterIntDataInRange, Min, Max));
            } else {//если не int
                // Text outside int range, such as "3000000000", also lands here as "not an
                // integer" rather than as out of range.
                return new ValidationResult(false, Properties.Resources.txtEnterIntData);
            }
            return new ValidationResult(true, null);
        }
    }
}

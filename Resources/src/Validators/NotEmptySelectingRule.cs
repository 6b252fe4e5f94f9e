/*
 * WPF validation rule that fails with the txtEnterData message when the value is null or is an int
 * below Min.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Resources.Validators {
    public class NotEmptySelectingRule : ValidationRule {
        private int min = 0;
        public int Min { get { return min; } set { min = value; } }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
            //если значение нулл или значение < min - ошибка
            if (value == null || (int)value < min) return new ValidationResult(false, Properties.Resources.txtEnterData);
            return new ValidationResult(true, null);
        }
    }
}

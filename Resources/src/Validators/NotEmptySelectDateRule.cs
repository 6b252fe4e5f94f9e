/*
 * WPF validation rule that rejects only a null value, returning the txtEnterData message; any
 * other value passes.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Resources.Validators {
    public class NotEmptySelectDateRule : ValidationRule {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
            if (value == null) return new ValidationResult(false, Properties.Resources.txtEnterData);
            return new ValidationResult(true, null);
        }
    }
}

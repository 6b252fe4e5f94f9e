using System.Globalization;
using System.Windows.Controls;

namespace Resources.Validators {
    /// <summary>
    /// Класс правила валидации, который всегда возвращает ошибку;
    /// используется для принудительной установки ошибки привязки
    /// </summary>
    public class FakeRule : ValidationRule {
        /// <summary>
        /// Always fails with no message, so it can serve as the rule behind a ValidationError
        /// raised by hand.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
            return new ValidationResult(false, null);
        }
    }
}

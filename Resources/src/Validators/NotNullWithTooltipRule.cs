using System.Globalization;
using System.Windows.Controls;

namespace Resources.Validators {
    /// <summary>
    /// Required-value rule whose message can be overridden per binding through Tooltip; an empty
    /// Tooltip falls back to the shared "enter data" text.
    /// </summary>
    public class NotNullWithTooltipRule : ValidationRule {
        private string tooltip = string.Empty;

        public string Tooltip { get { return tooltip; } set { tooltip = value; } }

        /// <summary>
        /// Проверка, на то, знчение не должно быть пустым
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
            //если значение - нулл
            if (value == null) {
                if (tooltip == string.Empty)
                    return new ValidationResult(false, Properties.Resources.txtEnterData);
                else
                    return new ValidationResult(false, tooltip);
            }
            //если пустая строка или строка из пробелов
            if (value.ToString().Trim() == string.Empty) {
                if (tooltip == string.Empty)
                    return new ValidationResult(false, Properties.Resources.txtEnterData);
                else
                    return new ValidationResult(false, tooltip);
            }
            //в остальных случаях - успех
            return new ValidationResult(true, null);
        }
    }
}

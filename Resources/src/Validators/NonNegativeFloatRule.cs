using System.Globalization;
using System.Windows.Controls;

namespace Resources.Validators {
    /// <summary>
    /// Decimal rule for non-negative values, or strictly positive ones when IsNotZero is set. Null
    /// and blank pass only when CanBeNUll is set.
    /// </summary>
    public class NonNegativeFloatRule : ValidationRule {
        /// <summary>
        /// Переменная проверяет может ли значение быть null
        /// </summary>
        private bool _canBeNUll = false;
        /// <summary>
        /// Переменная проверяет не может ли значение быть 0
        /// </summary>
        private bool _NotZero = false;
        public bool CanBeNUll { get => _canBeNUll; set => _canBeNUll = value; }
        public bool IsNotZero { get => _NotZero; set => _NotZero = value; }


        /// <summary>
        /// неотрицательное знчание float - только цифры с или без точек и запятых (в зависимости от текущей культуры)
        /// </summary>
        /// <param name="value">Значение для валидации</param>
        /// <returns>Результат валидации</returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
            //если значение не можем определить, а оно не может быть null
            if (value == null && !CanBeNUll) return new ValidationResult(false, Properties.Resources.txtEnterData);
            //если значение не можем определить, а оно может быть null
            if (value == null && CanBeNUll) return new ValidationResult(true, null);
            //если значение пустое, а оно не может быть null
            if (value.ToString().Trim() == string.Empty && !CanBeNUll) return new ValidationResult(false, Properties.Resources.txtEnterData);
            //если значение пустое, а оно может быть null
            if (value.ToString().Trim() == string.Empty && CanBeNUll) return new ValidationResult(true, null);

            //проверяем, парсабельное ли значение
            string st = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            string sTest = value.ToString().Trim();
            // Maps a typed "." to the culture's currency decimal separator so either key works;
            // with "," as separator, "1.5" becomes "1,5". The else branch only runs when the
            // separator is "."; it then replaces "," with ".", so "1,5" becomes "1.5".
            if (st.CompareTo(".") != 0) sTest = sTest.Replace(".", st);
            else if (st.CompareTo(",") != 0) sTest = sTest.Replace(",", st);

            //пробуем приобразовать к decimal
            decimal fRes;
            // TryParse uses the current culture, the same one the separator was taken from, so the
            // rewritten text parses consistently.
            if (decimal.TryParse(sTest, out fRes)) {
                //если необходимо - проверяем, что парсабельное значение положительное и не 0
                if (IsNotZero && fRes <= 0) return new ValidationResult(false, Properties.Resources.txtEnterFloatDataPositive);
                //если необходимо - проверяем, что парсабельное значение неотрицательное
                if (!IsNotZero && fRes < 0) return new ValidationResult(false, Properties.Resources.txtEnterFloatDataNonNegative);
            } else {//если значение не парсабельное
                // Any text left unparsable after the separator rewrite is reported as not a
                // number.
                return new ValidationResult(false, Properties.Resources.txtEnterFloatData);
            }
            return new ValidationResult(true, null);
        }
    }
}

namespace MVVMHelper.Validators
{
    /// <summary>
    /// Checks of the values that view models validate (IDataErrorInfo): each gives the error text, or null when the value is right.
    /// </summary>
    public static class ValidatorVM
    {
        public static string String_CheckOnEmpty(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? "The value must not be empty" : null;
        }

        public static string Int_CheckOnInRange(int value, int min, int max)
        {
            return value < min || value > max ? string.Format("The value must be from {0} to {1}", min, max) : null;
        }
    }
}

/*
 * Wraps a caller-supplied error check and exposes its outcome as bindable ShowError and ErrorText
 * properties. Validate runs the check and either shows the returned message or clears both
 * properties through ClearError, which can also be called on its own to hide a message.
 */
using BaseLib.Services;

namespace Resources.Validators
{
    public class ManagedValidator : NotifyPropertyChanged
    {
        /// <summary>
        /// Returns true when there is an error, handing its message out through errorText.
        /// </summary>
        public delegate bool HasErrorMethod(out string errorText);

        #region Fields

        private bool _showError;
        private string _errorText;

        private HasErrorMethod HasError;

        #endregion Fields

        #region Setters/Getters

        public bool ShowError
        {
            get
            {
                return _showError;
            }
            set
            {
                _showError = value;

                RaisePropertyChanged(() => ShowError);
            }
        }

        public string ErrorText
        {
            get
            {
                return _errorText;
            }
            set
            {
                _errorText = value;

                RaisePropertyChanged(() => ErrorText);
            }
        }

        #endregion Setters/Getters

        #region Constructor

        public ManagedValidator(HasErrorMethod method)
        {
            _errorText = null;
            _showError = false;

            HasError = method;
        }

        #endregion Constructor

        #region Public methods

        public bool Validate()
        {
            // Validator not assigned
            if (HasError == null)
            {
                // With no check supplied, the result is true and the displayed state is left as it
                // was.
                return true;
            }

            string errorText;

            // Has error check
            if (HasError(out errorText))
            {
                // ShowError is raised before ErrorText, so listeners see the flag change while the
                // previous text is still set.
                ShowError = true;

                ErrorText = errorText;

                return true;
            }
            else
            {
                ClearError();

                return false;
            }
        }

        public void ClearError()
        {
            ShowError = false;

            ErrorText = null;
        }

        #endregion Public methods
    }
}

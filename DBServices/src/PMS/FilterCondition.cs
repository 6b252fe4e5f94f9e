/*
 * Base for filter conditions. It holds the IsCompleteAgreement flag and raises the parameterless
 * PropertiesConditionChanged event whenever the flag is set. Subclasses decide when the filter is
 * non-empty, and they can copy the base state through the copy constructor.
 */
using System.Linq.Expressions;

namespace DBServices.PMS
{
    public abstract class FilterCondition
    {
        public abstract bool IsNotEmpty { get; }
        private bool _IsCompleteAgreement;
        public bool IsCompleteAgreement
        {
            get
            {
                return _IsCompleteAgreement;
            }
            set
            {
                _IsCompleteAgreement = value;
                OnPropertyChanged();
            }
        }

        public delegate void OnPropertiesConditionChanged();
        public event OnPropertiesConditionChanged PropertiesConditionChanged;
        protected FilterCondition()
        {}
        protected FilterCondition(FilterCondition copyFrom, OnPropertiesConditionChanged propertiesConditionChanged)
          {
              // The flag is copied before the handler is attached, so building the copy raises no
              // event.
              this.IsCompleteAgreement = copyFrom.IsCompleteAgreement;
              this.PropertiesConditionChanged = propertiesConditionChanged;
          }

        /// <summary>
        /// Only the shared flag is compared here; subclass fields are not part of this check.
        /// </summary>
        protected bool Equals(FilterCondition condition)
        {
            if (IsCompleteAgreement != condition.IsCompleteAgreement)
            return false;

            return true;
        }

        protected void OnPropertyChanged()
        {
            // With no subscriber the notification is silently skipped.
            if (PropertiesConditionChanged != null)
                PropertiesConditionChanged();
        }
    }

}

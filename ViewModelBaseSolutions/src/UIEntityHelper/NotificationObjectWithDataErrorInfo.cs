using Microsoft.Practices.Prism.ViewModel;
using System.ComponentModel;

namespace ViewModelBaseSolutions.UIEntityHelper
{
    /// <summary>
    /// Base for all ViewModels which are used in WPF
    /// </summary>
    public abstract class NotificationObjectWithDataErrorInfo : NotificationObject, IDataErrorInfo
    {
        /// <summary>
        /// Property validation mechanism
        /// </summary>
        /// <param name="columnName">Name of property that should be validated</param>
        public abstract string this[string columnName] { get; }
        
        /// <summary>
        /// Returns no object-level error; validation is done per property through the indexer.
        /// </summary>
        string IDataErrorInfo.Error => null;
        
        /// <summary>
        /// Checking all properties for validation
        /// </summary>
        /// <returns>Return true if all properties are valid.</returns>
        public virtual bool IsValid()
        {
            // Every public property is checked, including ones the indexer does not handle, so the
            // indexer must return null for unknown names. The loop stops at the first error.
            foreach (var property in this.GetType().GetProperties())
            {
                if (this[property.Name] != null)
                {
                    return false;
                }
            }
            return true;
        }
    }
}

using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace BaseLib.Services
{
    /// <summary>
    /// Base of the objects that tell the bindings about changes of their properties.
    /// </summary>
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the property of the expression (() => Name).
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(GetPropertyName(property));
        }

        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Tells the bindings that all properties have changed.
        /// </summary>
        public void RefreshProperties()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(string.Empty));
        }

        private static string GetPropertyName<T>(Expression<Func<T>> property)
        {
            var body = property.Body;
            if (body is UnaryExpression)
                body = ((UnaryExpression)body).Operand;

            var member = body as MemberExpression;
            if (member == null)
                throw new ArgumentException("The expression is not a property access", "property");

            return member.Member.Name;
        }
    }
}

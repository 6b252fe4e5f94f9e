using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BaseLib.Services
{
    /// <summary>
    /// Copies chosen properties of one object of T to another.
    /// </summary>
    public class TPropertyManager<T>
    {
        private readonly List<PropertyInfo> _managedProperties = new List<PropertyInfo>();

        /// <summary>
        /// Chooses every readable and writable simple property (value types and strings) of T.
        /// </summary>
        public void DefineAllSimplePropertieForManage()
        {
            _managedProperties.Clear();
            _managedProperties.AddRange(typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                    && (p.PropertyType.IsValueType || p.PropertyType == typeof(string))));
        }

        public void CopyProperties(T source, T target)
        {
            foreach (var property in _managedProperties)
                property.SetValue(target, property.GetValue(source, null), null);
        }
    }
}

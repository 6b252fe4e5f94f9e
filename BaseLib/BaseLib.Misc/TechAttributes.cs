using System;

namespace BaseLib.Misc
{
    /// <summary>
    /// Technical attributes of the entity classes.
    /// </summary>
    public static class TechAttributes
    {
        /// <summary>
        /// Marks a property that lazy loading of the entity leaves alone.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class NotAppliedForLazyLoad : Attribute
        {
        }
    }
}

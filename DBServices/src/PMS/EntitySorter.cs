/*
 * Turns a dotted member path, such as a grid column's sort path, into a member of a sort-parameter
 * enum. It first checks by reflection that each segment names a public property along the chain
 * starting at TEntity. The segments are then joined with underscores and parsed, so
 * "Customer.Name" becomes the member Customer_Name. A missing property or enum member throws a
 * plain Exception. When no direction is given, the default ListSortDirection, Ascending, is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DBServices.PMS {
    public abstract class EntitySorter<TEntity, TEnumSortParameters> : Sorter<TEnumSortParameters>
        where TEntity : dbEntity
        where TEnumSortParameters : struct
    {

        #region Methods

        /// <summary>
        /// The path is validated before it is converted, so a bad path reports the missing property
        /// rather than an undefined sorting parameter.
        /// </summary>
        protected EntitySorter(string sortMemberPath, ListSortDirection? sortDirection) {
            CheckForExistenceProperty(sortMemberPath);
            this.SortParameter = ConvertSortMemberPathToSortParameter(sortMemberPath);
            this.SortDirection = sortDirection ?? default(ListSortDirection);
        }

        protected EntitySorter(TEnumSortParameters sortParameter, ListSortDirection? sortDirection)
            : base(sortParameter, sortDirection ?? default(ListSortDirection)) {
        }

        protected TEnumSortParameters ConvertSortMemberPathToSortParameter(string sortMemberPath) {
            var arrPath = sortMemberPath.Split('.');
            var tag = string.Join("_", arrPath);
            TEnumSortParameters result;
            if(!Enum.TryParse(tag, out result))
                throw new Exception("This sorting parameter is undefined!");

            return result;
        }

        protected void CheckForExistenceProperty(string sortMemberPath) {
            var sequenceProperties = sortMemberPath.Split('.').ToList();

            FoundNestedPropertiesInClassType(typeof(TEntity), sequenceProperties, sortMemberPath);
        }

        /// <summary>
        /// Each call resolves one segment and then recurses into that property's type with the
        /// remaining segments, stopping once none are left.
        /// </summary>
        private void FoundNestedPropertiesInClassType(Type type, List<string> sequenceProperties, string sortMemberPath) {
            var propertyInfo = FindPropertyInClassType(type, sequenceProperties.First());

            if(propertyInfo == null)
                throw new Exception(string.Format("SortMemberPath '{0}' is not correct. Property '{1}' was not found in class '{2}'.", sortMemberPath, sequenceProperties[0], type));

            sequenceProperties = sequenceProperties.Skip(1).ToList();

            if(sequenceProperties.Count == 0)
                return;

            FoundNestedPropertiesInClassType(propertyInfo.PropertyType, sequenceProperties, sortMemberPath);
        }

        /// <summary>
        /// Type.GetProperty by name matches public properties case-sensitively and returns null
        /// when none is found.
        /// </summary>
        private PropertyInfo FindPropertyInClassType(Type type, string propertyName) {
            return type.GetProperty(propertyName);
        }

        #endregion
    }
}

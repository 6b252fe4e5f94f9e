/*
 * Sort settings that pair a struct-typed sort parameter with a direction and apply them to an
 * IQueryable; ISorter lets such settings be held without their type argument.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DBServices.PMS
{
    public abstract class ISorter
    {
    }
    public abstract class Sorter<TEnumSortParameters> : ISorter
        where TEnumSortParameters : struct
    {
        internal ListSortDirection SortDirection { get; set; }
        public TEnumSortParameters SortParameter { get; protected set; }

        protected Sorter()
        {
        }

        protected Sorter(TEnumSortParameters sortParameter, ListSortDirection sortDirection)
        {
            this.SortParameter = sortParameter;
            this.SortDirection = sortDirection;
        }

        protected IQueryable<TSourceEntity> Sort<TSourceEntity, TKey>(
            IQueryable<TSourceEntity> collection,
            Expression<Func<TSourceEntity, TKey>> sortExpression)
        {
            // Any direction other than Ascending sorts descending. The parameterless constructor
            // leaves the default value, which is Ascending.
            return SortDirection == ListSortDirection.Ascending ?
                collection.OrderBy(sortExpression) :
                collection.OrderByDescending(sortExpression);
        }
    }
}

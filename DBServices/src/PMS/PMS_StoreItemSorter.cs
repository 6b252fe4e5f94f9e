/*
 * Sorts a query of store-item projections by the column chosen in the sort parameter, selecting a
 * key from the projection's spare-library, location or store-item part and handing it to the base
 * Sort.
 */
using System.Linq.Expressions;
using System.ComponentModel;
using System.Linq;

namespace DBServices.PMS
{
    public class PMS_StoreItemSorter : EntitySorter<PMS_StoreItem, PMS_StoreItemSorter.StoreItemSortParameters>
    {
        public enum StoreItemSortParameters
        {
            /// <summary>
            /// Has no case in Sort, so sorting by it leaves the query order unchanged.
            /// </summary>
            IsInsufficient = 0,
            SpareLib_IDSpareInLib,
            SpareLib_Name,
            Number,
            LocationName,
            Note
        }
        #region Constructors
        public PMS_StoreItemSorter(string sortMemberPath, ListSortDirection? sortDirection)
            : base(sortMemberPath, sortDirection)
        { }
        public PMS_StoreItemSorter(StoreItemSortParameters sortParameter, ListSortDirection? sortDirection)
            : base(sortParameter, sortDirection)
        { }
        #endregion
        #region Methods
        /// <summary>
        /// Each case passes a key selector for one column to the base Sort overload, which applies
        /// it together with the sort direction.
        /// </summary>
        internal IQueryable<PMS_StoreItem.__selector> Sort(IQueryable<PMS_StoreItem.__selector> collection)
        {
            switch (SortParameter)
            {
                case StoreItemSortParameters.SpareLib_IDSpareInLib:
                    return Sort(collection, k => k.spareLib.Id);
                case StoreItemSortParameters.SpareLib_Name:
                    return Sort(collection, k => k.spareLib.Name);
                case StoreItemSortParameters.LocationName:
                    return Sort(collection, k => k.location.Name);
                case StoreItemSortParameters.Number:
                    return Sort(collection, k => k.storeItemEntity.Number);
                case StoreItemSortParameters.Note:
                    return Sort(collection, k => k.storeItemEntity.Note);
                // Any parameter without a case, including IsInsufficient, returns the query
                // unsorted.
                default:
                    return collection;
            }
        }
        #endregion
    }
}

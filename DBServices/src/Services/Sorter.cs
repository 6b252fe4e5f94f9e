/*
 * Orders queries of change-tracked entities in the requested direction. The sort key depends on
 * the running module: IDOuter in the client module, Id in any other.
 */
using BaseLib;
using DBServices.EDM;
using System.ComponentModel;
using System.Linq;

namespace DBServices.Services
{
    internal static class Sorter<T>
        where T : class, IC_EntityWithChangeInfo
    {
        /// <summary>
        /// Only composes the ordering on the IQueryable, and nothing executes until the result is
        /// enumerated.
        /// </summary>
        internal static IQueryable<T> SortLogRecords(IQueryable<T> collection, ListSortDirection sortDirection = ListSortDirection.Ascending)
        {
            IQueryable<T> resCollection;

            if (sortDirection == ListSortDirection.Ascending)
            {
                // The module is read when this method is called, not when the query later runs.
                if (AppManager.CommonInfo.Module == CommonProgrammInfo.TypeModule.ClientModule)
                    resCollection = collection.OrderBy(item => item.IDOuter);
                else
                    resCollection = collection.OrderBy(item => item.Id);
            }
            else
            {
                if (AppManager.CommonInfo.Module == CommonProgrammInfo.TypeModule.ClientModule)
                    resCollection = collection.OrderByDescending(item => item.IDOuter);
                else
                    resCollection = collection.OrderByDescending(item => item.Id);
            }
            return resCollection;
        }
    }
}

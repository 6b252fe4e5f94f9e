/*
 * Tracks paging state (current page, page size, total record count) for a query and tells a
 * registered callback when the page to show changes. The owner calls CountTotalRecords on the full
 * query, then LoadDataOnCurrentPage to get the Skip/Take slice. Navigation methods change the page
 * and invoke the callback, but only once a positive total has been counted.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using BaseLib.Services;

namespace DBServices.PMS
{
    public class PageNavigator : NotifyPropertyChanged
    {
        public delegate void OnPageNavigatorChanged();
        /// <summary>
        /// Backing delegate for PageNavigatorParametersChanged. The constructor assigns it
        /// directly, so the callback passed in replaces any earlier subscribers.
        /// </summary>
        private OnPageNavigatorChanged aib;
        public event OnPageNavigatorChanged PageNavigatorParametersChanged { add { aib += value; } remove { aib -= value; } }

        private int _CurrentPageNumber;
        public int CurrentPageNumber { get { return _CurrentPageNumber; } private set { _CurrentPageNumber = value; RaisePropertyChanged(() => CurrentPageNumber); RaisePropertyChanged(() => CouldGoToBackPage); RaisePropertyChanged(() => CouldGoToNextPage); } }

        private int _RecordsPerPage;
        /// <summary>
        /// Reloads unless both the old and new sizes already hold every record. Example with 30
        /// records: 50 to 100 or 50 to 40 skips the reload; 50 to 20 reloads.
        /// </summary>
        public int RecordsPerPage { get { return _RecordsPerPage; } set { bool flag = (_RecordsPerPage >= value || _RecordsPerPage < TotalRecords) && (_RecordsPerPage <= value || value < TotalRecords); _RecordsPerPage = value; RaisePropertyChanged(() => RecordsPerPage); if (flag) LoadDataOnPageByNavigator(); } }

        /// <summary>
        /// Rounds up: 45 records at 20 per page gives 2 full pages plus 5 left over, so 3 pages.
        /// Zero records or a zero page size still reports one page.
        /// </summary>
        public int TotalPages { get { if (TotalRecords == 0 || RecordsPerPage == 0) return 1; else return TotalRecords % RecordsPerPage > 0 ? TotalRecords / RecordsPerPage + 1 : TotalRecords / RecordsPerPage; } }

        private int _TotalRecords;
        public int TotalRecords { get { return _TotalRecords; } private set { _TotalRecords = value; RaisePropertyChanged(() => TotalRecords); RaisePropertyChanged(() => TotalPages); RaisePropertyChanged(() => CouldGoToNextPage); } }

        public bool CouldGoToNextPage { get { return TotalPages > CurrentPageNumber; } }
        public bool CouldGoToBackPage { get { return CurrentPageNumber > 1; } }

        /// <summary>
        /// Page 3 at 20 per page skips 40 records. Page 1 and below skip none.
        /// </summary>
        internal int SkipRecordsCount { get { return CurrentPageNumber > 1 ? (CurrentPageNumber - 1) * RecordsPerPage : 0; } }

        /// <summary>
        /// The page size is written to the field so the setter's reload does not run. Reset runs
        /// before the callback is attached, so moving from the initial page 0 to 1 loads nothing.
        /// </summary>
        public PageNavigator(int recordsPerPage, OnPageNavigatorChanged loadDataOnPage)
        {
            this._RecordsPerPage = recordsPerPage;
            Reset();
            this.aib = loadDataOnPage;
        }

        public void Reset() { if (CurrentPageNumber == 1) return; CurrentPageNumber = 1; }
        public void GoToFistPage() { Reset(); LoadDataOnPageByNavigator(); }
        public void GoToLastPage() { if (CurrentPageNumber == TotalPages) return; CurrentPageNumber = TotalPages; LoadDataOnPageByNavigator(); }
        public void GoToNextPage() { if (!CouldGoToNextPage) return; CurrentPageNumber += 1; LoadDataOnPageByNavigator(); }
        public void GoToBackPage() { if (!CouldGoToBackPage) return; CurrentPageNumber -= 1; LoadDataOnPageByNavigator(); }

        /// <summary>
        /// Pulls the current page back to the last page when the new count is smaller, without
        /// invoking the callback.
        /// </summary>
        internal void CountTotalRecords<T>(IQueryable<T> collection) { TotalRecords = collection.Count(); if (CurrentPageNumber > TotalPages) CurrentPageNumber = TotalPages; }
        internal IQueryable<T> LoadDataOnCurrentPage<T>(IQueryable<T> collection) { return collection.Skip(SkipRecordsCount).Take(RecordsPerPage); }

        /// <summary>
        /// Does nothing until CountTotalRecords has found at least one record, so navigation before
        /// counting loads nothing.
        /// </summary>
        private void LoadDataOnPageByNavigator() { if (aib != null && TotalRecords > 0) aib(); }
    }
}

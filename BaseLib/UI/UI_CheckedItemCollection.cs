using System.Collections.ObjectModel;
using System.Linq;
using BaseLib.Services;

namespace UI
{
    /// <summary>
    /// An item of a UI_CheckedItemCollection.
    /// </summary>
    public class UI_CheckedItem<T> : NotifyPropertyChanged
    {
        public UI_CheckedItem(T itemObject, bool isChecked, int addingIndexNum)
        {
            ItemObject = itemObject;
            _isChecked = isChecked;
            AddingIndexNum = addingIndexNum;
        }

        public T ItemObject { get; private set; }

        /// <summary>
        /// Order of adding: 0 for the items that the collection was filled with, then 1, 2, ... for the added ones.
        /// </summary>
        public int AddingIndexNum { get; private set; }

        private bool _isChecked;
        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; RaisePropertyChanged(() => IsChecked); }
        }
    }

    /// <summary>
    /// Items that may be checked (e.g. the files of an entity chosen in a list).
    /// </summary>
    public class UI_CheckedItemCollection<T> : ObservableCollection<UI_CheckedItem<T>>
    {
        /// <summary>
        /// Adds a new item, checked, with the next adding number.
        /// </summary>
        public void AddChecked(T item)
        {
            var next = Count > 0 ? this.Max(i => i.AddingIndexNum) + 1 : 1;
            Add(new UI_CheckedItem<T>(item, true, next));
        }

        /// <summary>
        /// Removes the item. False when it is not in the collection.
        /// </summary>
        public bool Delete(T item)
        {
            var entry = this.FirstOrDefault(i => Equals(i.ItemObject, item));
            return entry != null && Remove(entry);
        }
    }
}

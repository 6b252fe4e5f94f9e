/*
 * Wraps any item with a bindable checked flag for check lists and calls an optional callback after
 * every change of that flag, even when it is set to the same value.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Linq.Expressions;
using System;

namespace ViewModelBaseSolutions.Items
{
    /// <summary>
    /// Using e.g. for CheckBox Items list
    /// </summary>
    public class CheckedItemViewModel<T>: NotificationObject
    {
        public Action OnCheckedChanged;

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                _IsChecked = value;
                RaisePropertyChanged(() => IsChecked);
                OnCheckedChanged?.Invoke();
            }
        }

        public T ItemObject { get; set; }


        public CheckedItemViewModel(T itemObject, bool isChecked, Action onCheckedChanged)
        {
            ItemObject = itemObject;
            // IsChecked is assigned before the callback is stored, so building the item raises the
            // property notification but does not invoke onCheckedChanged.
            IsChecked = isChecked;
            OnCheckedChanged = onCheckedChanged;
        }

        public override string ToString() => ItemObject.ToString();
    }
}

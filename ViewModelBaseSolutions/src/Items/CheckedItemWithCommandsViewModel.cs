using Microsoft.Practices.Prism.Commands;
using System.Collections.Generic;
using System.Linq;

namespace ViewModelBaseSolutions.Items
{
    /// <summary>
    /// Item wrapper that also carries a check flag. IsChecked raises no change notification, so the
    /// view reads it only when it binds.
    /// </summary>
    public class CheckedItemWithCommandsViewModel<T> : ItemWithCommandsViewModel<T>
    {
        /// <summary>
        /// проверен
        /// </summary>
        public bool IsChecked { get; set; }

        /// <summary>
        /// isChecked defaults to true, so items start checked unless the caller says otherwise.
        /// </summary>
        public CheckedItemWithCommandsViewModel(T obj, List<DelegateCommand> commands, bool isChecked = true) : base(obj, commands) => 
            IsChecked = isChecked;
    }

    public class ListCheckedItemWithCommandsViewModel<T> : List<CheckedItemWithCommandsViewModel<T>>
    {
        /// <param name="isChecked">проверенность</param>
        /// <param name="commands">команды, которые в любом случае всегда будут назначены в список View, в который парсится эта модел</param>
        /// <param name="list">основной список данных</param>
        public ListCheckedItemWithCommandsViewModel(List<T> list, bool isChecked = true, params DelegateCommand[] commands)
        {
            // An empty list gives an empty collection, and a null list throws here.
            foreach (var c in list)
            {
                // Each item gets its own copy of the commands list, but the DelegateCommand
                // instances in it are shared by all items.
                var t = new CheckedItemWithCommandsViewModel<T>(c, commands.ToList(), isChecked);
                Add(t);
            }
        }
    }
}

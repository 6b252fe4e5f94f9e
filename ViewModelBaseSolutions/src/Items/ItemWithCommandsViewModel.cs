using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.Generic;
using System.Linq;

namespace ViewModelBaseSolutions.Items
{
    /// <summary>
    /// Wraps a data object together with the commands shown for it in the view. Equality goes by
    /// the wrapped object, not by the wrapper.
    /// </summary>
    public class ItemWithCommandsViewModel<T> : NotificationObject
    {
        /// <summary>
        /// команды, которые в любом случае всегда будут назначены в список View, в который парсится эта модел
        /// </summary>
        public List<DelegateCommand> Commands { get; private set; }

        /// <summary>
        /// Объект, с которым будет ассоциирован этот визуальный компонент
        /// </summary>
        public T ItemObject { get; set; }

        /// <param name="commands">каждая команда вызывает парсинг списка tList относительно какого-то своего признака</param>
        /// <param name="itemObject">Объект, с которым будет ассоциирован этот визуальный компонент</param>
        public ItemWithCommandsViewModel(T itemObject, List<DelegateCommand> commands)
        {
            ItemObject = itemObject;
            // The list is stored as passed, not copied. The list builders pass each item a fresh
            // copy.
            Commands = commands;
        }

        /// <summary>
        /// Throws if ItemObject is null.
        /// </summary>
        public override string ToString() => ItemObject.ToString();

        /// <summary>
        /// Определяет, одинаковы ли два объекта.
        /// </summary>
        /// <returns>
        /// true, если указанный объект равен текущему объекту, в противном случае — false.
        /// </returns>
        /// <param name="obj">Объект, с которым сравнивается текущий объект.</param>
        public override bool Equals(object obj)
        {
            // The type test also accepts derived wrappers, so a checked item and a plain item
            // around equal objects compare equal.
            if (!(obj is ItemWithCommandsViewModel<T>)) return false;

            ItemWithCommandsViewModel<T> t = obj as ItemWithCommandsViewModel<T>;
            // Uses the wrapped object's own Equals, and throws if this ItemObject is null.
            return ItemObject.Equals(t.ItemObject);
        }

        public override int GetHashCode() => EqualityComparer<T>.Default.GetHashCode(ItemObject);
    }

    /// <summary>
    /// Wrappers keep the order of the source list. All of them get the same commands.
    /// </summary>
    public class ListItemWithCommandsViewModel<T> : List<ItemWithCommandsViewModel<T>>
    {
        /// <param name="commands">команды, которые в любом случае всегда будут назначены в список View, в который парсится эта модел</param>
        /// <param name="list">основной список данных</param>
        public ListItemWithCommandsViewModel(List<T> list, params DelegateCommand[] commands)
        {
            foreach (var c in list)
            {
                var t = new ItemWithCommandsViewModel<T>(c, commands.ToList());
                Add(t);
            }
        }
    }
}

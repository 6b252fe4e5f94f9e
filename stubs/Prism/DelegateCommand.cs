// Stand-in for Prism 4's Microsoft.Practices.Prism.Commands.DelegateCommand (Prism is not served here).
using System;
using System.Threading;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands
{
    /// <summary>
    /// A command that calls the given delegates. CanExecuteChanged is raised on the thread that created the command.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;
        private readonly SynchronizationContext _context;

        public DelegateCommand(Action executeMethod)
            : this(executeMethod, () => true)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            if (executeMethod == null || canExecuteMethod == null)
                throw new ArgumentNullException("executeMethod");

            _execute = executeMethod;
            _canExecute = canExecuteMethod;
            _context = SynchronizationContext.Current;
        }

        /// <summary>
        /// Handlers are held strongly here, whereas Prism 4's DelegateCommand keeps them as weak
        /// references, so there a subscribed view can be collected without unsubscribing.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute()
        {
            return _canExecute();
        }

        public void Execute()
        {
            _execute();
        }

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute();
        }

        void ICommand.Execute(object parameter)
        {
            Execute();
        }

        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler == null)
                return;

            if (_context != null && _context != SynchronizationContext.Current)
                _context.Post(o => handler(this, EventArgs.Empty), null);
            else
                handler(this, EventArgs.Empty);
        }
    }
}

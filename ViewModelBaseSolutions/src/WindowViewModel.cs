/*
 * Base for window view models. CloseView requests closing by setting IsCloseView, and IsHidden
 * sets IsHiddenWindow. Derived classes override the two hooks to decide whether a close may go
 * ahead and to react to CloseWindowCommand.
 */
using MVVMHelper.WindowExtension;
using Microsoft.Practices.Prism.ViewModel;
using System.Linq.Expressions;
using Microsoft.Practices.Prism.Commands;

namespace ViewModelBaseSolutions
{
    public abstract class WindowViewModel : NotificationObject
    {
        public DelegateCommand CloseWindowCommand { get; private set; }

        private bool _IsCloseView;
        public bool IsCloseView
        {
            get { return _IsCloseView; }
            set
            {
                _IsCloseView = value;
                RaisePropertyChanged(() => IsCloseView);
            }
        }
        public ClosingWindowEventHandler OnClosingWindow { get; private set; }

        private bool _IsHiddenWindow;
        public bool IsHiddenWindow
        {
            get { return _IsHiddenWindow; }
            set
            {
                _IsHiddenWindow = value;
                RaisePropertyChanged(() => IsHiddenWindow);
            }
        }
        
        public WindowViewModel()
        {
            OnClosingWindow += WindowViewModel_OnClosingWindow;
            CloseWindowCommand = new DelegateCommand(WindowViewModel_OnClosedWindow);
        }

        /// <summary>
        /// By default closing is always allowed; an override that returns false is how a derived
        /// model keeps the window open.
        /// </summary>
        protected virtual bool WindowViewModel_OnClosingWindow()
        {
            return true;
        }
        /// <summary>
        /// Runs when CloseWindowCommand executes; it does nothing by default.
        /// </summary>
        protected virtual void WindowViewModel_OnClosedWindow()
        {
        }

        public void IsHidden(bool isHidden) => IsHiddenWindow = isHidden;
        public void CloseView() => IsCloseView = true;
    }
}

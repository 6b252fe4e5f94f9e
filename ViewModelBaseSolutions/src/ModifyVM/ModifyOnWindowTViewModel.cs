/*
 * Adds window-closing behaviour to the add and edit workflow. Finishing a modification closes the
 * window by setting IsCloseView. An attempt to close before finishing asks the user, through
 * WindowActionsCompletion, whether to add or save pending changes. The finish handler and the
 * closing handler share _wasModifyDone, which lets the window close without a prompt once a finish
 * has been reported with true.
 */
using BaseLib.Services;
using MVVMHelper.WindowExtension;
using System.Linq.Expressions;
using System;

namespace ViewModelBaseSolutions.ModifyVM
{
    /// <summary>
    /// Used when ViewModel lives in Window
    /// </summary>
    public abstract class ModifyOnWindowTViewModel<TModel>: ModifyTViewModel<TModel>
        where TModel: UIEntityHelper.NotificationObjectWithDataErrorInfo
    {
        private bool _IsCloseView;
        public bool IsCloseView
        {
            get { return _IsCloseView; }
            set { _IsCloseView = value; RaisePropertyChanged(() => IsCloseView); }
        }
        public ClosingWindowEventHandler OnClosingWindow { get; private set; }

        private bool _IsFocusedToFinishEnter;
        public bool IsFocusedToFinishEnter
        {
            get { return _IsFocusedToFinishEnter; }
            set { _IsFocusedToFinishEnter = value; RaisePropertyChanged(() => IsFocusedToFinishEnter); }
        }


        public ModifyOnWindowTViewModel(AfterSavingChanges onModifyViewModel = null, FinishModify onFinishModify = null)
            : base(onModifyViewModel, onFinishModify)
        {
            // The handler that closes the window is attached only when the caller gave no finish
            // callback; with a callback supplied, closing is left to the caller.
            if (onFinishModify == null)
                OnFinishModify += ModifyOnWindowTViewModel_OnFinishModify;
            OnClosingWindow += ModifyOnWindowTViewModel_OnClosingWindow;
        }

        protected virtual void ModifyOnWindowTViewModel_OnFinishModify(bool changesHaveBeenMadeOrCanceled)
        {
            // Cancel reports true, so the close that follows a cancel is not prompted.
            _wasModifyDone = changesHaveBeenMadeOrCanceled;
            IsCloseView = true;
        }

        #region CloseWindow

        private bool _wasModifyDone = false;

        private bool ModifyOnWindowTViewModel_OnClosingWindow()
        {
            if (_wasModifyDone) return true;

            IsFocusedToFinishEnter = true;
            // Returning false keeps the window open; this happens when the user answers Cancel, or
            // when the chosen add or save fails validation or storing.
            if ((Action == ActionMode.Add && WasAddingTModelChanged()) || (Action == ActionMode.Edit && WasEdittingTModelChanged()))
                return ComplateAction();

            return true;
        }

        protected virtual bool ComplateAction()
        {
            return Services.WindowActionsCompletion.Complate(Action, AddModifyTModel, SaveModifyTModel);
        }

        /// <summary>
        /// Method which determine if Adding TModel has caused changed
        /// </summary>
        protected abstract bool WasAddingTModelChanged();

        /// <summary>
        /// Method which determine if Editing TModel has caused changed
        /// </summary>
        protected abstract bool WasEdittingTModelChanged();

        #endregion CloseWindow

    }
}

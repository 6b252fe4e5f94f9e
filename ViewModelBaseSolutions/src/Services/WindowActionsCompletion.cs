using BaseLib.Services;
using System;
using System.Windows;
using UIMessager.Services.Message;

namespace ViewModelBaseSolutions.Services
{
    public static class WindowActionsCompletion
    {
        /// <summary>
        /// Completing the action on closing window
        /// </summary>
        /// <param name="action">Action of view model ('0' - None, '1' - Add, '2' - Edit, '3' - View). 
        /// Depending on action one of two methods below will be called.</param>
        /// <param name="DoAddingMethod">This method will be performed if there is a 'Add'-mode action</param>
        /// <param name="DoEditingMethod">This method will be performed if there is a 'Edit'-mode action</param>
        /// <returns>
        /// Returns false if user had selected a close window and is going to decide
        /// whether changes should be saved or not.
        /// In this case the window closing operation will be canceled till user has made a decision.
        /// Returns true if there are no changes or user has closed this window after making a decision.
        /// </returns>
        public static bool Complate(ActionMode action, Func<bool> DoAddingMethod, Func<bool> DoEditingMethod)
        {
            // Modes other than Add and Edit, such as View and None, close without asking.
            if ((action == ActionMode.Add))
            {
                // Cancel keeps the window open. Yes closes it only if the add succeeds. Any other
                // answer closes without saving.
                switch (MsgWarning.Show(MsgWarning.BaseType.Add))
                {
                    case MessageBoxResult.Cancel:
                        return false;
                    case MessageBoxResult.Yes:
                        return DoAddingMethod();
                }
            }
            else if ((action == ActionMode.Edit))
            {
                switch (MsgWarning.Show(MsgWarning.BaseType.Edit))
                {
                    case MessageBoxResult.Cancel:
                        return false;
                    case MessageBoxResult.Yes:
                        return DoEditingMethod();
                }
            }

            return true;
        }

        /// <summary>
        /// Same Yes/Cancel handling as above, with a caller-supplied warning text.
        /// </summary>
        public static bool Complate(Func<bool> doActionMethod, string msgWarningText)
        {
            switch (MsgWarning.Show(msgWarningText))
            {
                case MessageBoxResult.Cancel:
                    return false;
                case MessageBoxResult.Yes:
                    return doActionMethod();
            }

            return true;
        }
    }
}

/*
 * Defines three attached properties that link a Window to its view model: a delegate asked before
 * closing, a flag that closes the window, and a command run after it has closed. Each property's
 * change callback hooks or unhooks one static handler on the window's Closing or Closed event.
 * Because that handler is shared by every window, it reads the current property value from the
 * sender each time it runs. If the property is set on an object that is not a Window, the value is
 * stored but has no effect.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace MVVMHelper.WindowExtension
{
    /// <summary>
    /// Asked before the window closes: false keeps the window open. Where several methods are added, each is asked.
    /// </summary>
    public delegate bool ClosingWindowEventHandler();

    /// <summary>
    /// Attached properties that join a window to its view model:
    /// OnClosingWindow (asked before closing), IsCloseView (closes the window when it becomes true),
    /// ClosedCommand (run when the window has closed).
    /// </summary>
    public static class WindowBehavior
    {
        #region OnClosingWindow

        public static readonly DependencyProperty OnClosingWindowProperty = DependencyProperty.RegisterAttached(
            "OnClosingWindow", typeof(ClosingWindowEventHandler), typeof(WindowBehavior), new PropertyMetadata(null, OnOnClosingWindowChanged));

        public static ClosingWindowEventHandler GetOnClosingWindow(DependencyObject obj)
        {
            return (ClosingWindowEventHandler)obj.GetValue(OnClosingWindowProperty);
        }

        public static void SetOnClosingWindow(DependencyObject obj, ClosingWindowEventHandler value)
        {
            obj.SetValue(OnClosingWindowProperty, value);
        }

        private static void OnOnClosingWindowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var window = d as Window;
            if (window == null)
                return;

            // The handler is removed first so that going from one non-null delegate to another
            // does not subscribe it twice; setting null leaves it unsubscribed.
            window.Closing -= Window_Closing;
            if (e.NewValue != null)
                window.Closing += Window_Closing;
        }

        private static void Window_Closing(object sender, CancelEventArgs e)
        {
            // Reading the value at closing time means a delegate replaced after attaching is the
            // one that is asked.
            var handler = GetOnClosingWindow((Window)sender);
            if (handler == null)
                return;

            // The methods of a multicast delegate are called in the order they were added, and the
            // first one that returns false cancels the close, so any later methods are not called.
            foreach (ClosingWindowEventHandler method in handler.GetInvocationList())
                if (!method())
                {
                    e.Cancel = true;
                    return;
                }
        }

        #endregion

        #region IsCloseView

        public static readonly DependencyProperty IsCloseViewProperty = DependencyProperty.RegisterAttached(
            "IsCloseView", typeof(bool), typeof(WindowBehavior), new PropertyMetadata(false, OnIsCloseViewChanged));

        public static bool GetIsCloseView(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsCloseViewProperty);
        }

        public static void SetIsCloseView(DependencyObject obj, bool value)
        {
            obj.SetValue(IsCloseViewProperty, value);
        }

        /// <summary>
        /// Only a change to true closes the window; setting it to false does nothing, and setting
        /// true again while it is already true raises no change.
        /// </summary>
        private static void OnIsCloseViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var window = d as Window;
            if (window != null && (bool)e.NewValue)
                window.Close();
        }

        #endregion

        #region ClosedCommand

        public static readonly DependencyProperty ClosedCommandProperty = DependencyProperty.RegisterAttached(
            "ClosedCommand", typeof(ICommand), typeof(WindowBehavior), new PropertyMetadata(null, OnClosedCommandChanged));

        public static ICommand GetClosedCommand(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(ClosedCommandProperty);
        }

        public static void SetClosedCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(ClosedCommandProperty, value);
        }

        private static void OnClosedCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var window = d as Window;
            if (window == null)
                return;

            // The same remove-then-add step as for OnClosingWindow keeps a single subscription per
            // window.
            window.Closed -= Window_Closed;
            if (e.NewValue != null)
                window.Closed += Window_Closed;
        }

        private static void Window_Closed(object sender, System.EventArgs e)
        {
            var command = GetClosedCommand((Window)sender);
            // The command runs with a null parameter, and only when CanExecute(null) allows it.
            if (command != null && command.CanExecute(null))
                command.Execute(null);
        }

        #endregion
    }
}

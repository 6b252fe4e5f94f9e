/*
 * Main setup window that lets its view model veto closing through OnCanClose; a permitted close
 * ends the shared progress message.
 */
using System.Windows;

namespace MarinerSetup
{
    /// <summary>
    /// MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public delegate bool CanClose();
        public event CanClose OnCanClose;

        public MainWindow()
        {
            this.InitializeComponent();
            Closing += Window_Closing;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no subscriber the close always goes ahead; the progress message is ended only
            // when the close is not cancelled.
            if (OnCanClose != null && !OnCanClose())
                e.Cancel = true;
            else
            {
                e.Cancel = false;
                MarinerSetup.Views.StandardViews.ProgressMessage.End();
            }
        }        
    }
}

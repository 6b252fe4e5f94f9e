/*
 * Displays a header and a message in a WPF window, plays a system sound for Error or Information
 * when it loads, and lets the user drag the window or open the LogCSV log folder. Unlike the other
 * two windows, it has no Yes command and no Result field, so closing is its only outcome.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BaseLib.CustomLog;
using System.Windows.Input;
using UIMessager.Services;
using System.Media;

namespace UIMessager.Forms
{
    /// <summary>
    /// Логика взаимодействия для UserCSVMessage.xaml
    /// </summary>
    public partial class UserCSVMessage : Window
    {
        public UserCSVMessage(string header, string message, MessageType type)
        {
            InitializeComponent();

            this.MouseLeftButtonDown +=
                new MouseButtonEventHandler(Window1_MouseLeftButtonDown);
          

            txtText.Text = message;
            this.Header = header;
            this.Type = type;

            // Error and Information both focus OK; any other type leaves focus unchanged.
            switch (type)
            {
                case MessageType.Error:
                    BtnOk.Focus();
                    break;
                case MessageType.Information:
                    BtnOk.Focus();
                    break;
            }
        }

        #region DEPENDENCY_PROPERTIES

        public static DependencyProperty TypeProperty =
            DependencyProperty.Register("Type", typeof(MessageType),
            typeof(UserCSVMessage), new FrameworkPropertyMetadata(MessageType.Error));
        public MessageType Type
        {
            get { return (MessageType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        public static DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string),
            typeof(UserCSVMessage), new FrameworkPropertyMetadata(null));
        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        #endregion

        #region HANDLERS

        //Кнопка Ок
        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            // No answer is stored, so the caller only learns that the window closed.
            this.Close();
        }

        //Кнопка Показать лог-файл
        private void LogFile_Click(object sender, RoutedEventArgs e)
        {
            // Opens the log folder of the LogCSV logger, not the 1C one.
            Logger<LogCSV>.OpenLogDir();
        }

        //Окно появилось
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Error plays Hand and Information plays Beep; other types play nothing.
            switch (Type)
            {
                case MessageType.Error:
                    SystemSounds.Hand.Play();
                    break;
                case MessageType.Information:
                    SystemSounds.Beep.Play();
                    break;
            }
        }



        //Для перетаскивания окна
        private void Window1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held, which this handler guarantees.
            this.DragMove();
        }

        #endregion

        
    }
}

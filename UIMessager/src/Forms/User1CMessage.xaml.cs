/*
 * Displays a header and a message in a WPF window, plays a system sound on load according to the
 * message type, and reports the user's answer through Result once the window closes. The
 * constructor wires window dragging and a Yes command binding on the button panel, then stores the
 * message, header and type. Each answer handler sets Result, or keeps its Yes default, and closes
 * the window.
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
    /// Логика взаимодействия для User1CMessage.xaml
    /// </summary>
    public partial class User1CMessage : Window
    {
        public User1CMessage(string header, string message, MessageType type)
        {
            InitializeComponent();

            this.MouseLeftButtonDown +=
                new MouseButtonEventHandler(Window1_MouseLeftButtonDown);

            // Yes is a routed command, and its binding sits on ButtonPanel rather than on the
            // window, so these handlers only catch the command when it is raised from ButtonPanel
            // or an element inside it.
            CommandBinding cmdBinding = new CommandBinding(MenuCommands.Yes);

            cmdBinding.Executed += cmdYes_Executed;
            cmdBinding.CanExecute += cmdYes_CanExecute;

            ButtonPanel.CommandBindings.Add(cmdBinding);

            txtText.Text = message;
            this.Header = header;
            this.Type = type;

            // Both listed types focus OK; any other type leaves focus where the window puts it.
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
            typeof(User1CMessage), new FrameworkPropertyMetadata(MessageType.Error));
        public MessageType Type
        {
            get { return (MessageType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        public static DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string),
            typeof(User1CMessage), new FrameworkPropertyMetadata(null));
        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        #endregion

        /// <summary>
        /// Only No and Cancel change this, so OK, the Yes command or closing the window any other
        /// way all report Yes.
        /// </summary>
        public MessageBoxResult Result = MessageBoxResult.Yes;

        #region HANDLERS

        //Кнопка Ок
        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        //Кнопка Нет
        private void BtnNo_Click(object sender, RoutedEventArgs e)
        {
            Result = MessageBoxResult.No;
            this.Close();
        }

        //Да
        private void cmdYes_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Result = MessageBoxResult.Yes;
            this.Close();
        }

        //Отмена
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Result = MessageBoxResult.Cancel;
            this.Close();
        }

        //Кнопка Показать лог-файл
        private void LogFile_Click(object sender, RoutedEventArgs e)
        {
            Logger<Log1C>.OpenLogDir();
        }

        //Окно появилось
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Error plays Hand and Information plays Beep; other types stay silent.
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
            // DragMove throws unless the left button is down, which holds because this runs from
            // MouseLeftButtonDown.
            this.DragMove();
        }

        #endregion

        #region COMMON

        /// <summary>
        /// Always enabled, so Yes never depends on window state here.
        /// </summary>
        private void cmdYes_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        #endregion
    }
}

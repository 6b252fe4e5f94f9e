/*
 * Shows a message as a WPF dialog whose visible buttons, sound and initial focus depend on the
 * message type, and returns the chosen answer through Result. The main constructor wires dragging
 * and the Yes command, stores the text, header and type, and then calls ShowControlsForType, which
 * reads Type. The special-confirm constructor chains to it and then fills the variant list;
 * CanExecute reads that list so Yes is enabled only while a variant is ticked. Answer handlers set
 * Result and close the window. The save button writes the header, the text and, for special
 * confirms, the variants to a text file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BaseLib.CustomLog;
using UIMessager.Services.Message;
using System.Windows.Input;
using UIMessager.Services;
using System.Media;
using BaseLib;
using Microsoft.Win32;
using System.IO;

namespace UIMessager.Forms
{
    /// <summary>
    /// Логика взаимодействия для UserMessage.xaml
    /// </summary>
    public partial class UserMessage : Window
    {
        public UserMessage(string header, string message, MessageType type)
        {
            InitializeComponent();

            #region EVENT_HANDLERS

            this.MouseLeftButtonDown +=
                new MouseButtonEventHandler(Window1_MouseLeftButtonDown);
            
            // The binding sits on ButtonPanel, so the command is handled only when raised from
            // inside that panel.
            CommandBinding cmdBinding = new CommandBinding(MenuCommands.Yes);
            
            cmdBinding.Executed += cmdYes_Executed;
            cmdBinding.CanExecute += cmdYes_CanExecute;

            ButtonPanel.CommandBindings.Add(cmdBinding);
            
            #endregion

            txtText.Text = message;
            this.Header = header;
            this.Type = type;
            // Must follow the Type assignment, because it chooses the buttons from Type.
            ShowControlsForType();
        }

        //Конструктор для специального диалога
        public UserMessage(string header, string message, string variantMessage, 
            ref List<MsgSpecialConfirm.ConfirmVariantType> variants) :
            this(header, message, MessageType.SpecialConfirm)
        {
            // The caller's list object becomes ItemsSource, so CanExecute and the save button read
            // the same items the caller holds. The buttons were already set for SpecialConfirm by
            // the chained constructor.
            listVariants.ItemsSource = variants;
            txtVariantText.Text = variantMessage;
        }

        #region DEPENDENCY_PROPERTIES

        public static DependencyProperty TypeProperty =
            DependencyProperty.Register("Type", typeof(MessageType), 
            typeof(UserMessage), new FrameworkPropertyMetadata(MessageType.Error));
        public MessageType Type
        {
            get { return (MessageType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        public static DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), 
            typeof(UserMessage), new FrameworkPropertyMetadata(null));
        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        #endregion

        /// <summary>
        /// Stays Yes unless No or Cancel is pressed, so OK or closing the window without a button
        /// also reports Yes.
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

        //Кнопка Да
        private void BtnYes_Click(object sender, RoutedEventArgs e)
        {
            YesMethod();
        }

        //Да (для привязки к сочетанию <Ctrl + Y>)
        private void cmdYes_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            YesMethod();
        }
        //Общий метод для обработки события нажатия на кнопку Да
        private void YesMethod()
        {
            Result = MessageBoxResult.Yes;
            this.Close();
        }

        //Кнопка Сохранить текст
        private void BtnSaveText_Click(object sender, RoutedEventArgs e)
        {
            // Taken on click, before the dialog opens, so the saved stamp is the click time.
            DateTime curDateTime = DateTime.Now;

            SaveFileDialog dlg = new SaveFileDialog();
            string defaultName = "Message.txt";

            dlg.FileName = defaultName;
            dlg.DefaultExt = ".txt";
            // Produces "Text file (.txt)|*.txt".
            dlg.Filter = 
                String.Format("Text file ({0})|*{0}", ".txt");

            bool? result = dlg.ShowDialog();

            // ShowDialog returns false or null when cancelled; only true writes the file.
            if (result == true)
            {
                // Any exception from creating or writing the file is caught and dropped, and the
                // user gets no message.
                try
                {
                    // FileMode.Create replaces an existing file of the same name.
                    FileStream fs = new FileStream(dlg.FileName, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs);

                    // Prints the date and time in short form for the current culture between two
                    // dash runs.
                    sw.WriteLine(
                        String.Format("--------------- Message {0} {1} ---------------",
                        curDateTime.ToShortDateString(), curDateTime.ToShortTimeString()));

                    sw.WriteLine(Header);
                    sw.WriteLine("--------------- Text: ---------------");

                    sw.WriteLine(txtText.Text);

                    if (Type == MessageType.SpecialConfirm)
                    {
                        sw.WriteLine(txtVariantText.Text);

                        // Writes every variant in list order, whether it is ticked or not.
                        foreach (MsgSpecialConfirm.ConfirmVariantType item in listVariants.ItemsSource)
                        {
                            sw.WriteLine(item.VariantText);
                        }
                    }

                    sw.Close();
                    fs.Close();
                }
                catch
                {
                }
            }
        }

        //Кнопка Показать лог-файл
        private void LogFile_Click(object sender, RoutedEventArgs e)
        {
            AppManager.OpenLogDir();
        }

        //Отмена
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Result = MessageBoxResult.Cancel;
            this.Close();
        }

        //Окно появилось
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Warning plays Exclamation, Error plays Hand, both confirm types play Asterisk and
            // Information plays Beep.
            switch (Type)
            {
                case MessageType.Warning:
                    SystemSounds.Exclamation.Play();
                    break;
                case MessageType.Error:
                    SystemSounds.Hand.Play();
                    break;
                case MessageType.Confirm:
                    SystemSounds.Asterisk.Play();
                    break;
                case MessageType.SpecialConfirm:
                    SystemSounds.Asterisk.Play();
                    break;
                case MessageType.Information:
                    SystemSounds.Beep.Play();
                    break;
            }

            // Warning and Confirm focus Yes, Error and Information focus OK, and SpecialConfirm
            // focuses No rather than its Yes, which stays disabled until a variant is ticked.
            switch (Type)
            {
                case MessageType.Warning:
                    BtnYes.Focus();
                    break;
                case MessageType.Error:
                    BtnOk.Focus();
                    break;
                case MessageType.Confirm:
                    BtnYes.Focus();
                    break;
                case MessageType.SpecialConfirm:
                    BtnNo.Focus();
                    break;
                case MessageType.Information:
                    BtnOk.Focus();
                    break;
            }
        }

        //Для перетаскивания окна
        private void Window1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        #endregion

        #region COMMON

        //Кнопки и список вариантов по типу сообщения
        private void ShowControlsForType()
        {
            // Warning asks Yes/No/Cancel, Confirm Yes/No, Error and Information show only OK; the
            // special dialog has its own Yes (enabled by a ticked variant), No and the variants.
            bool isSpecial = Type == MessageType.SpecialConfirm;
            // Trace for SpecialConfirm: isSpecial is true and isQuestion is false, so the variant
            // grid, the special Yes and No are visible, while BtnYes, OK and Cancel are collapsed.
            bool isQuestion = Type == MessageType.Warning || Type == MessageType.Confirm;

            gridVariants.Visibility = isSpecial ? Visibility.Visible : Visibility.Collapsed;
            BtnYesSpecialConfirm.Visibility = isSpecial ? Visibility.Visible : Visibility.Collapsed;
            BtnYes.Visibility = isQuestion ? Visibility.Visible : Visibility.Collapsed;
            BtnNo.Visibility = isQuestion || isSpecial ? Visibility.Visible : Visibility.Collapsed;
            BtnOk.Visibility = isQuestion || isSpecial ? Visibility.Collapsed : Visibility.Visible;
            BtnCancel.Visibility = Type == MessageType.Warning ? Visibility.Visible : Visibility.Collapsed;
        }

        private void cmdYes_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Every type except SpecialConfirm always allows Yes.
            if (this.Type != MessageType.SpecialConfirm)
            {
                e.CanExecute = true;
            }
            else
            {
                //Проверяем на наличие выбранных опций, для Да
                List<MsgSpecialConfirm.ConfirmVariantType> variants =
                    (List<MsgSpecialConfirm.ConfirmVariantType>)listVariants.ItemsSource;

                // With three variants and none ticked, Count is 0 and Yes is disabled; ticking one
                // makes it 1 and enables it.
                e.CanExecute = variants.Where(item => item.IsSelected).Count() > 0;
            }
           
        }

        #endregion
    }

    //Типы сообщений
    public enum MessageType
    {
        /// <summary>
        /// UserMessage maps every value to a sound and a focused button; the 1C and CSV windows
        /// only react to Error and Information.
        /// </summary>
        Warning,
        Error,
        Confirm,
        Information,
        SpecialConfirm
    }
}

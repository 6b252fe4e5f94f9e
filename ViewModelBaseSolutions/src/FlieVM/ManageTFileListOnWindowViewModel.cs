using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using MVVMHelper.WindowExtension;
using ViewModelBaseSolutions.Services;
using ViewModelBaseSolutions.UIEntityHelper;
using Prop = ViewModelBaseSolutions.Properties.Resources;
using BaseLib.Services;

namespace ViewModelBaseSolutions.FlieVM
{
    /// <summary>
    /// Этот класс нужен для окна, содержащего свойство:
    ///     - BrowserCommand и запрос окна на подтверждение сохранения изменений при его закрытии
    /// </summary>
    /// <typeparam name="TFileModel"></typeparam>
    public abstract class ManageTFileListOnWindowViewModel<TFileModel> : ManageTFileListViewModel<TFileModel>
        where TFileModel : NotificationObjectWithDataErrorInfo, IFileModel, IEntity, new()
    {
        #region Поля данных

        string _FormName; bool _IsCloseView; bool _IsFocusedToFinishEnter;

        #endregion


        #region Свойства команд

        public DelegateCommand CloseCommand { get; private set; }

        #endregion

        #region Свойства характеристик

        public string FormName { get { return _FormName; } set { _FormName = value; RaisePropertyChanged(() => FormName); } }

        public bool IsCloseView { get { return _IsCloseView; } set { _IsCloseView = value; RaisePropertyChanged(() => IsCloseView); } }
        
        /// <summary>
        /// Called while the window closes. The return value says whether the close request is
        /// satisfied.
        /// </summary>
        public ClosingWindowEventHandler OnClosingWindow { get; private set; }

        public bool IsFocusedToFinishEnter
        {
            get { return _IsFocusedToFinishEnter; }
            set
            {
                _IsFocusedToFinishEnter = value;
                RaisePropertyChanged(() => IsFocusedToFinishEnter);
            }
        }

        #endregion

        #region "события"
        
        /// <summary>
        /// Окно пытается закрыться. Возвращаемое значение - выполнен ли этот запрос
        /// </summary>
        /// <returns>выполнен запрос или нет</returns>
        private bool ModifyOnWindowTViewModel_OnClosingWindow()
        {
            ///Изначально запрос должен быть выполнен (нет потребности сохраниние каких-либо изменений)<br/>
            ///даже если пользователь находился в режиме "добавления или редактирования", но при этом,<br/>
            ///в данный момент он не заполнил, не изменил даже ни одного свойства представленного объекта<br/>
            if (Action == ActionMode.None) return true;
            else
            {
                // Focus is requested on the form before the decision, even when closing then goes
                // ahead without asking anything.
                IsFocusedToFinishEnter = true;

                // Запрос считаем не выполненным, если пользователь находится в режиме: "добавления" и его объект был как-либо изменен<br/>
                // ИЛИ                                                                                  "изменения" и его объект был как-либо изменен<br/>
                if (ModifyFileVM.Action != ActionMode.Add || !WasAddingTModelChanged())
                    if (ModifyFileVM.Action != ActionMode.Edit || !WasEdittingTModelChanged())
                        return true;                                                                                   

                // Reached only for an Add whose object was filled in, or an Edit whose object
                // differs or is invalid. Whether closing proceeds depends on the result of
                // finishing that action. Any other form state lets the window close.
                return ComplateAction();
            }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Был ли изменен добавляемый объект
        /// </summary>
        /// <returns>был или нет</returns>
        protected virtual bool WasAddingTModelChanged()
        {
            // An add counts as started once there is a file name, a description or loaded file
            // data. Text made only of whitespace does not count.
            var obj = ModifyFileVM.ModifyTModel;
            if (string.IsNullOrWhiteSpace(obj.FileName) &&
                string.IsNullOrWhiteSpace(obj.Description) &&
                !obj.IsFileDateLoaded)
                //  не требуется сохранение изменения, т.к. объект не был заполнен или изменен
                return false;

            return true;
        }

        /// <summary>
        /// Был ли изменен редактируемый объект
        /// </summary>
        /// <returns>был или нет</returns>
        protected virtual bool WasEdittingTModelChanged()
        {
            // An invalid edited object also counts as changed, so closing asks the user to finish
            // even when the values match the originals.
            return ModifyFileVM.ModifyTModel.WasPropertiesValuesChanged || !ModifyFileVM.ModifyTModel.IsValid();
        }


        /// <summary>
        /// Завершить действие
        /// </summary>
        /// <returns>выполнен запрос или нет</returns>
        protected virtual bool ComplateAction()
        {
            // The form's Action (Add or Edit) chooses between the add path and the save path.
            return WindowActionsCompletion.Complate(ModifyFileVM.Action, ModifyFileVM.AddModifyTFileModel, ModifyFileVM.SaveModifyTFileModel);
        }

        private void OnClose()
        {
            // Only sets the flag; the view bound to IsCloseView does the closing.
            IsCloseView = true;
        }
        #endregion



        /// <summary>
        /// Uses the default rights (all allowed, no size limit). No list is loaded here, so
        /// FileList_Initialize must be called to fill it.
        /// </summary>
        public ManageTFileListOnWindowViewModel()
        {
            ManageTFileListViewModel_Initialize();

            CloseCommand = new DelegateCommand(OnClose);
            OnClosingWindow += ModifyOnWindowTViewModel_OnClosingWindow;
        }      
    }
}

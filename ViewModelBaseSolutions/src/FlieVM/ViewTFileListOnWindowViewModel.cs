/*
 * Backs a window that only views a list of file models: it builds a list view model with no add,
 * edit or delete callbacks, fills it once from the constructor's list, and offers a close command
 * that sets IsCloseView.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.Generic;
using System.Linq.Expressions;
using ViewModelBaseSolutions.UIEntityHelper;
using Prop = ViewModelBaseSolutions.Properties.Resources;

namespace ViewModelBaseSolutions.FlieVM
{
    /// <summary>
    /// Модель представления просмотра файлов
    /// </summary>
    /// <typeparam name="TFileModel">тип файла</typeparam>
    public class ViewTFileListOnWindowViewModel<TFileModel> : NotificationObject where TFileModel : NotificationObjectWithDataErrorInfo, IFileModel
    {
        #region Поля данных
        string _FormName; bool _IsCloseView;
        #endregion

        #region Свойства команд
        public DelegateCommand CloseCommand { get; private set; }

        #endregion

        #region Свойства характеристик
        public TFileListViewModel<TFileModel> FileListVM { get; set; }
        public string FormName { get { return _FormName; } set { _FormName = value; RaisePropertyChanged(() => FormName); } }

        /// <summary>
        /// Only ever set to true in this class, by the close command.
        /// </summary>
        public bool IsCloseView { get { return _IsCloseView; } set { _IsCloseView = value; RaisePropertyChanged(() => IsCloseView); } }
        #endregion

        #region "события"
        private void OnClose()
        {
            IsCloseView = true;
        }
        #endregion

        public ViewTFileListOnWindowViewModel(List<TFileModel> fileList, string formName = null)
        {   
            FormName = formName;
            // A virtual call from the constructor, so an override runs before a derived
            // constructor's body has set any of its own state.
            Initialize_FileListVM(fileList, true);
            CloseCommand = new DelegateCommand(OnClose);
        }

        #region Методы
        protected virtual void Initialize_FileListVM(List<TFileModel> fileList, bool useDefaultSorting)
        {
            // The parameterless list view model has all permissions off and no callbacks, so only
            // Open and Download act here.
            FileListVM = new TFileListViewModel<TFileModel>();
            // With a null list FileList stays null, and Open and Download remain disabled.
            if (fileList != null)
                FileListVM.FileList_Initialize(fileList, null, useDefaultSorting);
        }
        #endregion
    }
}

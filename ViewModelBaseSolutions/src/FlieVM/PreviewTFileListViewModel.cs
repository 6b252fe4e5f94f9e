/*
 * Wraps a list of file models in a collection view for display and exposes one command that calls
 * back to the owner to start changing the list. The command has no CanExecute check, so it is
 * always enabled. FileList_Initialize can be called again later to show a different list.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Data;
using ViewModelBaseSolutions.UIEntityHelper;

namespace ViewModelBaseSolutions.FlieVM
{
    /// <summary>
    /// Модель представления для предварительного просмотра содержимого файлов
    /// </summary>
    /// <typeparam name="TFileModel">тип файла</typeparam>
    public class PreviewTFileListViewModel<TFileModel> : NotificationObject where TFileModel : NotificationObjectWithDataErrorInfo, IFileModel
    {
        public DelegateCommand BeginModificationFileListCommand { get; private set; }

        /// <summary>
        /// список всех файлов для отображения
        /// </summary>
        public ListCollectionView FileList { get; private set; }

        public PreviewTFileListViewModel(List<TFileModel> fileList, Action onBeginModificationFileListCommandExecuted)
        {
            FileList_Initialize(fileList);

            BeginModificationFileListCommand = new DelegateCommand(onBeginModificationFileListCommandExecuted);
        }

        #region Методы

        /// <summary>
        /// Залить список файлов
        /// </summary>
        /// <param name="fileList">список</param>
        public void FileList_Initialize(List<TFileModel> fileList)
        {
            // A new view is built on each call, and because the FileList setter raises nothing
            // itself, the change is announced here so bindings pick up the new view.
            FileList = new ListCollectionView(fileList);
            RaisePropertyChanged(() => FileList);
        }

        #endregion
    }
}

/*
 * Presents a list of file models with a current item and commands to open, download, add, edit and
 * delete files. Open and Download act directly on the current file, while Add, Edit and Delete go
 * to callbacks supplied by the owner; after a confirmed, successful delete the owner's refresh
 * callback runs. Each time FileList_Initialize builds a new collection view it hooks selection
 * changes, so the commands re-evaluate whether they can run. The parameterless constructor gives a
 * read-only list with no callbacks and all permissions off.
 */
using FileSystemWorker;
using Microsoft.Practices.Prism.Commands;
using ViewModelBaseSolutions.UIEntityHelper;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;
using UIMessager.Services;
using Message = UIMessager.Services.Message;
using Prop = ViewModelBaseSolutions.Properties.Resources;

namespace ViewModelBaseSolutions.FlieVM
{
    public class TFileListViewModel<TFileModel> : NotificationObject where TFileModel : NotificationObjectWithDataErrorInfo, IFileModel
    {
        public delegate bool DeletingFile(TFileModel file);

        #region Поля данных

        /// <summary>
        /// The Can flags are stored and exposed for binding; command availability itself comes from
        /// the predicates built in ViewModel_Initialize.
        /// </summary>
        ListCollectionView _FileList; bool _CanAddFiles; bool _CanEditFiles; bool _CanDeleteFiles;

        #endregion

        #region Свойства команд

        public DelegateCommand OpenCommand { get; private set; }

        public DelegateCommand DownloadCommand { get; private set; }

        public DelegateCommand AddNewCommand { get; private set; }

        public DelegateCommand EditCommand { get; private set; }

        public DelegateCommand DeleteCommand { get; private set; }

        #endregion

        #region Свойства характеристик

        private Action _StartFileAdding { get; set; }
        private Action<TFileModel> _StartFileEditing { get; set; }
        private DeletingFile _DeleteFile { get; set; }
        private Action _RefreshFileListAfterDeleting { get; set; }

        /// <summary>
        /// список всех файлов для отображения
        /// </summary>
        public ListCollectionView FileList
        {
            get { return _FileList; }
            private set
            {
                _FileList = value;
                RaisePropertyChanged(() => FileList);
            }
        }

        public bool CanAddFiles
        {
            get { return _CanAddFiles; }
            private set
            {
                _CanAddFiles = value;
                RaisePropertyChanged(() => CanAddFiles);
            }
        }

        public bool CanEditFiles
        {
            get { return _CanEditFiles; }
            private set
            {
                _CanEditFiles = value;
                RaisePropertyChanged(() => CanEditFiles);
            }
        }

        public bool CanDeleteFiles
        {
            get { return _CanDeleteFiles; }
            private set
            {
                _CanDeleteFiles = value;
                RaisePropertyChanged(() => CanDeleteFiles);
            }
        }

        /// <summary>
        /// Shown by OnDelete; the full constructor loads it from resources, the parameterless one
        /// leaves it null, and the owner may replace it before a delete.
        /// </summary>
        public string ConfirmDelFileMsg { get; set; }
        private Func<bool> _IsEnableExecuteEditCommand { get; set; }
        private Func<bool> _IsEnableExecuteDeleteCommand { get; set; }

        #endregion

        #region "события"

        /// <summary>
        /// Every new collection view is hooked to this, so moving the selection updates the enabled
        /// state of each command.
        /// </summary>
        private void FileList_CurrentChanged(object sender, EventArgs e)
        {
            OpenCommand.RaiseCanExecuteChanged();
            DownloadCommand.RaiseCanExecuteChanged();
            EditCommand.RaiseCanExecuteChanged();
            DeleteCommand.RaiseCanExecuteChanged();
        }

        private void OnOpen()
        {
            // With the default predicate this runs only when there is a current item.
            new FileDownloader(FileList.CurrentItem as TFileModel).OpenFile();
        }

        private void OnDownload()
        {
            new FileDownloader(FileList.CurrentItem as TFileModel).DownloadFile();
        }

        private void OnAddNew()
        {
            if (_StartFileAdding != null) _StartFileAdding();
        }

        private void OnEdit()
        {
            if (_StartFileEditing != null)
                _StartFileEditing(FileList.CurrentItem as TFileModel);
        }

        private void OnDelete()
        {
            // Only a No answer stops the delete, and the question is asked before checking whether
            // a delete callback exists.
            if (Message.MsgConfirm.Show(ConfirmDelFileMsg) == MessageBoxResult.No)
                return;

            if (_DeleteFile == null) return;
            // The refresh runs only when the owner's delete reports success, so a failed delete
            // keeps the current view and selection.
            if (_DeleteFile(FileList.CurrentItem as TFileModel) && _RefreshFileListAfterDeleting != null)
                _RefreshFileListAfterDeleting();
        }

        #endregion

        /// <summary>
        /// All callbacks and custom predicates stay null, so Add and Edit do nothing and Delete
        /// only asks for confirmation.
        /// </summary>
        public TFileListViewModel()
        {
            CanAddFiles = false;
            CanEditFiles = false;
            CanDeleteFiles = false;
            ViewModel_Initialize();
        }
        public TFileListViewModel(bool canAdd, bool canEdit, bool canDelete,
            Action startFileAdding,
            Action<TFileModel> startFileEditing,
            DeletingFile deleteFile,
            Action refreshFileListAfterDeleting,
            Func<bool> isEnableExecuteEditCommand,
            Func<bool> isEnableExecuteDeleteCommand)
        {
            _StartFileAdding = startFileAdding;
            _StartFileEditing = startFileEditing;
            _DeleteFile = deleteFile;
            _RefreshFileListAfterDeleting = refreshFileListAfterDeleting;

            // Задаем права работы
            CanAddFiles = canAdd;
            CanEditFiles = canEdit;
            CanDeleteFiles = canDelete;
            ConfirmDelFileMsg = Prop.mConfirmDelFile;

            _IsEnableExecuteEditCommand = isEnableExecuteEditCommand;
            _IsEnableExecuteDeleteCommand = isEnableExecuteDeleteCommand;

            ViewModel_Initialize();
        }
        void ViewModel_Initialize()
        {
            // Задаем исходное поведение
            Func<bool> ensabledCommand = () => FileList != null && FileList.CurrentItem != null;
            OpenCommand = new DelegateCommand(OnOpen, ensabledCommand);
            DownloadCommand = new DelegateCommand(OnDownload, ensabledCommand);
            AddNewCommand = new DelegateCommand(OnAddNew);
            // A predicate supplied by the owner replaces the default entirely, so it alone decides
            // whether a current item is required.
            EditCommand = new DelegateCommand(OnEdit, _IsEnableExecuteEditCommand ?? ensabledCommand);
            DeleteCommand = new DelegateCommand(OnDelete, _IsEnableExecuteDeleteCommand ?? ensabledCommand);
        }

        #region Методы

        /// <summary>
        /// Задает исходное состояние списка файлов
        /// </summary>
        public virtual void FileList_Initialize(List<TFileModel> fileList, TFileModel selFile = null, bool useDefaultSorting = true)
        {
            // With no explicit selection, the item current in the old view is carried over, so
            // after a refresh the same file stays selected when the new view contains it.
            if (selFile == null && FileList != null) selFile = FileList.CurrentItem as TFileModel;

            // A null list clears the display, and the default predicate then reports false for
            // Open, Download, Edit and Delete.
            if (fileList == null) FileList = null;
            else
            {
                if (fileList != null && useDefaultSorting)
                    fileList = FileList_SortDefault(fileList);
                FileList = new ListCollectionView(fileList);
                FileList.CurrentChanged += FileList_CurrentChanged;
                FileList.Refresh();
                // Moving to the remembered file raises CurrentChanged whenever the position
                // changes, which refreshes the commands' enabled state.
                FileList.MoveCurrentTo(selFile);
            }
        }

        protected virtual List<TFileModel> FileList_SortDefault(List<TFileModel> fileList)
        {
            // The second OrderByDescending sets the final order by Id, highest first; because LINQ
            // ordering is stable, files with equal Id keep the IDOuter-descending order from the
            // first pass. Example: (Id 2, IDOuter 1), (Id 5, IDOuter 3), (Id 2, IDOuter 7) ends as
            // Id 5, then Id 2 with IDOuter 7, then Id 2 with IDOuter 1.
            return fileList = fileList
                        .OrderByDescending(f => f.IDOuter)
                        .OrderByDescending(f => f.Id)
                        .ToList();
        }

        #endregion
    }
}

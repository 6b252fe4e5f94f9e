/*
 * Coordinates a file list and a file editing form for a derived list owner, which supplies
 * loading, adding, editing, deleting and the object to edit through the abstract methods.
 * ManageTFileListViewModel_Initialize builds both child view models and wires their callbacks back
 * here, so the list's Add and Edit commands open the form and the form's add and save calls reach
 * the owner's methods. Action records which form mode was started and returns to None when the
 * form reports that it has finished. The constructor does nothing, so a derived class must call
 * the initializer before use, and FileList_Initialize before the list shows anything.
 */
using BaseLib.Services;
using FileSystemWorker;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using ViewModelBaseSolutions.ModifyVM;
using ViewModelBaseSolutions.UIEntityHelper;

namespace ViewModelBaseSolutions.FlieVM
{
    public abstract class ManageTFileListViewModel<TFileModel> : NotificationObject where TFileModel : NotificationObjectWithDataErrorInfo, IFileModel, new()
    {
        #region Поля данных

        private ActionMode _Action;

        #endregion

        #region Свойства характеристик

        public TFileListViewModel<TFileModel> FileListVM { get; set; }

        public ModifyTFileViewModel<TFileModel> ModifyFileVM { get; private set; }

        /// <summary>
        /// Changes only through StartFileAdding, StartFileEditing and EndFileModify, so it follows
        /// the form's lifecycle and cannot be set from outside.
        /// </summary>
        public ActionMode Action
        {
            get { return _Action; }
            private set
            {
                _Action = value;
                RaisePropertyChanged(() => Action);
            }
        }

        #endregion

        #region Виртуальные методы

        protected abstract List<TFileModel> GetFileList(out bool useDefaultSortingForFileList);
        protected abstract bool AddFileToList(TFileModel file);
        protected abstract bool EditFileFromList(TFileModel file, out bool changesHaveBeenMade);
        protected abstract bool DeleteFileFromList(TFileModel file);
        /// <summary>
        /// Получить файл для редактирования
        /// </summary>
        /// <param name="file">выбранный объект</param>
        /// <returns>объект для редактирования</returns>
        protected abstract TFileModel GetFileForEditing(TFileModel file);

        #endregion

        #region Методы

        protected ManageTFileListViewModel() { }

        /// <summary>
        /// Calling this again replaces both child view models and drops any state and selection
        /// they held. The two optional predicates replace the list's default "has a current item"
        /// check for Edit and Delete.
        /// </summary>
        protected void ManageTFileListViewModel_Initialize(bool canAdd = true, bool canEdit = true, bool canDelete = true,
            long? maxLengthFileToUpload = null,
            Func<bool> isEnableExecuteEditCommand = null,
            Func<bool> isEnableExecuteDeleteCommand = null)
        {
            FileListVM = new TFileListViewModel<TFileModel>(
                canAdd, canEdit, canDelete,
                new Action(StartFileAdding),
                new Action<TFileModel>(StartFileEditing),
                new TFileListViewModel<TFileModel>.DeletingFile(DeleteFileFromList),
                new Action(RefreshFileListAfterDeleting),
                isEnableExecuteEditCommand, isEnableExecuteDeleteCommand
                );
            ModifyFileVM = new ModifyTFileViewModel<TFileModel>(
                new ModifyTFileViewModel<TFileModel>.AddFile(AddFileToList),
                new ModifyTFileViewModel<TFileModel>.SaveFile(EditFileFromList),
                RefreshFileListAfterSavingChanges,
                EndFileModify,
                maxLengthFileToUpload);
        }
        /// <summary>
        /// Задать исходное состояние списка файлов
        /// </summary>
        public virtual void FileList_Initialize(TFileModel selectFile = null)
        {
            // Before the initializer has run there is no list view model to fill, so nothing
            // happens.
            if (FileListVM == null) return;

            bool useDefaultSortingForFileList;
            // The owner decides whether the list view model applies its default sort, and a null
            // list leaves the displayed list unchanged.
            var list = GetFileList(out useDefaultSortingForFileList);
            if (list != null)
                FileListVM.FileList_Initialize(list, selectFile, useDefaultSortingForFileList);
        }

        /// <summary>
        /// A file passed in by the form becomes current in the refreshed list; with null, the list
        /// re-selects whatever was current before.
        /// </summary>
        protected virtual void RefreshFileListAfterSavingChanges(TFileModel selectFile = null) => FileList_Initialize(selectFile);

        protected virtual void RefreshFileListAfterDeleting() => FileList_Initialize();

        private void StartFileAdding()
        {
            Action = ActionMode.Add;
            if (ModifyFileVM != null) ModifyFileVM.Initialize_ActionAdd();
        }
        private void StartFileEditing(TFileModel file)
        {
            // Set before the owner is asked for the object to edit, which may be a different
            // instance than the one selected in the list.
            Action = ActionMode.Change;
            TFileModel f = GetFileForEditing(file);
            if (ModifyFileVM != null)
                ModifyFileVM.Initialize_ActionEdit(f);
        }
        private void EndFileModify() => Action = ActionMode.None;

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using UI;
using System.Linq.Expressions;
using DBServices.UsualEntity;
using DBServices;
using Microsoft.Practices.Prism.Commands;
using ViewModelBaseSolutions.UIEntityHelper.Files;

namespace ViewModelBaseSolutions.FlieVM.CheckedTFileItemCollection
{
    /// <summary>
    /// Base class for <see cref="ManageTFileListViewModel"/> in case of one original list <see cref="UI_CheckedItemCollection{T}"/>.
    /// Each file state that is copy of original file (when is saved in the list), stored in field <see cref="UI_FileItem{T}.OriginalCopyFileItem"/>
    /// with value without IDOuter, FileName and FileDescription.
    /// IDOuter, FileName and FileDescription of this file stored in own field.
    /// The application of changes to original list should occur in the code behind through 
    /// handling event FileItemChanges", which is performed when the changes are applied in the view model.
    /// <para>Use next lines of code  for getting default connection to db:</para>
    /// <para>    AppSettingsManager appSettings = AppSettingsManager.CreateByAppName(APP_NAME);</para>
    /// <para>    var defaultDBConnection = appSettings.GetDefaultDBConnection();</para>
    /// <para>For template of code for handling event <see cref="FileItemChanges"/> see <see cref="TestCodeController"/> </para>
    /// </summary>
    /// <typeparam name="TEntity">Type TEntity must realized interface <see cref="IFile"/> and <see cref="IChangingEntityExpansion"/>.</typeparam>
    public class ManageCheckedTFileItemCollectionViewModel<TEntity> : ManageTFileListViewModel<UI_FileItem<TEntity>>
        where TEntity : IChangingEntityExpansion, IFile, new()
    {
        /// <summary>
        /// Original list files (stored in memory) with checks.
        /// </summary>
        protected UI_CheckedItemCollection<UI_FileItem<TEntity>> FileCheckedItemCollection { get; set; }       

        /// <summary>
        /// Protected and empty so that a new instance always goes through a factory or a derived
        /// constructor that calls ManageCheckedTFileItemCollectionViewModel_Initialize. Without
        /// that call FileCheckedItemCollection stays null.
        /// </summary>
        protected ManageCheckedTFileItemCollectionViewModel() { }

        /// <param name="fileCheckedItemCollection">Original list files (stored in memory) with checks.</param>
        /// <param name="canAdd">Is permission to add the file to the list.</param>
        /// <param name="canEdit">Is permission to edit the file attributes.</param>
        /// <param name="canDelete">Is permission to delete the file from the list.</param>
        /// <param name="maxLengthFileToUpload">Optional - The maximum length of the file in bytes, that can be added to the list.
        /// If null - any length.</param>
        /// <returns><see cref="ManageCheckedTFileItemCollectionViewModel{TEntity}"/>.</returns>
        public static ManageCheckedTFileItemCollectionViewModel<TEntity> ManageCheckedTFileItemCollectionViewModel_Create(UI_CheckedItemCollection<UI_FileItem<TEntity>> fileCheckedItemCollection,
            bool canAdd = true, bool canEdit = true, bool canDelete = true, long? maxLengthFileToUpload = null)
        {
            // A factory is used here because the constructor is protected and initialization is a
            // separate method.
            var vm = new ManageCheckedTFileItemCollectionViewModel<TEntity>();
            vm.ManageCheckedTFileItemCollectionViewModel_Initialize(fileCheckedItemCollection, canAdd, canEdit, canDelete, maxLengthFileToUpload);
            return vm;
        }       

        protected void ManageCheckedTFileItemCollectionViewModel_Initialize(UI_CheckedItemCollection<UI_FileItem<TEntity>> fileCheckedItemCollection,
            bool canAdd, bool canEdit, bool canDelete, long? maxLengthFileToUpload, Func<bool> isEnableExecuteEditOrDeleteCommand = null)
        {
            // The same delegate gates both edit and delete. When it is null, no extra condition is
            // passed on.
            ManageTFileListViewModel_Initialize(canAdd, canEdit, canDelete, maxLengthFileToUpload, isEnableExecuteEditOrDeleteCommand, isEnableExecuteEditOrDeleteCommand);
            // Sets the delete confirmation text after base initialization, because FileListVM has
            // to exist before it can be assigned.
            FileListVM.ConfirmDelFileMsg = Properties.Resources.mConfirmDelFileFromList;

            // The collection must be assigned before FileList_Initialize, because that call reads
            // the list through GetFileList.
            FileCheckedItemCollection = fileCheckedItemCollection;
            // The default sorting is turned off because GetFileList already returns the items in
            // the order it wants.
            FileList_Initialize(null);
        }

        /// <summary>
        /// Shows only checked entries, newest additions first. Id breaks ties, so saved files with
        /// equal AddingIndexNum also come out highest Id first. Returns null when no collection is
        /// set.
        /// </summary>
        protected override List<UI_FileItem<TEntity>> GetFileList(out bool useDefaultSortingForFileList)
        {
            useDefaultSortingForFileList = false;
            return FileCheckedItemCollection?.Where(i => i.IsChecked).
                Select(i => i.ItemObject).
                OrderByDescending(i => i.AddingIndexNum).ThenByDescending(i => i.Id).
                ToList();
        }

        protected override UI_FileItem<TEntity> GetFileForEditing(UI_FileItem<TEntity> file)
        {
            // The dialog edits a fresh copy without the file data. The original stays unchanged
            // until EditFileFromList copies the fields back.
            var copyFile = new UI_FileItem<TEntity>();
            copyFile.CopyFieldsFromFileSource_WithoutDataField(file);            
            return copyFile;
        }

        protected override bool AddFileToList(UI_FileItem<TEntity> file)
        {
            // The file is added before its index is worked out, so the count is at least 1 and Max
            // includes the new entry's own value. Example: with existing indexes 0, 2 and 5, the
            // new file gets 6.
            FileCheckedItemCollection.AddChecked(file);
            file.AddingIndexNum = FileCheckedItemCollection.Count() > 0 ? FileCheckedItemCollection.Max(i => i.AddingIndexNum) : 0;
            return true;
        }

        /// <summary>
        /// Returns false only when no matching original is found. changesHaveBeenMade is false in
        /// that case.
        /// </summary>
        protected override bool EditFileFromList(UI_FileItem<TEntity> file, out bool changesHaveBeenMade)
        {
            changesHaveBeenMade = false;
            // Replaced by the search below. If nothing matches, this becomes null.
            UI_FileItem<TEntity> originalFile = new UI_FileItem<TEntity>();

            //Search original file in original file list
            if (file.Id != 0)
                originalFile = FileCheckedItemCollection.
                    Where(f => f.ItemObject.Id == file.Id).Select(f => f.ItemObject).FirstOrDefault();
            else
                originalFile = FileCheckedItemCollection.
                    Where(f => f.AddingIndexNum == file.AddingIndexNum).Select(f => f.ItemObject).FirstOrDefault();

            // The entry can be missing if it was deleted or its key changed while the copy was
            // being edited.
            if (originalFile == null) return false;

            bool thereDataHaveBeenChanged;
            // Copies the edited fields onto the original entry in the list. Only the original is
            // updated.
            changesHaveBeenMade = originalFile.CopyFieldsFromFileSource(file, out thereDataHaveBeenChanged);
            // The file data is re-applied only when the data itself changed, so edits to
            // attributes alone skip this step.
            if (thereDataHaveBeenChanged)
                originalFile.ApplyFileDataForSaving();
            return true;
        }

        /// <summary>
        /// Removes the entry from the original collection, not just from the shown list. The result
        /// of Delete is passed straight back.
        /// </summary>
        protected override bool DeleteFileFromList(UI_FileItem<TEntity> file)
        {
            return FileCheckedItemCollection.Delete(file);
        }
    }
}

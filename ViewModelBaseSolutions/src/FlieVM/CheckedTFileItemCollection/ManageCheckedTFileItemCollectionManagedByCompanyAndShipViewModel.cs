using DBServices;
using DBServices.UsualEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using UI;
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
    public class ManageCheckedTFileItemCollectionManagedByCompanyAndShipViewModel<TEntity>: ManageCheckedTFileItemCollectionViewModel<TEntity>
        where TEntity : IChangingEntityExpansion, IFile, new()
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
        /// <param name="fileCheckedItemCollection">Original list files (stored in memory) with checks.</param>
        /// <param name="canAdd">Is permission to add the file to the list.</param>
        /// <param name="canEdit">Is permission to edit the file attributes.</param>
        /// <param name="canDelete">Is permission to delete the file from the list.</param>
        /// <param name="maxLengthFileToUpload">Optional - The maximum length of the file in bytes, that can be added to the list. 
        /// If null - any length.</param>
        /// <returns><see cref="ManageCheckedTFileItemCollectionViewModel{TEntity}"/>.</returns>
        public static ManageCheckedTFileItemCollectionManagedByCompanyAndShipViewModel<TEntity> ManageCheckedTFileItemCollectionManagedByCompanyAndShipViewModel_Create(UI_CheckedItemCollection<UI_FileItem<TEntity>> fileCheckedItemCollection,
            bool canAdd = true, bool canEdit = true, bool canDelete = true, long? maxLengthFileToUpload = null)
        {
            // The factory exists because the constructor is protected. Edit and delete get no
            // extra enable condition.
            var vm = new ManageCheckedTFileItemCollectionManagedByCompanyAndShipViewModel<TEntity>();

            Func<bool> isEnableExecuteEditOrDeleteCommand = null;
            // Goes through the base initialization, so the list is built with this class's
            // GetFileList override.
            vm.ManageCheckedTFileItemCollectionViewModel_Initialize(fileCheckedItemCollection, canAdd, canEdit, canDelete, maxLengthFileToUpload, isEnableExecuteEditOrDeleteCommand);

            return vm;
        }

        /// <summary>
        /// Protected so that instances come only from the static factory.
        /// </summary>
        protected ManageCheckedTFileItemCollectionManagedByCompanyAndShipViewModel() { }

        /// <summary>
        /// Same filter as the base class, but ties on AddingIndexNum are ordered by CreateDate,
        /// newest first, instead of by Id.
        /// </summary>
        protected override List<UI_FileItem<TEntity>> GetFileList(out bool useDefaultSortingForFileList)
        {
            useDefaultSortingForFileList = false;
            return FileCheckedItemCollection?.Where(i => i.IsChecked).
                Select(i => i.ItemObject).
                OrderByDescending(i => i.AddingIndexNum).ThenByDescending(i => i.CreateDate).
                ToList();
        }       
    }
}

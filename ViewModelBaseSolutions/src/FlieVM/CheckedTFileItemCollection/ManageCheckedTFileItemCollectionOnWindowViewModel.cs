using DBServices;
using DBServices.UsualEntity;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Linq;
using System.Linq.Expressions;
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
    public class ManageCheckedTFileItemCollectionOnWindowViewModel<TEntity> : ManageCheckedTFileItemCollectionViewModel<TEntity>
        where TEntity : IChangingEntityExpansion, IFile, new()
    {
        /// <summary>
        /// Runs OnClose, which only raises IsCloseView. The view has to watch that flag and close
        /// itself.
        /// </summary>
        public DelegateCommand CloseCommand { get; private set; }

        /// <summary>
        /// Only a label for telling view model instances apart. Nothing in this class reads it.
        /// </summary>
        private string _FormName;
        /// <summary>
        /// Optional - The name of the form, for the convenience of identifying which view model belongs.
        /// </summary>
        public string FormName
        {
            get { return _FormName; }
            set
            {
                _FormName = value;
                RaisePropertyChanged(() => FormName);
            }
        }        

        /// <summary>
        /// Stays true once set. Nothing in this class resets it, so a view that is reused after
        /// closing sees the old value.
        /// </summary>
        private bool _IsCloseView;
        /// <summary>
        /// The view closes when it sees this flag go true through change notification. Setting it
        /// directly has the same effect as CloseCommand.
        /// </summary>
        public bool IsCloseView
        {
            get { return _IsCloseView; }
            set
            {
                _IsCloseView = value;
                RaisePropertyChanged(() => IsCloseView);
            }
        }       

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
        /// <param name="formName">Optional - The name of the form, for the convenience of identifying which view model belongs.</param>
        /// <param name="maxLengthFileToUpload">Optional - The maximum length of the file in bytes, that can be added to the list. 
        /// If null - any length.</param>
        public ManageCheckedTFileItemCollectionOnWindowViewModel(UI_CheckedItemCollection<UI_FileItem<TEntity>> fileCheckedItemCollection,
            bool canAdd = true, bool canEdit = true, bool canDelete = true,
            string formName = null, long? maxLengthFileToUpload = null)
        {
            // Runs the shared initialization before CloseCommand and FormName are set. The file
            // list is therefore built before either of them exists.
            ManageCheckedTFileItemCollectionViewModel_Initialize(fileCheckedItemCollection, canAdd, canEdit, canDelete, maxLengthFileToUpload);

            // The command has no can-execute check, so closing is always allowed.
            CloseCommand = new DelegateCommand(OnClose);

            // Set last so its change notification goes out after the list and commands are ready.
            FormName = formName;
        }

        /// <summary>
        /// Does not check for unsaved edits. Any confirmation is left to whatever reacts to
        /// IsCloseView.
        /// </summary>
        private void OnClose()
        {
            IsCloseView = true;
        }
    }
}

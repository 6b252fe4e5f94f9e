/*
 * Specializes the generic modify form for file models: a new model is created for adding, a
 * supplied model is used for editing, and a browse command loads a chosen file into the model.
 * Adding and saving first let the model prepare its file data, then hand the model to the add or
 * save callback given by the owner, and return false when no callback was given. When the base
 * form reports that modification has finished, this class deinitializes itself and then calls the
 * owner's finish callback.
 */
using FileSystemWorker;
using Microsoft.Practices.Prism.Commands;
using ViewModelBaseSolutions.ModifyVM;
using ViewModelBaseSolutions.UIEntityHelper;
namespace ViewModelBaseSolutions.FlieVM
{
    public class ModifyTFileViewModel<TFileModel> : ModifyTViewModel<TFileModel>
        where TFileModel : NotificationObjectWithDataErrorInfo, IFileModel, new()
    {
        #region Методы

        #region Методы для отложенного задания значений свойствам
        public delegate bool AddFile(TFileModel file);
        public delegate bool SaveFile(TFileModel file, out bool changesHaveBeenMade);
        #endregion

        #endregion


        #region Поля данных
        TFileModel _fileForEdit;
        #endregion

        #region Свойства команд
        public DelegateCommand BrowserCommand { get; private set; }
        #endregion

        #region Свойства

        private System.Action _OnFinishModify { get; set; }
        private AddFile _AddFile { get; set; }
        private SaveFile _SaveFile { get; set; }
        private long? _MaxLengthFileToUpload { get; set; }
        #endregion

        /// <summary>
        /// This constructor stores no add, save or finish callbacks, so Add and Save always return
        /// false for an instance built with it.
        /// </summary>
        public ModifyTFileViewModel(long? maxLengthFileToUpload = null)
        {
            _MaxLengthFileToUpload = maxLengthFileToUpload;

            BrowserCommand = new DelegateCommand(ModifyTFileViewModel_OnBrowserCommand);
        }
        public ModifyTFileViewModel(
            AddFile addFile, SaveFile saveFile,
            AfterSavingChanges afterSavingChanges, System.Action onFinishModify, 
            long? maxLengthFileToUpload = null) : base(afterSavingChanges, null)
        {
            _AddFile = addFile;
            _SaveFile = saveFile;
            _OnFinishModify = onFinishModify;
            // The handler runs Deinitialize before the owner's callback, so the owner is notified
            // only after the form has been reset.
            OnFinishModify += ModifyTFileViewModel_OnFinishModify;
            _MaxLengthFileToUpload = maxLengthFileToUpload;

            BrowserCommand = new DelegateCommand(ModifyTFileViewModel_OnBrowserCommand);
        }

        #region Методы 
        public void Initialize_ActionEdit(TFileModel file)
        {
            // Returned by GetTModelForEditing; it is stored first so that it is already in place
            // while the base initialization runs.
            _fileForEdit = file;

            base.Initialize_ActionEdit();
        }
        protected virtual void ModifyTFileViewModel_OnBrowserCommand()
        {
            // A size limit is handed to the uploader only when one was given at construction.
            FileUploader selTFile = _MaxLengthFileToUpload.HasValue ?
                new FileUploader(ModifyTModel, _MaxLengthFileToUpload.Value) :
                new FileUploader(ModifyTModel);
            ModifyTModel.FilePath = selTFile.ShowDialogAndUploadSelectFile();
        }

        protected override TFileModel GetTModelForAdding()
        {
            return new TFileModel();
        }

        protected override TFileModel GetTModelForEditing()
        {
            return _fileForEdit;
        }

        protected override bool Add(TFileModel obj)
        {
            if (_AddFile != null)
            {
                obj.ApplyFileDataForSaving();
                return _AddFile(obj);
            }
            return false;
        }

        protected override bool Save(TFileModel obj, out bool changesHaveBeenMade)
        {
            // Assigned first because an out parameter must be set on every path, including the one
            // where no save callback exists.
            changesHaveBeenMade = false;     

            if (_SaveFile != null)
            {
                obj.ApplyFileDataForSaving();
                return _SaveFile(obj, out changesHaveBeenMade);
            }
            return false;
        }

        /// <summary>
        /// The validation message from the base check is discarded and only the result is returned.
        /// </summary>
        internal bool IsValid()
        {
            string str;
            return IsValid(ModifyTModel, out str);
        }

        /// <summary>
        /// Used by the window view model while its window is closing; it picks this or
        /// SaveModifyTFileModel according to the form's action.
        /// </summary>
        internal bool AddModifyTFileModel()
        {
            return AddModifyTModel();
        }

        internal bool SaveModifyTFileModel()
        {
            return SaveModifyTModel();
        }

        void ModifyTFileViewModel_OnFinishModify(bool changesHaveBeenSaved)
        {
            Deinitialize();

            if (_OnFinishModify != null)  _OnFinishModify();
        }
        #endregion
    }
}

/*
 * Base for add and edit forms. Initialize_ActionAdd or Initialize_ActionEdit sets the mode and
 * loads a model from the abstract getters. The Add, Aply, Save and Cancel commands then validate
 * that model and hand it to the abstract Add or Save. OnModifyCommandExecute is raised after each
 * successful store, and OnFinishModify when the form is done. ChangesHaveBeenMade records whether
 * anything was stored during the session and is reported through OnFinishModify. Deinitialize
 * clears the mode, the model and that flag. The commands work on ModifyTModel, which only the
 * initializers fill.
 */
using BaseLib.Services;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Linq.Expressions;
using UIMessager.Services.Message;
using UIProperties = UIMessager.Properties.Resources;

namespace ViewModelBaseSolutions.ModifyVM
{
    /// <summary>
    /// Better to use TModel, which extend a NotificationObjectWithDataErrorInfo
    /// </summary>
    public abstract class ModifyTViewModel<TModel> : NotificationObject
        where TModel: UIEntityHelper.NotificationObjectWithDataErrorInfo
    {
        public delegate void AfterSavingChanges(TModel newObject);
        protected event AfterSavingChanges OnModifyCommandExecute;

        public delegate void FinishModify(bool changesHaveBeenMade);
        protected event FinishModify OnFinishModify;


        public DelegateCommand SaveCommand { get; private set; }
        public DelegateCommand AddCommand { get; private set; }
        public DelegateCommand AplyCommand { get; private set; }
        public DelegateCommand CancelCommand { get; private set; }


        private ActionMode _Action;
        public ActionMode Action
        {
            get { return _Action; }
            protected set { _Action = value; RaisePropertyChanged(() => Action); }
        }
        

        private TModel _ModifyTModel;
        public virtual TModel ModifyTModel
        {
            get { return _ModifyTModel; }
            protected set
            {
                _ModifyTModel = value;
                RaisePropertyChanged(() => ModifyTModel);
            }

        }

        private bool _IsFocusedToStartModify;
        public bool IsFocusedToStartModify
        {
            get { return _IsFocusedToStartModify; }
            set { _IsFocusedToStartModify = value; RaisePropertyChanged(() => IsFocusedToStartModify); }
        }

        /// <summary>
        /// It is set only on success and reset only by Deinitialize, so one successful Aply keeps
        /// it true for the rest of the session.
        /// </summary>
        private bool ChangesHaveBeenMade { get; set; }


        public ModifyTViewModel()
        {
            AplyCommand = new DelegateCommand(OnAply);
            AddCommand = new DelegateCommand(OnAdd);
            SaveCommand = new DelegateCommand(OnSave);
            CancelCommand = new DelegateCommand(OnCancel);
        }
        /// <summary>
        /// Chains to the parameterless constructor so the commands exist, then assigns the
        /// callbacks, replacing any earlier handlers; a null argument leaves that event without
        /// subscribers.
        /// </summary>
        public ModifyTViewModel(AfterSavingChanges onModifyViewModel = null, FinishModify onFinishModify = null):this()
        {
            OnModifyCommandExecute = onModifyViewModel;
            OnFinishModify = onFinishModify;
        }
        
        
        public virtual void Initialize_ActionEdit()
        {
            Action = ActionMode.Edit;
            GetReadyForModify();
        }
        public virtual void Initialize_ActionAdd()
        {
            Action = ActionMode.Add;
            GetReadyForModify();
        }
        
        public virtual void Deinitialize()
        {
            Action = ActionMode.None;
            ModifyTModel = default(TModel);
            ChangesHaveBeenMade = false;
        }
        private void GetReadyForModify()
        {
            if (Action == ActionMode.Add)
                ModifyTModel = GetTModelForAdding();
            else
                ModifyTModel = GetTModelForEditing();

            IsFocusedToStartModify = true;
        }

        /// <summary>
        /// Warning: ViewModel-realization must update validation of ModifyTModel (this.ModifyTModel)
        /// in the appropriate moment manually (by 'Binding UpdateSourceTrigger="Explicit"')
        /// and call 'UpdateInputData()' method
        /// </summary>
        protected virtual bool IsValid(TModel obj, out string errorMsg)
        {
            // obj.IsValid asks the model's indexer about every public property and fails on the
            // first non-null message; only the generic resource text is returned, not the detailed
            // message.
            if (!obj.IsValid())
            {
                errorMsg = UIProperties.mErIncorrectInputDate;
                return false;
            }
            errorMsg = null;
            return true;
        }
        protected bool Validate()
        {
            bool isValid = IsValid(ModifyTModel, out var errorMsg);
            // An override may return false with a blank message to fail without showing a dialog.
            if (!isValid && !string.IsNullOrWhiteSpace(errorMsg))
                MsgError.Show(errorMsg);
            return isValid;
        }

        protected bool AddModifyTModel()
        {
            if (!Validate())
                return false;

            if (Add(ModifyTModel))
            {
                // The flag and OnModifyCommandExecute are set only after Add reports success, so a
                // failed store leaves the session state unchanged.
                ChangesHaveBeenMade = true;
                OnModifyCommandExecute?.Invoke(ModifyTModel);

                return true;
            }
            return false;
        }
        protected bool SaveModifyTModel()
        {
            if (!Validate())
                return false;

            if (Save(ModifyTModel, out bool changesHaveBeenMade))
            {
                // A save that found nothing to change still counts as success and still raises
                // OnModifyCommandExecute, but leaves ChangesHaveBeenMade as it was.
                if (changesHaveBeenMade)
                    ChangesHaveBeenMade = true;
                OnModifyCommandExecute?.Invoke(ModifyTModel);
                return true;
            }
            return false;
        }

        protected abstract TModel GetTModelForAdding();
        protected abstract TModel GetTModelForEditing();

        protected abstract bool Add(TModel obj);
        protected abstract bool Save(TModel obj, out bool changesHaveBeenMade);


        /// <summary>
        /// Performed by Adding (pressing 'OK' button)
        /// </summary>
        private void OnAdd()
        {
            if (AddModifyTModel())
                OnFinishModify?.Invoke(ChangesHaveBeenMade);
        }
        /// <summary>
        /// Performed by Aplying (pressing 'Aply' button)
        /// </summary>
        private void OnAply()
        {
            // Aply stores the model and at once starts a new add with a fresh model, without
            // raising OnFinishModify, so the form stays open for the next entry.
            if (AddModifyTModel())
            {
                Initialize_ActionAdd();
            }
        }

        /// <summary>
        /// Performed by Editing (pressing 'Save' button)
        /// </summary>
        private void OnSave()
        {
            // In Add mode Save behaves like the Add command, so one Save button serves both modes.
            if (Action == ActionMode.Add)
                OnAdd();
            else
            {
                if (SaveModifyTModel())                
                    OnFinishModify?.Invoke(ChangesHaveBeenMade);
            }
        }

        /// <summary>
        /// Performed by Cancelation (pressing 'Cancel' button)
        /// </summary>
        protected virtual void OnCancel()
        {
            // OnFinishModify runs before Deinitialize so that handlers still see the current
            // Action and ModifyTModel.
            OnFinishModify?.Invoke(true); // changes may be made and we should inform about its by parameter 'true'
            Deinitialize();
        }
    }
}

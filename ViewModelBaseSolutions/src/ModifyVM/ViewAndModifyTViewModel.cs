/*
 * Extends the add and edit workflow with a read-only View mode that keeps its own ViewTModel.
 * ViewOrModifyTModel exposes whichever model the current mode uses, and cancelling returns the
 * form to View mode with a freshly loaded model.
 */
using BaseLib.Services;
using System.Linq.Expressions;
using System;

namespace ViewModelBaseSolutions.ModifyVM
{
    /// <summary>
    /// Better to use TModel, which extend a NotificationObjectWithDataErrorInfo
    /// </summary>
    public abstract class ViewAndModifyTViewModel<TModel> : ModifyTViewModel<TModel>
        where TModel: UIEntityHelper.NotificationObjectWithDataErrorInfo
    {
        protected abstract TModel GetTModelForViewing();

        /// <summary>
        /// Any mode other than View, None included, yields ModifyTModel.
        /// </summary>
        public TModel ViewOrModifyTModel => Action == ActionMode.View ? ViewTModel : ModifyTModel;

        public override TModel ModifyTModel
        {
            // Only the setter is replaced and the getter is inherited; both model setters raise
            // ViewOrModifyTModel because its value is derived from them.
            protected set
            {
                base.ModifyTModel = value;
                RaisePropertyChanged(() => ModifyTModel);
                RaisePropertyChanged(() => ViewOrModifyTModel);
            }
        }

        private TModel _ViewTModel;
        public TModel ViewTModel
        {
            get => _ViewTModel;
            private set
            {
                _ViewTModel = value;
                RaisePropertyChanged(() => ViewTModel);
                RaisePropertyChanged(() => ViewOrModifyTModel);
            }
        }


        public ViewAndModifyTViewModel(AfterSavingChanges onModifyViewModel = null, FinishModify onFinishModify = null)
            : base(onModifyViewModel, onFinishModify)
        {
        }


        /// <summary>
        /// Clears the view-model and loads the TModel for viewing
        /// </summary>
        public virtual void Initialize_ActionView()
        {
            // Deinitialize clears both models first. Action must be View before ViewTModel is
            // assigned, because listeners re-read ViewOrModifyTModel, which depends on Action,
            // when that assignment raises its notification.
            Deinitialize();
            Action = ActionMode.View;
            GetReadyForView();
        }

        /// <summary>
        /// Clears properties
        /// </summary>
        public override void Deinitialize()
        {
            base.Deinitialize();
            ViewTModel = default(TModel);
        }

        private void GetReadyForView() => ViewTModel = GetTModelForViewing();

        /// <summary>
        /// Reinitialize the viewModel as 'ViewMode' when Cancel Action is executed
        /// </summary>
        protected override void OnCancel()
        {
            // The base call reports the finish and clears the form; the view model is then
            // reloaded rather than left empty.
            base.OnCancel();
            Initialize_ActionView();
        }
    }
}

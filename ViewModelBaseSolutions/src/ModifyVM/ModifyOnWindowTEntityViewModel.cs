/*
 * Supplies the change checks used on window closing for models with an Id, judging from the Id and
 * from the model's own change and validation state.
 */
using ViewModelBaseSolutions.UIEntityHelper;

namespace ViewModelBaseSolutions.ModifyVM
{
    /// <summary>
    /// For definite TEntity, which has 'Id' property. Used when ViewModel lives in Window
    /// </summary>
    public abstract class ModifyOnWindowTEntityViewModel<TModel>: ModifyOnWindowTViewModel<TModel>
        where TModel: NotificationObjectWithDataErrorInfo, IEntity
    {
        public ModifyOnWindowTEntityViewModel(AfterSavingChanges onModifyViewModel = null, FinishModify onFinishModify = null)
        : base(onModifyViewModel, onFinishModify) { }

        /// <summary>
        /// An Id of zero or less means the model has not been stored yet, so an open add always
        /// counts as a pending change.
        /// </summary>
        protected override bool WasAddingTModelChanged() => ModifyTModel.Id <= 0;
        protected override bool WasEdittingTModelChanged()
        {
            return ModifyTModel.WasPropertiesValuesChanged || !IsValid(ModifyTModel, out var msgError);
        }
    }
}

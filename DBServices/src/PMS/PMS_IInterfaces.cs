using System.Collections.ObjectModel;

namespace DBServices.PMS
{
    /// <summary>
    /// Сущность, которая может иметь старую копию.
    /// </summary>
    public interface PMS_ICouldHaveOldCopy
    {
        /// <summary>
        /// Старая копия.
        /// </summary>
        PMS_IOldCopy OldCopy { get; set; }

        /// <summary>
        /// Получить текущую старую копию.
        /// </summary>
        PMS_IOldCopy GetCurrnetOldCopy();
    }

    /// <summary>
    /// Сущность, принадлежащая судну.
    /// </summary>
    public interface PMS_IIsOwnedByShip
    {
        /// <summary>
        /// Идентификатор судна.
        /// </summary>
        int? IdShip { get; set; }
    }

    /// <summary>
    /// Сущность, изменяемая через предложения на модификацию.
    /// </summary>
    public interface PMS_IManagedByModifyProposeItems
    {
        /// <summary>
        /// Есть ли предложение на модификацию.
        /// </summary>
        bool HasProposeItemOnModify { get; }

        /// <summary>
        /// Предложения на модификацию.
        /// </summary>
        ObservableCollection<PMS_ProposeItem> ProposeItemOnModify { get; set; }

        /// <summary>
        /// Создать предложение на модификацию.
        /// </summary>
        PMS_ProposeItem CreateProposeOnModify();
    }

    /// <summary>
    /// Старая копия.
    /// </summary>
    public interface PMS_IOldCopy
    {
        /// <summary>
        /// Очистить.
        /// </summary>
        void Clear();
    }
}

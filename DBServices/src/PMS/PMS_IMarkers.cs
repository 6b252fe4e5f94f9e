namespace DBServices.PMS
{
    /// <summary>
    /// Сущность, не требующая подтверждения компанией.
    /// </summary>
    public interface PMS_INotRequiredAcceptByCompany
    {
    }

    /// <summary>
    /// Сущность, экспортируемая в компанию.
    /// </summary>
    public interface PMS_ICanExportToCompany
    {
    }

    /// <summary>
    /// Сущность, экспортируемая на судно.
    /// </summary>
    public interface PMS_ICanExportToShip
    {
    }
}

namespace DBServices.EDM
{
    public partial class MainContext
    {
        /// <summary>
        /// Создаёт контекст на текущем подключении (то же, что MainEntity.CreateCurrentContext)
        /// </summary>
        public static MainContext CreateCurrentContext() => DBServices.MainEntity.CreateCurrentContext();
    }
}

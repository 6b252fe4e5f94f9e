/*
 * A decimal Number held against a PMS_StoreItem. It can be tied to a Ship through the nullable
 * IdShip. Reserve takes a decimal increment and returns a bool.
 */
namespace DBServices.PMS
{
    public interface IStoreReserve
    {
        int Id { get; }
        decimal Number { get; set; }
        bool IsReserveForJobPlan { get; }
        int? IdShip { get; set; }
        string Description { get; set; }

        PMS_StoreItem StoreItem { get; set; }
        UsualEntity.Ship Ship { get; set; }
        bool Reserve(decimal incrementNum);
        void Delete();
    }
}

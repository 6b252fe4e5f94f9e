/*
 * Sums the reserved quantities of a store item over plain reservations and job-plan reservations,
 * each call in its own short-lived context.
 */
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Data.Entity.Core.Objects;

namespace DBServices.PMS
{
    public static class PMS_IStoreReserveManager
    {
       
        public static decimal CountReserve(PMS_StoreItem storeItem)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
              // Sums over no rows come back null and become 0, so an item with no reservations
              // yields 0.
              return  (context.pms_StoreReserves.Where(s => s.IdStoreItem == storeItem.Id).Sum(r => r.Number) ?? 0)
                    + (context.pms_StoreReserveForJobPlans.Where(s => s.IdStoreItem == storeItem.Id).Sum(r => r.Number) ?? 0);
            }
        }
        public static decimal CountReserveForShip(PMS_StoreItem storeItem, Ship ship)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                var letWhere = context.pms_StoreReserves.Where(s => s.IdStoreItem == storeItem.Id);
                // A null ship counts only plain reservations without a ship and skips job-plan
                // reservations. An empty ship counts every reservation in both tables. Any other
                // ship filters both tables by its Id.
                if (ship == null)
                    letWhere = letWhere.Where(s => s.IdShip == null);
                else if (!ship.IsEmpty)
                    letWhere = letWhere.Where(s => s.IdShip == ship.Id);
                decimal result = letWhere.Sum(r => r.Number) ?? 0;
                if (ship != null)
                {
                    var letWhereJob = context.pms_StoreReserveForJobPlans.Where(s => s.IdStoreItem == storeItem.Id);
                    if (!ship.IsEmpty)
                       letWhereJob = letWhereJob.Where(s => s.IdShip == ship.Id);
                    result = result + (letWhereJob.Sum(r => r.Number) ?? 0);
                }
                return result;
            }
        }
    }
}

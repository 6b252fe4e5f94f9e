/*
 * Base for reservations of a store item, optionally tied to a ship. Reserve passes a signed change
 * in quantity to the subclass's DoReserve, which reports back through output parameters. On a
 * negative result the store item's counts are refreshed from those outputs, and so is the
 * reservation's own number when it was being reduced. On a non-negative result a new reservation
 * takes its id from them. The static counters sum reserved quantities over both the plain and the
 * job plan reservation tables.
 */
using System;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using BaseLib;
using DBServices;
using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.Services;


namespace DBServices.PMS
{
    public abstract class PMS_IStoreReserve : MainEntity, PMS_IIsOwnedByShip
    {

        public abstract int IdStoreItem { get; set; }
        public abstract Nullable<int> IdShip { get; set; }
        public abstract decimal Number { get; set; }
        public abstract string Description { get; set; }
        public abstract PMS_StoreItem StoreItem { get; set; }
        public abstract Ship Ship { get; set; }        






        /// <summary>
        /// Receives the id parameter loaded with the current Id. Returns the result code and the
        /// current store, reservation and total-reserve quantities through the other parameters.
        /// </summary>
        internal abstract void DoReserve(decimal incrementNum, ref ObjectParameter id, ref ObjectParameter result, ref ObjectParameter currentNumberInStore, ref ObjectParameter currentNumberReserve, ref ObjectParameter currentNumberAllReserve);

        public PMS_IStoreReserve(string EntitySetName)
            : base(EntitySetName)
        {
        }

        public PMS_IStoreReserve(string EntitySetName, int id)
            : base(EntitySetName, id)
        {
        }

        internal PMS_IStoreReserve(string EntitySetName, EntityObject entity)
            : base(EntitySetName, entity)
        {
        }


        public bool IsReserveForJobPlan
        {
            get
            {
                // True only for the job plan subclass.
                return this is PMS_StoreReserveForJobPlan;
            }
        }



        public bool Reserve(decimal incrementNum)
        {
            // A zero change makes no database call and counts as success.
            if (incrementNum == 0)
                return true;

            // Carries the current Id in, and is read back as the new Id when Id is 0.
            var id = new ObjectParameter("idStoreReserve", Id);
            var result = new ObjectParameter("result", typeof(int));
            var currentNumberInStore = new ObjectParameter("currentNumberInStore", typeof(decimal));
            var currentNumberReserve = new ObjectParameter("currentNumberReserve", typeof(decimal));
            var currentNumberAllReserve = new ObjectParameter("currentNumberAllReserve", typeof(decimal));
            DoReserve(incrementNum, ref id, ref result, ref currentNumberInStore, ref currentNumberReserve, ref currentNumberAllReserve);

            // A refused change refreshes the local copies from the store's current figures. The
            // reservation's own Number is overwritten only when it was being reduced.
            if ((int)result.Value < 0)
            {
                StoreItem.Number = (decimal)currentNumberInStore.Value;
                StoreItem.ReserveCount = (decimal)currentNumberAllReserve.Value;
                if (incrementNum < 0)
                    Number = (decimal)currentNumberReserve.Value;
            }
            else if (Id == 0)
                Id = (int)id.Value;

            // Result -1 refreshes counts and returns false. Result 0 keeps local values, sets Id
            // if the reservation is new, and returns false. Result 1 returns true.
            return (int)result.Value > 0;
        }

        public static decimal CountReserve(PMS_StoreItem storeItem)
        {
            using (MainContext db = CreateCurrentContext())
            {
                // Casting to decimal? lets Sum yield null on an empty set, which ?? turns into 0
                // instead of the query throwing.
                var allReserve = db.pms_StoreReserves.Where(s => s.IdStoreItem == storeItem.Id).Sum(r => (decimal?)r.Number) ?? 0;
                var allReserveForJobPlan = db.pms_StoreReserveForJobPlans.Where(s => s.IdStoreItem == storeItem.Id).Sum(r => (decimal?)r.Number) ?? 0;
                return allReserve + allReserveForJobPlan;
            }
        }

        public static decimal CountReserveForShip(PMS_StoreItem storeItem, Ship ship)
        {
            using (MainContext db = CreateCurrentContext())
            {
                IQueryable<pms_StoreReserve> queryResForShip = db.pms_StoreReserves.Where(s => s.IdStoreItem == storeItem.Id);
                // With a null ship only reservations with no ship are counted. An empty ship
                // applies no ship filter, and any other ship matches its id.
                if (ship == null)
                    queryResForShip = queryResForShip.Where(s => s.IdShip == null);
                else if (!ship.IsEmpty)
                    queryResForShip = queryResForShip.Where(s => s.IdShip == ship.Id);
                var allReserve = queryResForShip.Sum(r => (decimal?)r.Number) ?? 0;

                // With a null ship, job plan reservations are not counted at all. An empty ship
                // counts them for every ship.
                if (ship == null)
                    return allReserve;
                
                IQueryable<pms_StoreReserveForJobPlan> queryJobResForShip = db.pms_StoreReserveForJobPlans.Where(s => s.IdStoreItem == storeItem.Id);
                if (!ship.IsEmpty)
                    queryJobResForShip = queryJobResForShip.Where(s => s.IdShip == ship.Id);
                var allReserveForJobPlan = queryJobResForShip.Sum(r => (decimal?)r.Number) ?? 0;
                return allReserve + allReserveForJobPlan;
            }
        }


    }
}

/*
 * Base for ship-owned reservations of a store item quantity. Reserve hands an increment to a
 * subclass's DoReserve through output parameters. Depending on the result code it returns, Reserve
 * either refreshes local counts from the database or picks up a newly assigned id.
 */
using System.ComponentModel;
using System.Data.Entity;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Data.Entity.Core.Objects;

namespace DBServices.PMS
{
   public abstract class PMS_IStoreReserve<TEntity> : MainEntity<TEntity>, PMS_IIsOwnedByShip, IStoreReserve
        where TEntity : class, new()
    {
        public PMS_IStoreReserve()
            : base()
        { }
        public PMS_IStoreReserve(int id)
            : base(id)
        { }
        internal PMS_IStoreReserve(TEntity entity) : base(entity) { } 

        public bool IsReserveForJobPlan
        {
            get { return this is PMS_StoreReserveForJobPlan; }
        }

        public abstract int IdStoreItem { get; set; }
        public abstract int? IdShip { get; set; }
        public abstract decimal Number { get; set; }
        public abstract string Description { get; set; }

        public abstract PMS_StoreItem StoreItem { get; set; }
        public abstract Ship Ship { get; set; }
        
        #region IssueReserve

        public bool Reserve(decimal incrementNum)
        {
            // A zero increment returns true without any database call.
            if (incrementNum == 0) return true;

            // Passes the current Id, which is 0 for an unsaved reservation, and reads the value
            // back when a row is created.
            ObjectParameter id_param = new ObjectParameter("idStoreReserve", Id);
            ObjectParameter result_param = new ObjectParameter("result", typeof(int));
            ObjectParameter number_param = new ObjectParameter("currentNumberInStore", typeof(decimal));
            ObjectParameter numberReserve_param = new ObjectParameter("currentNumberReserve", typeof(decimal));
            ObjectParameter numberAllReserve_param = new ObjectParameter("currentNumberAllReserve", typeof(decimal));

            DoReserve(incrementNum, ref id_param, ref result_param, ref number_param, ref numberReserve_param, ref numberAllReserve_param);
            // A negative result copies the database's stock and total reserve onto StoreItem, and
            // for a decrease it also copies this reservation's quantity. A result of 0 or more
            // only takes the new id, and only when Id was 0. True is returned only for a positive
            // result.
            if ((int)result_param.Value < 0)
            {
                StoreItem.Number = (decimal)number_param.Value;
                StoreItem.ReserveCount = (decimal)numberAllReserve_param.Value;
                if (incrementNum < 0)
                    Number = (decimal)numberReserve_param.Value;
            }
            else
                if (Id == 0) Id = (int)id_param.Value; // по сути только для добавления
            return (int)result_param.Value > 0;
        }
        /// <summary>
        /// Subclasses perform the database call and must fill every output, because Reserve casts
        /// the result to int and the counts to decimal.
        /// </summary>
        internal abstract void DoReserve(decimal incrementNum, ref ObjectParameter id, ref ObjectParameter result, ref ObjectParameter currentNumberInStore, ref ObjectParameter currentNumberReserve, ref ObjectParameter currentNumberAllReserve);
        #endregion
    }
}

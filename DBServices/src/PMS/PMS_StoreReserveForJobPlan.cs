/*
 * Wraps one stored reserve of a store item's quantity for a job plan, in the same pattern as the
 * other entity wrappers. Id, IdStoreItem, IdShip, IdJobPlan and Number pass straight through to
 * the entity and raise change notifications. StoreItem and JobPlan are wrapped lazily from
 * whatever navigation references were loaded, and Ship lives only in memory. The static getters
 * load reserves by store item, by store item and ship, or by job plan, each through its own
 * short-lived context. DoReserve changes a reserved amount through a stored procedure, not through
 * the entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.ObjectModel;

using System.Data.Objects;
using DBServices.EDM;
using DBServices.UsualEntity;


namespace DBServices.PMS
{
    public class PMS_StoreReserveForJobPlan : PMS_IStoreReserve
    {
        /// <summary>
        /// Caches for the lazy StoreItem and JobPlan getters. Assigning a value replaces the cache
        /// without touching the entity's foreign keys.
        /// </summary>
        private PMS_StoreItem _StoreItem;
        private PMS_JobPlan _JobPlan;

        //----------------------------------------------------------------------

        internal static string EntitySetName
        {
            get
            {
                // Passed to every base constructor, together with the id or entity.
                return "pms_StoreReserveForJobPlans";
            }
        }

        internal static string EntityName
        {
            get
            {
                return "pms_StoreReserveForJobPlan";
            }
        }


        //----------------------------------------------------------------------

        private EDM.pms_StoreReserveForJobPlan _entity
        {
            get
            {
                return (EDM.pms_StoreReserveForJobPlan)_entityObj;
            }
            set
            {
                _entityObj = (System.Data.Objects.DataClasses.EntityObject)value;
            }
        }

        //----------------------------------------------------------------------

        public override int Id
        {
            get
            {
                return _entity.Id;
            }
            set
            {
                _entity.Id = value;
            }
        }

        //----------------------------------------------------------------------

        public override int IdStoreItem
        {
            get
            {
                return _entity.IdStoreItem;
            }
            set
            {
                _entity.IdStoreItem = value;
                // The property name is passed as a string, so a renamed property needs this text
                // changed too.
                OnPropertyChanged(new PropertyChangedEventArgs("IdStoreItem"));
            }
        }


        /// <summary>
        /// Unlike the job history counter record, a reserve stores its own ship id on the entity.
        /// </summary>
        public override int? IdShip
        {
            get
            {
                return _entity.IdShip;
            }
            set
            {
                _entity.IdShip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdShip"));
            }
        }

        public Int32 IdJobPlan
        {
            get
            {
                return _entity.IdJobPlan;
            }
            set
            {
                _entity.IdJobPlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdJobPlan"));
            }
        }

        //----------------------------------------------------------------------

        public override Decimal Number
        {
            get
            {
                return _entity.Number;
            }
            set
            {
                _entity.Number = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Number"));
            }
        }

        //----------------------------------------------------------------------

        public override String Description
        {
            get
            {
                // The description comes from the job plan. It is null whenever JobPlan could not
                // be built, as in GetAllForJobPlan and GetAllByStoreItem, which do not load plans.
                if (JobPlan != null)
                    return JobPlan.JobDescription;

                return null;
            }
            // The setter discards the value, so the reserve holds no description of its own.
            set
            {
                //Описание выставить у задания
            }
        }

        //----------------------------------------------------------------------

        public override PMS_StoreItem StoreItem
        {
            get
            {
                // The wrapper is built only when the store item reference was loaded: by
                // createContextAndEntity, or by GetAllForJobPlan with loadStoreItemInfo.
                // GetAllByStoreItemForShip assigns it instead.
                if ((_StoreItem == null) && (_entity.pms_StoreItemReference.IsLoaded))
                    _StoreItem = new PMS_StoreItem(_entity.pms_StoreItem);

                return _StoreItem;
            }
            set
            {
                _StoreItem = value;
                 OnPropertyChanged(new PropertyChangedEventArgs("StoreItem"));
            }
        }

        //----------------------------------------------------------------------

        public PMS_JobPlan JobPlan
        {
            get
            {
                // createContextAndEntity and GetAllByStoreItemForShip load the plan with its job
                // and job template. The other list getters leave this null.
                if ((_JobPlan == null) && (_entity.pms_JobPlanReference.IsLoaded))
                    _JobPlan = new PMS_JobPlan(_entity.pms_JobPlan);

                return _JobPlan;
            }
            set
            {
                _JobPlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JobPlan"));
            }
        }
       
        //----------------------------------------------------------------------

        private Ship _Ship;
        public override Ship Ship
        {
            get
            {
                // The ship is not read from the entity. It is set only by
                // GetAllByStoreItemForShip, or by a caller, and is null otherwise. The setter
                // raises no notification.
                return _Ship;
            }
            set
            {
                _Ship = value;
            }
        }


        //----------------------------------------------------------------------------------------------

        public PMS_StoreReserveForJobPlan ()
            : base (EntitySetName)
        {
            // A fresh, detached entity for a reserve that has not been stored yet.
            _entity = new EDM.pms_StoreReserveForJobPlan();
        }

        //----------------------------------------------------------------------------------------------

        public PMS_StoreReserveForJobPlan(int id)
            : base(EntitySetName, id)
        {
        }

        //---------------------------------------------------------------------------------

        internal PMS_StoreReserveForJobPlan (EDM.pms_StoreReserveForJobPlan entity)
            : base (EntitySetName, entity)
        {}
           
        //---------------------------------------------------------------------------------------------------

        #region MainEntity Members

        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // Loads the store item with its spare library entry, and the job plan with its job and
            // job template, so both lazy getters work after the load. Single throws if no row has
            // this id.
            _entity = (from item in _context.pms_StoreReserveForJobPlans.Include(PMS_StoreItem.EntityName + "." + PMS_SpareLib.EntityName)
                                                              .Include(PMS_JobPlan.EntityName + "." + PMS_Job.EntityName + "." + PMS_TJob.EntityName)
                       where item.Id == id
                       select item).Single();
        }

        //---------------------------------------------------------------------------------------------------

        internal override MainEntity GetNewMainEntityObject()
        {
            // Returns a blank reserve wrapping a new entity.
            return new PMS_StoreReserveForJobPlan();
        }
        #endregion

        //----------------------------------------------------------------------------------------------

        /// <summary>
        /// Получить все резервы по отдельному элементу нормативного запаса
        /// </summary>
        /// <param name="storeItem">элемент нормативного запаса</param>
        /// <returns></returns>
        public static ObservableCollection<PMS_StoreReserveForJobPlan> GetAllByStoreItemForShip(PMS_StoreItem storeItem, Ship ship)
        {
            // Returns reserves of one store item, filtered by ship when the ship has an ID. A null
            // ship selects company reserves (IdShip null), as PMS_StoreReserve does; a ship with a
            // null ID means all ships. Each result shares the passed storeItem and ship
            // instances instead of its own copies.
            ObservableCollection<PMS_StoreReserveForJobPlan> result = new ObservableCollection<PMS_StoreReserveForJobPlan>();

            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // The query is only composed here. The ship filter below is added to it, and it
                // runs at the foreach.
                var baseDatas = (from item in context.pms_StoreReserveForJobPlans.Include(PMS_JobPlan.EntityName + "." + PMS_Job.EntityName + "." + PMS_TJob.EntityName)
                                                                                .Include(PMS_JobPlan.EntityName + "." + PMS_Job.EntityName + "." + PMS_Object.EntityName + "." + PMS_TObject.EntityName)
                                                                                .Include(PMS_JobPlan.EntityName + "." + PMS_Job.EntityName + "." + PMS_Object.EntityName + "." + PMS_TObject.EntityNameSubLink)
                                 where item.IdStoreItem == storeItem.Id
                                 select item);

                if (ship == null)
                    baseDatas = baseDatas.Where(item => item.IdShip == null);
                else if (ship.ID != null)
                    baseDatas = baseDatas.Where(item => item.IdShip == ship.ID);

                foreach (DBServices.EDM.pms_StoreReserveForJobPlan dataItem in baseDatas)
                {
                    PMS_StoreReserveForJobPlan reserve = new PMS_StoreReserveForJobPlan(dataItem);
                    reserve.StoreItem = storeItem;
                    reserve.Ship = ship;

                    result.Add(reserve);
                }
            }

            return result;
        }
        

        //----------------------------------------------------------------------------------------------

        /// <summary>
        /// Получить все резервы по отдельному заданию
        /// </summary>
        /// <param name="plan">задание</param>
        /// <returns></returns>
        public static List<PMS_StoreReserveForJobPlan> GetAllForJobPlan(PMS_JobPlan plan, bool loadStoreItemInfo)
        {
            List<PMS_StoreReserveForJobPlan> result = new List<PMS_StoreReserveForJobPlan>();

            // Each row is materialized while the context is open. The entities stay on the
            // wrappers after disposal.
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                ObjectQuery<EDM.pms_StoreReserveForJobPlan> baseDatas = context.pms_StoreReserveForJobPlans;

                // With loadStoreItemInfo false, StoreItem stays null on every result, and JobPlan
                // is never included either.
                if (loadStoreItemInfo)
                    baseDatas = baseDatas.Include(PMS_StoreItem.EntityName + "." + PMS_SpareLib.EntityName);

                // plan must be non-null, since its Id is read when the query is built.
                foreach (DBServices.EDM.pms_StoreReserveForJobPlan dataItem in from item in baseDatas
                                                                               where item.IdJobPlan == plan.Id
                                                                               select item)
                {
                    result.Add(new PMS_StoreReserveForJobPlan(dataItem));
                }
            }

            return result;
        }

        //----------------------------------------------------------------------------------------------

        /// <summary>
        /// Получить все резервы по отдельному элементу запаса
        /// </summary>
        /// <param name="storeItem">элемент запаса</param>
        /// <returns></returns>
        public static List<PMS_StoreReserveForJobPlan> GetAllByStoreItem(PMS_StoreItem storeItem)
        {
            List<PMS_StoreReserveForJobPlan> result = new List<PMS_StoreReserveForJobPlan>();

            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // No includes and no ship filter are used, so the list holds reserves for every
                // ship and for the company. StoreItem, JobPlan and Description are null on each
                // result.
                foreach (DBServices.EDM.pms_StoreReserveForJobPlan dataItem in from item in context.pms_StoreReserveForJobPlans
                                                                               where item.IdStoreItem == storeItem.Id
                                                                               select item)
                {
                    result.Add(new PMS_StoreReserveForJobPlan(dataItem));
                }
            }

            return result;
        }


        //----------------------------------------------------------------------------------------------

        #region PMS_IStoreReserve Members

        internal override void DoReserve(decimal incrementNum, ref ObjectParameter id, ref ObjectParameter result, 
                                                      ref ObjectParameter currentNumberInStore, ref ObjectParameter currentNumberReserve, ref ObjectParameter currentNumberAllReserve)
        {
            // A new context is opened for each call, and no SaveChanges is called. The stored
            // procedure performs the change itself.
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // The ObjectParameter arguments receive the procedure's output values, and callers
                // read them after the call. The procedure takes its arguments in its own order,
                // which differs from DoReserve's parameter order, so the positions must stay in
                // step with the function import.
                context.DoStoreReserveForJobPlan(id, IdStoreItem, IdShip, IdJobPlan, incrementNum, currentNumberReserve, currentNumberAllReserve, currentNumberInStore, result);
            }
        }

        #endregion
    }
}

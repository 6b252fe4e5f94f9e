/*
 * Wraps crew change plan rows (ship id and planned date) as MainEntity objects, loads them one at
 * a time or in bulk, and removes them in two ways. DeleteInTransact deletes the plan together with
 * its contracts and their files. Close keeps the contracts: it detaches each one by clearing its
 * plan id, then deletes only the plan. Both paths pass one list of UsedContext through every
 * delete and save call, so that all contexts touched during the transaction can be handled
 * together.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Transactions;
namespace DBServices.PERSONAL
{
    /// <summary>
    /// Данные класса хранятся в MainDB
    /// </summary>
    public class PRS_СrewСhangePlan: MainEntity<prs_СrewСhangePlan>
    {
        /// <summary>
        /// Fixed entity set name. It matches the prs_СrewСhangePlans set that loadEntityById and
        /// the loaders below query.
        /// </summary>
        internal static string EntitySetName
        {
            get
            {
                return "prs_СrewСhangePlans";
            }
        }
        internal static string EntityName
        {
            get
            {
                return "prs_СrewСhangePlan";
            }
        }

        #region Основные свойства
        public override int Id
        {
            get { return _entity.Id; }
            set { _entity.Id = value; }
        }
        /// <summary>
        /// Id судна
        /// </summary>
        public int IdShip
        {
            get { return _entity.IdShip; }
            set { _entity.IdShip = value; }

        }
        /// <summary>
        /// Дата плановой смены
        /// </summary>
        public DateTime PlanDate
        {
            get { return _entity.PlanDate; }
            set { _entity.PlanDate = value; }
        }
        #endregion

        #region Дополнительные свойства
        /// <summary>
        /// Contracts of this plan as set by the caller. Close loads them only while this is still
        /// null, so a list assigned beforehand is used as it is.
        /// </summary>
        public List<PRS_PersonContract> ContractList { get; set; }
        public UsualEntity.Ship Ship { get; set; }
        /// <summary>
        /// Both counts are filled only by GetAllWithContractsCount. The setters are private, so
        /// plans from the other loaders keep 0 in both.
        /// </summary>
        public int ContractCount { get; private set; }
        public int OnBoardContractCount { get; private set; }
        #endregion

        #region Загрузка и сохранение

        public PRS_СrewСhangePlan()
            : base()
        {
        }

        public PRS_СrewСhangePlan(int id)
            : base(id)
        {
        }

        internal PRS_СrewСhangePlan(prs_СrewСhangePlan entity)
            : base(entity)
        {
        }

        internal PRS_СrewСhangePlan(prs_СrewСhangePlan entity, MainContext context)
            : base(entity, context, false)
        {
        }



        #endregion

        /// <summary>
        /// Loads the single row with the given id. First throws InvalidOperationException when no
        /// such row exists.
        /// </summary>
        protected override void loadEntityById(int id)
        {
            _entity = _context.prs_СrewСhangePlans.Where(item => item.Id == id).First();
        }

        internal override MainEntity<prs_СrewСhangePlan> GetNewMainEntityObject()
        {
            return new PRS_СrewСhangePlan();
        }

        /// <summary>
        /// Deletes from child to parent: each contract's files, then the contract, then the plan
        /// itself through the base call. Every step adds its context to listUsedContext, so the
        /// caller can commit and release them together.
        /// </summary>
        internal override void DeleteInTransact( ref List<UsedContext> listUsedContext)
        {
            #region Удаление контрактов
            List<PRS_PersonContract> listContract = PRS_PersonContract.GetContractsForPlanToDelete(Id);
            foreach (PRS_PersonContract contractCurrent in listContract)
            {
                // The files must be loaded first, because the inner loop reads
                // contractCurrent.Files.
                contractCurrent.LoadFiles(false, false);
                foreach (PRS_PersonContract_File fileCurrent in contractCurrent.Files)
                    fileCurrent.DeleteWithImitatorInTransact(ref listUsedContext);
                contractCurrent.DeleteWithImitatorInTransact(ref listUsedContext);
            }
            #endregion

            base.DeleteInTransact(ref listUsedContext);
        }

        public static List<PRS_СrewСhangePlan> GetAll()
        {
            List<PRS_СrewСhangePlan> result = new List<PRS_СrewСhangePlan>();
            List<prs_СrewСhangePlan> entityList;
            using (MainContext _context = MainContext.CreateCurrentContext())
            {
                // The rows are read into memory inside the context, sorted by ship and then by
                // date. Every plan of ship 2 comes before every plan of ship 5, whatever their
                // dates.
                entityList = _context.prs_СrewСhangePlans.OrderBy(item => item.IdShip).ThenBy(item => item.PlanDate).ToList();
                foreach (prs_СrewСhangePlan entityCurrent in entityList)
                    result.Add(new PRS_СrewСhangePlan(entityCurrent));
            }
            return result;
        }

        /// <summary>
        /// Returns all plans sorted by date only. ContractCount is the number of linked contracts,
        /// and OnBoardContractCount counts those with ContractStartDate set. A plan with three
        /// contracts, two of them with a start date, gets 3 and 2.
        /// </summary>
        public static List<PRS_СrewСhangePlan> GetAllWithContractsCount()
        {
            List<PRS_СrewСhangePlan> result = new List<PRS_СrewСhangePlan>();
            using (MainContext _context = MainContext.CreateCurrentContext())
            {
                var entityList = _context.prs_СrewСhangePlans.Select(i => new {
                    entity = i,
                    contractCount = i.prs_PersonContracts.Count,
                    onBoardContractCount = i.prs_PersonContracts.Where(j=>j.ContractStartDate!=null).Count()
                }).OrderBy(i => i.entity.PlanDate);
                // Enumerating here runs the query, so the loop must stay inside the using block
                // while the context is alive.
                foreach (var item in entityList)
                {
                    PRS_СrewСhangePlan _plan = new PRS_СrewСhangePlan(item.entity);
                    _plan.ContractCount = item.contractCount;
                    _plan.OnBoardContractCount = item.onBoardContractCount;
                    result.Add(_plan);
                }
            }
            return result;
        }


        /// <summary>
        /// Dissolves the plan without deleting its contracts. Each contract loses its plan link and
        /// is saved, then the plan row is deleted, all inside one TransactionScope.
        /// </summary>
        public void Close()
        {
            using (TransactionScope tranScope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    if(ContractList==null)
                        ContractList = PRS_PersonContract.GetContractsForPlanInContext(Id, _currentContext, true);
                    foreach (PRS_PersonContract contractCurrent in ContractList)
                    {
                        // Clearing the link before the plan is deleted leaves no contract pointing
                        // at a removed plan.
                        contractCurrent.IdСrewСhangePlan = null;
                        contractCurrent.SaveInTransact(ref listUsedContext);
                    }
                    base.DeleteInTransact(ref listUsedContext);
                    // Complete only marks the scope. The commit happens when the scope is disposed
                    // at the end of the using block. If any step above throws, Complete is skipped
                    // and the work is rolled back.
                    tranScope.Complete();
                    // AcceptAllChanges marks the tracked changes in each used context as saved, so
                    // those contexts no longer hold them as pending.
                    foreach (UsedContext item in listUsedContext)
                        ((IObjectContextAdapter)item.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    #region Освобождение всех контекстов
                    // Runs on success and on failure, so every context gathered in listUsedContext
                    // is passed to DisposeContextOnRequest.
                    foreach (UsedContext usedContextCurrent in listUsedContext)
                        usedContextCurrent.DisposeContextOnRequest();
                    #endregion
                }
            }
        }
    }
}

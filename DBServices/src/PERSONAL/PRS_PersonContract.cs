/*
 * Wraps one crew member's contract row (person card, ship, rank, optional check list and crew
 * change plan, start and end dates) so it can be read, edited, saved and deleted through the
 * ChangingEntity base. The instance members pass values straight through to the wrapped entity,
 * and navigation properties wrap related rows lazily on first read. The static queries each open a
 * short-lived context, build detached wrappers and dispose the context before returning. The
 * exceptions are the InContext helpers, GetByIdForEdit and LoadFiles in edit mode, which bind
 * wrappers to a context the caller keeps alive. Saving and deleting also cascade to the contract's
 * attached files.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System;
using pms2019new.Models;
using DBServices.UsualEntity;
using DBServices.EDM;

namespace DBServices.PERSONAL
{
    public class PRS_PersonContract : ChangingEntity<prs_PersonContract>
    {
        internal static string EntitySetName { get { return "prs_PersonContracts"; } }
        internal static string EntityName { get { return "prs_PersonContract"; } }


        #region Свойства, маппленные в EF

        /// <summary>
        /// Every mapped property reads and writes the wrapped entity directly, so a change is
        /// visible to the context as soon as it is assigned.
        /// </summary>
        public int IdPersonCard { get { return _entity.IdPersonCard; } set { _entity.IdPersonCard = value; } }

        public int? IdShip { get { return _entity.IdShip; } set { _entity.IdShip = value; } }

        public int IdRank { get { return _entity.IdRank; } set { _entity.IdRank = value; } }

        public int? IdCheckList { get { return _entity.IdCheckList; } set { _entity.IdCheckList = value; } }

        public int? IdСrewСhangePlan { get { return _entity.IdСrewСhangePlan; } set { _entity.IdСrewСhangePlan = value; } }

        public DateTime? ContractStartDate { get { return _entity.ContractStartDate; } set { _entity.ContractStartDate = value; } }

        public DateTime? ContractEndDate { get { return _entity.ContractEndDate; } set { _entity.ContractEndDate = value; } }
        #endregion

        #region Навигационные свойства

        /// <summary>
        /// Cached wrapper for the rank row. It is built once from the entity's navigation on first
        /// read. Changing the entity's rank afterwards does not refresh it, and the setter replaces
        /// only the cache, not the entity's relation.
        /// </summary>
        private Rank _Rank = null;
        public Rank Rank
        {
            get
            {
                // Stays null when the rank row was not loaded with the entity, for example after
                // the context that loaded it has been disposed.
                if (_Rank == null && _entity.C_Rank != null)
                    _Rank = new Rank(_entity.C_Rank);
                return _Rank;
            }
            set
            {
                _Rank = value;
            }
        }

        private PRS_PersonCard _PersonCard = null;
        public PRS_PersonCard PersonCard
        {
            get
            {
                if (_PersonCard == null && _entity.prs_PersonCard != null)
                    _PersonCard = new PRS_PersonCard(_entity.prs_PersonCard);
                return _PersonCard;
            }
            set
            {
                _PersonCard = value;
            }
        }

        private PRS_CheckList _CheckList = null;
        public PRS_CheckList CheckList
        {
            get
            {
                // Also requires IdCheckList to have a value, so a contract with no check list
                // returns null even if a related row is present.
                if (_CheckList == null && IdCheckList.HasValue && _entity.prs_CheckList != null)
                    _CheckList = new PRS_CheckList(_entity.prs_CheckList);
                return _CheckList;
            }
            set
            {
                _CheckList = value;
            }
        }

        private PRS_СrewСhangePlan _CrewChangePlan = null;
        public PRS_СrewСhangePlan CrewChangePlan
        {
            get
            {
                if (_CrewChangePlan == null && _entity.prs_СrewСhangePlan != null)
                    _CrewChangePlan = new PRS_СrewСhangePlan(_entity.prs_СrewСhangePlan);
                return _CrewChangePlan;
            }
            set
            {
                _CrewChangePlan = value;
            }
        }

        /// <summary>
        /// Filled only by LoadFiles or by a caller. SaveInTransact processes it only when it is not
        /// null.
        /// </summary>
        public List<PRS_PersonContract_File> Files { get; set; }
        #endregion

        /// <summary>
        /// Passes the base class a company manager, one-way export/import, and a true flag.
        /// </summary>
        public override ChangingEntitySpecificity Specificity
        {
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, true); }
        }

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.prs_PersonContract; } }

        /// <summary>
        /// The four document counters are plain values and none of the code here sets them.
        /// FilesCount is filled only by GetContractsForPersonIdWithCountFiles.
        /// </summary>
        public int DocsCount { get; set; }

        public int OverdueDocsCount { get; set; }

        public int NotificationDocsCount { get; set; }

        public int MissedDocsCount { get; set; }

        public int FilesCount { get; set; }

        /// <summary>
        /// A computed value that is not stored: start date plus the rank's contract duration in
        /// days. Only the queries that calculate it set it; otherwise it stays null.
        /// </summary>
        public DateTime? PlannedContractEndDate { get; set; }

        public PRS_PersonContract() : base() { }

        public PRS_PersonContract(int id) :
            base(id)
        { }

        /// <summary>
        /// Builds a wrapper with no context, used for display. The overload that takes a context
        /// binds the wrapper for editing in that context.
        /// </summary>
        internal PRS_PersonContract(prs_PersonContract entity) : base(entity) { }

        internal PRS_PersonContract(prs_PersonContract entity, MainContext context) : base(entity, context) { }

        protected override void loadEntityById(int id)
        {
            // First throws when no row has the id, so a missing contract surfaces as an exception
            // rather than a null entity.
            _entity = _context.prs_PersonContracts.Where(item => item.Id == id).First();
        }

        internal override ChangingEntity<prs_PersonContract> GetNewChangingIC_EntityObject() { return new PRS_PersonContract(); }

        #region _InContext
        /// <summary>
        /// Для использования в контексте.
        /// </summary>
        /// <param name="idPlan"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        internal static List<PRS_PersonContract> GetContractsForPlanInContext(int idPlan, MainContext context, bool useForEdit)
        {
            // The query runs in the caller's context. With useForEdit the wrappers share that
            // context so their edits can be saved with it; otherwise they only wrap the loaded
            // entities.
            var entityList = context.prs_PersonContracts.Where(i => i.IdСrewСhangePlan == idPlan).ToList();
            var list = new List<PRS_PersonContract>();
            foreach (var entity in entityList)
            {
                var pc = useForEdit ? new PRS_PersonContract(entity, context) : new PRS_PersonContract(entity);
                list.Add(pc);
            }
            return list;
        }


        /// <summary>
        /// Для использования в контексте.
        /// </summary>
        /// <param name="idCheckList"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        internal static List<PRS_PersonContract> GetContractsForCheckListInContext(int idCheckList, MainContext context, bool useForEdit)
        {
            // Same as the plan variant, but selects by check list.
            var entityList = context.prs_PersonContracts.Where(i => i.IdCheckList == idCheckList).ToList();
            var list = new List<PRS_PersonContract>();
            foreach (var entity in entityList)
            {
                var pc = useForEdit ? new PRS_PersonContract(entity, context) : new PRS_PersonContract(entity);
                list.Add(pc);
            }
            return list;
        }

        /// <summary>
        /// Для отображения контрактов.
        /// </summary>
        /// <param name="idPlan"></param>
        /// <returns></returns>
        internal static List<PRS_PersonContract> GetContractsForPlanToDelete(int idPlan)
        {
            var list = new List<PRS_PersonContract>();
            using (var db = MainContext.CreateCurrentContext())
            {
                // Loads the plan's contracts into a context that is disposed at the end of the
                // using block. The returned wrappers are detached, and navigation rows that were
                // not loaded come back null.
                var entityList = db.prs_PersonContracts.Where(i => i.IdСrewСhangePlan == idPlan).ToList();
                foreach (var entity in entityList)
                {
                    var pc = new PRS_PersonContract(entity);
                    list.Add(pc);
                }
            }
            return list;
        }
        #endregion

        internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
        {
            // Each file prepares its data before the base saves the contract, so file content is
            // ready when the shared transaction saves it with the contract.
            if (Files != null)
            {
                foreach (var file in Files)
                {
                    file.PrepareFileDataBeforSaving(true);
                }
            }
            return base.SaveInTransact(ref listUsedContext);
        }
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Files are fetched by this contract's Id and deleted before the contract itself, so
            // no file still points at the contract when its row is removed.
            var files = PRS_PersonContract_File.GetFilesForContract(Id);
            foreach (var file in files)
                file.DeleteWithImitatorInTransact(ref listUsedContext);
            base.DeleteInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Получить контракты для карточки члена экипажа.
        /// </summary>
        /// <param name="idPersonCard"></param>
        /// <returns></returns>
        public static List<PRS_PersonContract> GetContractsForPersonCard(int idPersonCard)
        {
            var list = new List<PRS_PersonContract>();
            using (var db = MainContext.CreateCurrentContext())
            {
                // Returns every contract of the person, open or closed, in database order.
                var entityList = db.prs_PersonContracts.Where(i => i.IdPersonCard == idPersonCard).ToList();
                foreach (var entity in entityList)
                {
                    var pc = new PRS_PersonContract(entity);
                    list.Add(pc);
                }
            }
            return list;
        }

        /// <summary>
        /// Получить контракты для плана.
        /// </summary>
        /// <param name="idPlan"></param>
        /// <returns></returns>
        public static List<PRS_PersonContract> GetContractsForPlan(int idPlan, DateTime checkDate)
        {
            var list = new List<PRS_PersonContract>();
            using (var db = MainContext.CreateCurrentContext())
            {
                // Projecting the rank, check list, person card and its qualification loads those
                // rows in the same query. The tracking context then links them to each contract,
                // so the lazy navigation properties work after disposal. Results are sorted by
                // rank SortNum.
                var entityList = db.prs_PersonContracts
                    .Where(i => i.IdСrewСhangePlan == idPlan)
                    .Select(i => new
                    {
                        Item = i,
                        Rank = i.C_Rank,
                        CheckList = i.prs_CheckList,
                        PersonCard = i.prs_PersonCard,
                        Qualification = i.prs_PersonCard.prs_Qualification
                    })
                    .OrderBy(i => i.Rank.SortNum).ToList();

                foreach (var entity in entityList)
                {
                    var pc = new PRS_PersonContract(entity.Item);
                    list.Add(pc);
                }
            }
            return list;
        }


        public static List<PRS_PersonContract> GetOpenContractsForPerson(int idPerson, out int totalCount)
        {
            var list = new List<PRS_PersonContract>();
            // The open check compares end dates with midnight today, so a contract that ends today
            // still counts as open.
            var today = DateTime.Today.Date;
            using (var db = MainContext.CreateCurrentContext())
            {
                var entityList = db.prs_PersonContracts
                    .Where(i => i.IdPersonCard == idPerson);

                // totalCount is taken before the open filter, so it counts all the person's
                // contracts, while the returned list holds only the open ones.
                totalCount = entityList.Count();

                entityList = entityList
                    .Where(i => i.ContractEndDate == null || i.ContractEndDate >= today);

                // Only the rank's contract duration is needed alongside each contract.
                // AsNoTracking returns entities that the context does not track.
                var entityWithRankSalaryList = entityList.Select(i => new { Item = i, СontractDuration = i.C_Rank.СontractDuration }).AsNoTracking().ToList();

                foreach (var el in entityWithRankSalaryList)
                {
                    var item = el.Item;
                    var gg = new PRS_PersonContract(item);
                    DateTime? d;
                    // Example: a start on the 1st with a duration of 30 gives a planned end on the
                    // 31st. A missing start date or duration leaves the planned end null.
                    if (item.ContractStartDate == null || el.СontractDuration == null)
                        d = null;
                    else
                        d = ((DateTime)item.ContractStartDate).AddDays((int)el.СontractDuration);
                    gg.PlannedContractEndDate = d;

                    list.Add(gg);
                }
            }
            return list;
        }

        /// <summary>
        /// Получить контракты, действующие на указанную дату.
        /// </summary>
        /// <param name="idShip"></param>
        /// <param name="checkDate"></param>
        /// <returns></returns>
        public static List<PRS_PersonContract> GetActingCrewContracts(int idShip, DateTime checkDate)
        {
            var list = new List<PRS_PersonContract>();
            // A contract is acting when it started on or before checkDate and either ends on or
            // after checkDate or has no end date. The start comparison runs in SQL, where a null
            // start date fails it.
            using (var db = MainContext.CreateCurrentContext())
            {
                // здесь дополнительная проверка на null, чтобы не показывать тех, кто не закрыт, но прикреплен к плану
                var entityList = db.prs_PersonContracts
                    .Where(i => i.IdShip == idShip)
                    .Where(i => i.ContractStartDate.Value <= checkDate)
                    .Where(i => i.ContractEndDate >= checkDate || i.ContractEndDate == null)
                    .Select(i => new
                    {
                        Item = i,
                        Rank = i.C_Rank,
                        CheckList = i.prs_CheckList,
                        PersonCard = i.prs_PersonCard,
                        plannedDateFinish = DbFunctions.AddDays((DateTime?)i.ContractStartDate.Value, (int?)i.C_Rank.СontractDuration.Value)
                    })
                    .OrderBy(i => i.Rank.SortNum)
                    .ToList();

                foreach (var item in entityList)
                {
                    var pc = new PRS_PersonContract(item.Item);
                    pc.PlannedContractEndDate = item.plannedDateFinish;
                    list.Add(pc);
                }
            }
            return list;
        }

        /// <summary>
        /// Uses the same acting-on-checkDate filter as GetActingCrewContracts, but computes no
        /// planned end. It loads rank, person card and nationality for display.
        /// </summary>
        public static List<PRS_PersonContract> GetSimpleActingCrewContracts(int idShip, int? idPlan, DateTime checkDate)
        {
            var list = new List<PRS_PersonContract>();
            using (var db = MainContext.CreateCurrentContext())
            {
                var realEntityList = db.prs_PersonContracts
                    .Where(i => i.IdShip == idShip)
                    .Where(i => i.ContractStartDate.Value <= checkDate)
                    .Where(i => i.ContractEndDate >= checkDate || i.ContractEndDate == null);
                // When a plan is given, contracts already attached to that plan are left out, so
                // the list holds only the acting crew outside the plan.
                if (idPlan != null)
                {
                    realEntityList = realEntityList
                        .Where(i => i.IdСrewСhangePlan != idPlan);
                }

                var entityList = realEntityList
                    .Select(i => new
                    {
                        Item = i,
                        Rank = i.C_Rank,
                        PersonCard = i.prs_PersonCard,
                        Nationality = i.prs_PersonCard.C_Country
                    })
                    .OrderBy(i => i.Rank.SortNum)
                    .ToList();

                foreach (var item in entityList)
                {
                    var pc = new PRS_PersonContract(item.Item);
                    list.Add(pc);
                }
            }
            return list;
        }


        /// <summary>
        /// Sums document statuses over the ship's acting crew on checkDate, using the same date
        /// filter as GetActingCrewContracts.
        /// </summary>
        public static ContractDocsCountByStatus GetCountDocsByStatusForActingCrew(int idShip, DateTime checkDate)
        {
            int totlDocsCount = 0;
            int notOverdueDocsCount = 0;
            int notificationDocsCount = 0;

            // Receive each person's counts from CountDocumentStatusForPerson. The docsCount output
            // is not added to any total.
            int docsCount;
            int tops;
            int nos;
            int mis;

            using (var db = MainContext.CreateCurrentContext())
            {
                var contracts = db.prs_PersonContracts
                    .Where(i => i.IdShip == idShip)
                    .Where(i => i.ContractStartDate.Value <= checkDate)
                    .Where(i => i.ContractEndDate >= checkDate || i.ContractEndDate == null)
                    .ToList();
                foreach (var item in contracts)
                {
                    // Called once for each acting contract. A contract without a check list passes
                    // 0 as its check list id.
                    PRS_PersonCard.CountDocumentStatusForPerson(item.IdPersonCard, item.IdRank, item.IdCheckList ?? default(int), checkDate, out docsCount, out tops, out nos, out mis);
                    // The second output adds to the total, the third to the not-overdue count and
                    // the fourth to the notification count. The constructor receives the sums in
                    // that order.
                    totlDocsCount += tops;
                    notOverdueDocsCount += nos;
                    notificationDocsCount += mis;
                }
            }
            return new ContractDocsCountByStatus(totlDocsCount, notOverdueDocsCount, notificationDocsCount);
        }


        public static List<PRS_PersonContract> GetContractsForPersonIdWithCountFiles(int idPerson)
        {
            var list = new List<PRS_PersonContract>();
            using (var db = MainContext.CreateCurrentContext())
            {
                // The file count is computed in SQL from the related file rows, so no file data is
                // loaded. The planned end is computed as in GetActingCrewContracts.
                var entityList = db.prs_PersonContracts.Where(i => i.IdPersonCard == idPerson)
                    .Select(i => new
                    {
                        Item = i,
                        Rank = i.C_Rank,
                        CheckList = i.prs_CheckList,
                        CrewChangePlan = i.prs_СrewСhangePlan,
                        plannedDateFinish = DbFunctions.AddDays((DateTime?)i.ContractStartDate.Value, (int?)i.C_Rank.СontractDuration.Value),
                        allFilesCount = i.prs_PersonContract_Files.Count
                    }).ToList();

                foreach (var item in entityList)
                {
                    var pc = new PRS_PersonContract(item.Item);
                    pc.PlannedContractEndDate = item.plannedDateFinish;
                    pc.FilesCount = item.allFilesCount;
                    list.Add(pc);
                }
            }
            return list;
        }

        /// <summary>
        /// The context is not disposed here. It is handed to the returned wrapper for editing, so
        /// it lives as long as that wrapper.
        /// </summary>
        public static PRS_PersonContract GetByIdForEdit(int id)
        {
            var db = MainContext.CreateCurrentContext();
            // Loads the check list and person card eagerly through Include paths given as strings.
            // Single throws unless exactly one row has the id.
            var entity = db.prs_PersonContracts.Include(PRS_CheckList.EntityName).Include(PRS_PersonCard.EntityName).Where(f => f.Id == id).Single();
            if (entity == null) return null;
            return new PRS_PersonContract(entity, db);
        }
        /// <summary>
        /// Returns false without loading when the contract has not been saved yet (Id not
        /// positive), or when edit mode is asked for but no current context exists.
        /// </summary>
        public bool LoadFiles(bool useForEditInCurrentContext, bool needLoadChangeInfo = false)
        {
            if (Id <= 0)
                return false;
            if (useForEditInCurrentContext && _currentContext == null)
                return false;

            var temp = new List<PRS_PersonContract_File>();
            // In edit mode the files join this contract's current context so they can be saved
            // with it. Otherwise a private context is created and disposed after loading.
            var context = useForEditInCurrentContext ? _currentContext : MainContext.CreateCurrentContext();
            // Each file's change info is loaded in the same query only when needLoadChangeInfo is
            // true.
            var entities = context.prs_PersonContract_Files.Where(f => f.IdPersonContract == Id).Select(f => new { file = f.pms_FileInfo, chInfo = needLoadChangeInfo ? f.pms_FileInfo.C_ChangeInfo : null }).ToList();
            foreach (var el in entities)
            {
                var pf = useForEditInCurrentContext ? new PRS_PersonContract_File(el.file, context) : new PRS_PersonContract_File(el.file);
                temp.Add(pf);
            }
            // Files is replaced as a whole, so any earlier list, including unsaved changes in it,
            // is dropped.
            Files = temp;
            if (!useForEditInCurrentContext)
                context.Dispose();

            return true;
        }

        /// <summary>
        /// Проверить наличие контрактов с тем же человеком и тем же планом.
        /// </summary>
        /// <param name="contract"></param>
        /// <returns></returns>
        public static bool ExistContractWithSamePersonAndPlan(PRS_PersonContract contract)
        {
            // A contract that is not on a plan can never collide, so no query is run.
            if (contract.IdСrewСhangePlan == null)
                return false;

            using (var db = MainContext.CreateCurrentContext())
            {
                IQueryable<prs_PersonContract> contracts = db.prs_PersonContracts;
                // A saved contract excludes itself so it does not match its own row. A new one,
                // with Id 0 or below, is compared against every row.
                if (contract.Id > 0)
                    contracts = contracts.Where(item => item.Id != contract.Id);
                // True if the same person already has another contract on the same plan.
                bool exist = contracts.Any(i => i.IdPersonCard == contract.IdPersonCard && i.IdСrewСhangePlan == contract.IdСrewСhangePlan);
                return exist;
            }
        }

        /// <summary>
        /// Проверить можно ли создать еще конктракт у члена экипажа.
        /// </summary>
        /// <param name="idContract"></param>
        /// <param name="idPersonCard"></param>
        /// <returns></returns>
        public static bool ExistOtherNotClosedContracts(int idContract, int idPersonCard)
        {
            using (var db = MainContext.CreateCurrentContext())
            {
                IQueryable<prs_PersonContract> contracts = db.prs_PersonContracts;
                if (idContract > 0)
                    contracts = contracts.Where(item => item.Id != idContract);
                bool exist = contracts.Any(i => i.IdPersonCard == idPersonCard && i.ContractStartDate != null && i.ContractEndDate == null);
                return exist;
            }
        }


        /// <summary>
        /// Посмотреть экипажи члена экипажа, что пересекаются с указанным контрактом по датам.
        /// </summary>
        /// <returns></returns>
        public PRS_PersonContract GetAnyContractWhichIntersectWithThis()
        {
            using (var db = MainContext.CreateCurrentContext())
            {
                IQueryable<prs_PersonContract> contracts = db.prs_PersonContracts;
                if (this.Id > 0)
                    contracts = contracts.Where(item => item.Id != this.Id);
                // Two contracts intersect when the other one ends on or after this one starts, and
                // this one either has no end or ends on or after the other one starts. Example:
                // this one runs from the 10th to the 20th and another from the 15th to the 25th;
                // 25 is on or after 10 and 20 is on or after 15, so they intersect.
                var entity = contracts.
                    Where(item => item.IdPersonCard == this.IdPersonCard)
                    .Where(item => item.ContractEndDate >= this.ContractStartDate)
                    .Where(item => this.ContractEndDate == null || this.ContractEndDate >= item.ContractStartDate)
                    .OrderBy(item => item.ContractStartDate)
                    .FirstOrDefault();
                if (entity != null)
                    return new PRS_PersonContract(entity);
                return null;
            }
        }
    }
}

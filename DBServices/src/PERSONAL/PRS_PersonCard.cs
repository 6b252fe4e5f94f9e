/*
 * Wraps one person card row and its related records: inner info, rank, qualification, country,
 * photo, ship types and attached files. Static methods read cards either as a filtered, sorted,
 * paged list or as one card with chosen relations. AddComplex and SaveComplex write the card and
 * its children in one TransactionScope, passing a shared list of used contexts to every step.
 * After the scope completes, each context accepts its changes, and each context is then released
 * on request. DeleteInTransact removes the linked rows first and then the card itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.Threading;
using System.Timers;
using System.Transactions;
using DBServices.UsualEntity;
using System.Linq.Expressions;

namespace DBServices.PERSONAL
{
    /// <summary>
    /// A changing-entity wrapper over EDM.prs_PersonCard. Scalar properties read and write the
    /// wrapped _entity directly, while related objects are held in separate wrapper fields.
    /// </summary>
    public class PRS_PersonCard : ChangingEntity<EDM.prs_PersonCard>
    {
        #region Properties

        /// <summary>
        /// Entity set and entity names passed as string paths to Include, both here and by other
        /// wrappers that load this entity.
        /// </summary>
        internal static string EntitySetName { get { return "prs_PersonCards"; } }
        internal static string EntityName { get { return "prs_PersonCard"; } }

        #region pr
        /// <summary>
        /// Each property in this region passes straight through to the wrapped row, so a change is
        /// visible on _entity at once.
        /// </summary>
        public string Name_RU
        {
            get { return _entity.Name_RU; }
            set { _entity.Name_RU = value; }
        }
        public string Name_EN
        {
            get { return _entity.Name_EN; }
            set { _entity.Name_EN = value; }
        }
        public string Surname_RU
        {
            get { return _entity.Surname_RU; }
            set { _entity.Surname_RU = value; }
        }
        public string Surname_EN
        {
            get { return _entity.Surname_EN; }
            set { _entity.Surname_EN = value; }
        }
        public string MiddleName_RU
        {
            get { return _entity.MiddleName_RU; }
            set { _entity.MiddleName_RU = value; }
        }
        public string MiddleName_EN
        {
            get { return _entity.MiddleName_EN; }
            set { _entity.MiddleName_EN = value; }
        }
        public int IdRank
        {
            get { return _entity.IdRank; }
            set { _entity.IdRank = value; }
        }
        public int? IdQualification
        {
            get { return _entity.IdQualification; }
            set { _entity.IdQualification = value; }
        }

        public int? IdCountry
        {
            get { return _entity.IdCountry; }
            set { _entity.IdCountry = value; }
        }
        public DateTime BirthDay
        {
            get { return _entity.BirthDay; }
            set { _entity.BirthDay = value; }
        }
        public string BirthPlace
        {
            get { return _entity.BirthPlace; }
            set { _entity.BirthPlace = value; }
        }

        public string BirthPlaceShort
        {
            get { return _entity.BirthPlaceShort; }
            set { _entity.BirthPlaceShort = value; }
        }
        public int Sex
        {
            get { return _entity.Sex; }
            set { _entity.Sex = value; }
        }
        #endregion

        /// <summary>
        /// Set only by the loaders or by the caller. AddComplex reads it without a null check, so
        /// it must be set before adding.
        /// </summary>
        public PRS_PersonCard_InnerInfo InnerInfo { get; set; }

        private UsualEntity.Rank _Rank;
        /// <summary>
        /// Builds the wrapper from the C_Rank navigation property on first read and caches it. A
        /// value assigned through the setter replaces the cache and is not written back to _entity.
        /// </summary>
        public UsualEntity.Rank Rank
        {
            get 
            {
                if (_Rank == null && _entity.C_Rank != null)
                    _Rank = new UsualEntity.Rank(_entity.C_Rank);
                return _Rank;
            }
            set { _Rank = value; }
        }

        private PRS_Qualification _Qualification;
        /// <summary>
        /// Built lazily only when IdQualification has a value and the navigation row is loaded.
        /// Otherwise it stays null until assigned.
        /// </summary>
        public PRS_Qualification Qualification
        {
            get
            {
                if (_Qualification == null && IdQualification.HasValue && _entity.prs_Qualification != null)
                    _Qualification = new PRS_Qualification(_entity.prs_Qualification);
                return _Qualification;
            }
            set
            {
                _Qualification = value;
            }
        }

        private Country _Nationality;
        /// <summary>
        /// Built lazily from C_Country, under the same rule as Qualification: both the foreign key
        /// and the loaded navigation row are needed.
        /// </summary>
        public Country Nationality
        {
            get
            {
                if (_Nationality == null && IdCountry.HasValue && _entity.C_Country != null)
                    _Nationality = new Country(_entity.C_Country);
                return _Nationality;
            }
            set
            {
                _Nationality = value;
            }
        }

        public PRS_PersonCardPhoto Photo { get; set; }
        public List<PRS_PersonCard_ShipType> ShipTypeList { get; set; }
        public List<PRS_PersonCard_File> FileList { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Empty card for adding. The base constructor with an id loads an existing row through
        /// loadEntityById.
        /// </summary>
        public PRS_PersonCard()
        {
            
        }
        public PRS_PersonCard(int id)
            : base(id)
        {
        }

        internal PRS_PersonCard(EDM.prs_PersonCard entity)
            :base(entity)
        { }

        /// <summary>
        /// The variant with a context keeps the card attached to that context, which
        /// GetByIdWitрSpecifiedInfo uses when useForEdit is set.
        /// </summary>
        internal PRS_PersonCard(EDM.prs_PersonCard entity, EDM.MainContext context)
            : base(entity, context)
        { }
        #endregion

        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company,
                    ChangingEntitySpecificity.ExportImportType.OneWay, false);
            }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.prs_PersonCard; }
        }
        
        /// <summary>
        /// First throws if no card has this id, so a missing id fails instead of leaving _entity
        /// null.
        /// </summary>
        protected override void loadEntityById(int id)
        {
            this._entity = _context.prs_PersonCards
                .Where(item => item.Id == id)
                .First();
        }

        /// <summary>
        /// Supplies the base class with a fresh, empty card of this type.
        /// </summary>
        internal override ChangingEntity<EDM.prs_PersonCard> GetNewChangingIC_EntityObject()
        {
            return new PRS_PersonCard();
        }
        /// <summary>
        /// Before the base save, the changed photo and every listed file prepare their file data.
        /// As a result, their data is ready when the card's own save runs inside the same
        /// transaction.
        /// </summary>
        internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
        {
            if (Photo != null && Photo.WasPropertiesValuesChanged)
                Photo.PrepareFileDataBeforSaving(true);
            if (FileList != null)
                foreach (PRS_PersonCard_File file in FileList)
                    file.PrepareFileDataBeforSaving(true);
            return base.SaveInTransact(ref listUsedContext);
        }
        /// <summary>
        /// Runs before the transaction in SaveComplex. It stamps change info on the card and on
        /// each child that stays, and drops the children being deleted from the in-memory lists.
        /// </summary>
        private void PreparePersonCardBeforeSaving(List<PRS_PersonCard_ShipType> shipTypeForDeleting,
            List<PRS_PersonCard_File> filesForDeleting, PRS_PersonCardPhoto photoForDel)
        {
            UpdateChangeInfo();
            // Inner info with Id 0 is not yet stored, so it gets no change stamp here.
            if (InnerInfo != null && InnerInfo.Id > 0)
                InnerInfo.UpdateChangeInfo();
            // A photo marked for deletion is detached from the card, so the following check skips
            // it.
            if (photoForDel != null)
                Photo = null;
            if (Photo != null && Photo.Id > 0)
                Photo.UpdateChangeInfo();
            if (ShipTypeList != null)
            {
                if (shipTypeForDeleting != null)
                    ShipTypeList.RemoveAll(f => shipTypeForDeleting.Select(i => i.Id).Contains(f.Id));
                foreach (var i in ShipTypeList)
                    i.UpdateChangeInfo();
            }
            if (FileList != null)
            {
                if (filesForDeleting != null)
                    FileList.RemoveAll(f => filesForDeleting.Select(i => i.Id).Contains(f.Id));
                foreach (var i in FileList)
                    i.UpdateChangeInfo();
            }
        }

        /// <summary>
        /// Links each new ship type to this card only when it has no card id yet (0). A non-zero
        /// IdPersonCard is kept as given. Each item is then added in the shared transaction.
        /// </summary>
        internal void AddShipTypesInTransact(List<PRS_PersonCard_ShipType> shipTypeForAddList, ref List<UsedContext> listUsedContext)
        {
            if (shipTypeForAddList == null) return;
            foreach (var shipType in shipTypeForAddList)
            {
                if (shipType.IdPersonCard == 0) shipType.IdPersonCard = this.Id;
                shipType.AddInTransact(ref listUsedContext);
            }
        }
        /// <summary>
        /// Unlike ship types, every file gets IdOwner set to this card's Id, which overwrites any
        /// earlier value.
        /// </summary>
        internal void AddFilesInTransact(List<PRS_PersonCard_File> fileForDelList, ref List<UsedContext> listUsedContext)
        {
            if (fileForDelList == null) return;
            foreach (var file in fileForDelList)
            {
                file.IdOwner = this.Id;
                file.AddInTransact(ref listUsedContext);
            }
        }
        /// <summary>
        /// Calls CheckForDelete(null) on each ship type passed in. A null list does nothing.
        /// </summary>
        internal void CheckForDeleteShipTypesInTransact(List<PRS_PersonCard_ShipType> shipTypeForDelList, ref List<UsedContext> listUsedContext)
        {
            if (shipTypeForDelList == null) return;
            foreach (var dir in shipTypeForDelList)
            {
                dir.CheckForDelete(null);
            }
        }
        /// <summary>
        /// Calls CheckForDelete(null) on each file passed in, the same way as for ship types.
        /// </summary>
        internal void CheckForDeleteFilesInTransact(List<PRS_PersonCard_File> fileForDelList, ref List<UsedContext> listUsedContext)
        {
            if (fileForDelList == null) return;
            foreach (var file in fileForDelList)
            {
                file.CheckForDelete(null);
            }
        }
        /// <summary>
        /// Loads and deletes, in this order, inner info, photos, ship types, files, documents and
        /// contracts for this card. The card row is deleted last, so no row linked to the card by
        /// its id is left pointing at it.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            var innerInfo = PRS_PersonCard_InnerInfo.GetForPersonCard(this.Id);
            foreach (var z in innerInfo)
                z.DeleteWithImitatorInTransact(ref listUsedContext);

            var photoList = PRS_PersonCardPhoto.GetForPersonCard(this.Id);
            foreach (var z in photoList)
                z.DeleteWithImitatorInTransact(ref listUsedContext);

            var shipTypeForDelList = PRS_PersonCard_ShipType.GetForPersonCard(this.Id);
            foreach (var dir in shipTypeForDelList)
                dir.DeleteWithImitatorInTransact(ref listUsedContext);

            var filesForDelList = PRS_PersonCard_File.GetForPersonCard(this.Id);
            foreach (var file in filesForDelList)
                file.DeleteWithImitatorInTransact(ref listUsedContext);

            var personDocumentForDelList = PRS_PersonDocument.GetDoсumentsForPersonCard(this.Id);
            foreach (var dir in personDocumentForDelList)
                dir.DeleteWithImitatorInTransact(ref listUsedContext);

            var personContractForDelList = PRS_PersonContract.GetContractsForPersonCard(this.Id);
            foreach (var dir in personContractForDelList)
                dir.DeleteWithImitatorInTransact(ref listUsedContext);

            base.DeleteInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Projection row for GetByConditions. It carries the card, its first inner info, rank,
        /// qualification and the computed FIO, so that one query returns everything needed to build
        /// the result wrappers.
        /// </summary>
        private class PersonCardWithFIO
        {
            public EDM.prs_PersonCard PersonCardEntity { get; set; }
            public EDM.prs_PersonCard_InnerInfo PersonCardInnerInfo { get; set; }
            public string PersonFIO { get; set; }
            public EDM.C_Rank Rank { get; set; }
            public EDM.prs_Qualification Qualification { get; set; }
        }
        
        // Выборка данных по условиям для модуля PERSON
        public static List<PRS_PersonCard> GetByConditions(List<int> idQualificationList, int? idRank, int? idShipType, 
            string FIO, DateTime? onLeaveFromDate, bool? isReady, bool? isOverLookInPlan, bool? isConsiderEmploymentEarlyTermination, 
            DateTime? documentValidUntilDate, List<int> docTypesNeedValidlId, int skipRecordsCount, int takeRecordsCount, out int totalRecordsCount)
        {
            List<PRS_PersonCard> result = new List<PRS_PersonCard>();
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                // Filters are stacked onto an IQueryable. Nothing runs on the database until Count
                // and ToList below.
                IQueryable<EDM.prs_PersonCard> query = context.prs_PersonCards;
                // An empty or null qualification list applies no filter. A non-empty list keeps
                // only cards whose qualification id is in the list, and cards with no
                // qualification are dropped.
                if (idQualificationList != null && idQualificationList.Count > 0)
                    query = query.Where(i => i.IdQualification.HasValue && idQualificationList.Contains(i.IdQualification.Value));
                if (idRank.HasValue)
                    query = query.Where(i => i.IdRank == idRank);
                // Keeps cards that have at least one linked ship type with the requested id.
                if (idShipType.HasValue)
                    query = query.Where(i => i.prs_PersonCard_ShipTypes.Where(s => s.IdShipType == idShipType).Any());

                #region FIO для того, чтобы можно было сортировать избравнное в русском порядке.
                // При обычной сортировке строки сортируются поанглийски
                var personQueryFIO = query.Select(i => new {
                    entity = i,
                    fio_RU = (i.Surname_RU ?? "") + 
                        (!String.IsNullOrEmpty(i.Name_RU) ? (!String.IsNullOrEmpty(i.Surname_RU) ? " " + i.Name_RU : i.Name_RU) : "") + 
                        (!String.IsNullOrEmpty(i.MiddleName_RU) ? (!String.IsNullOrEmpty(i.Name_RU) || !String.IsNullOrEmpty(i.Surname_RU) ? " " + i.MiddleName_RU : i.MiddleName_RU) : ""),
                    fio_EN = (i.Surname_EN ?? "") + 
                        (!String.IsNullOrEmpty(i.Name_EN) ? (!String.IsNullOrEmpty(i.Surname_EN) ? " " + i.Name_EN : i.Name_EN) : "") + 
                        (!String.IsNullOrEmpty(i.MiddleName_EN) ? (!String.IsNullOrEmpty(i.Name_EN) || !String.IsNullOrEmpty(i.Surname_EN) ? " " + i.MiddleName_EN : i.MiddleName_EN) : "")
                });
                // When the UI culture's CompareInfo matches that of en-US, the English FIO is used
                // and falls back to the Russian FIO when empty. Otherwise the order is reversed.
                // In both cases, parts are joined with single spaces and empty parts skipped: with
                // Surname S, empty Name and MiddleName M, the FIO is "S M".
                IQueryable<PersonCardWithFIO> personQuery;
                // Если приложение запущено на английском языке, то в первую очередь берётся FIO в английской раскладке,
                // иначе - в русской; при пустом FIO используется другая раскладка
                if (Thread.CurrentThread.CurrentUICulture.CompareInfo == new System.Globalization.CultureInfo("en-US").CompareInfo)
                {
                    // Both branches take the first inner info of the card, so cards with several
                    // inner info rows show only one.
                    var personQueryEN = personQueryFIO.Select(i => new PersonCardWithFIO
                    {
                        PersonCardEntity = i.entity,
                        PersonCardInnerInfo = i.entity.prs_PersonCard_InnerInfos.FirstOrDefault(),
                        Rank = i.entity.C_Rank,
                        Qualification = i.entity.prs_Qualification,
                        PersonFIO = (i.fio_EN == "") ? i.fio_RU : i.fio_EN
                    });
                    personQuery = personQueryEN;
                }
                else
                {
                    var personQueryRU = personQueryFIO.Select(i => new PersonCardWithFIO
                    {
                        PersonCardEntity = i.entity,
                        PersonCardInnerInfo = i.entity.prs_PersonCard_InnerInfos.FirstOrDefault(),
                        Rank = i.entity.C_Rank,
                        Qualification = i.entity.prs_Qualification,
                        PersonFIO = (i.fio_RU == "") ? i.fio_EN : i.fio_RU
                    });
                    personQuery = personQueryRU;
                }
                // Whitespace-only or null FIO applies no filter. Otherwise the chosen FIO must
                // contain the given text.
                if (!String.IsNullOrWhiteSpace(FIO))
                    personQuery = personQuery.Where(i => i.PersonFIO.Contains(FIO));
                #endregion

                // When onLeaveFromDate is given, isReady, isOverLookInPlan and
                // isConsiderEmploymentEarlyTermination must all have values, because .Value is
                // read. A card is kept only if none of its started contracts still runs on that
                // date. A contract counts as running if it has no end date and its rank has no or
                // zero duration. It also runs if its end, or start plus duration, falls on or
                // after the date. With early termination, the rank's early-completion days are
                // subtracted: start plus 180 minus 30 gives start plus 150 days.
                if (onLeaveFromDate.HasValue)
                {
                    // Для запрошенной даты увольнения должна подтвердиться хотябы одна досрочно подтвержденная работа
                    if (isReady.Value)
                        personQuery = personQuery.Where(i => i.PersonCardEntity.prs_PersonCard_InnerInfos.Any(j => j.ReadyWorkDate.HasValue && j.ReadyWorkDate.Value <= onLeaveFromDate.Value));

                    // В плане не должно быть неподтвержденных периодов работы
                    if (isOverLookInPlan.Value)
                        personQuery = personQuery.Where(i => !i.PersonCardEntity.prs_PersonContracts.Where(c => !c.ContractStartDate.HasValue).Any());

                    // Учитывать досрочное расторжение трудовых контрактов.
                    if (isConsiderEmploymentEarlyTermination.Value)
                        personQuery = personQuery.Where(i => !i.PersonCardEntity.prs_PersonContracts.Where(c => c.ContractStartDate.HasValue)
                                .Where(c => (c.ContractEndDate.HasValue && c.ContractEndDate >= onLeaveFromDate.Value) ||
                                        (!c.ContractEndDate.HasValue && (!c.C_Rank.СontractDuration.HasValue || c.C_Rank.СontractDuration.Value == 0)) ||
                                        (!c.ContractEndDate.HasValue && c.C_Rank.СontractDuration.HasValue && c.C_Rank.СontractDuration.Value > 0 &&
                                        !c.C_Rank.СontractCountDaysForEarlyCompletion.HasValue &&
                                        DbFunctions.AddDays(c.ContractStartDate, c.C_Rank.СontractDuration) >= onLeaveFromDate.Value) ||
                                        (!c.ContractEndDate.HasValue && c.C_Rank.СontractDuration.HasValue && c.C_Rank.СontractDuration.Value > 0 &&
                                        c.C_Rank.СontractCountDaysForEarlyCompletion.HasValue &&
                                        DbFunctions.AddDays(DbFunctions.AddDays(c.ContractStartDate, c.C_Rank.СontractDuration),
                                            -c.C_Rank.СontractCountDaysForEarlyCompletion) >= onLeaveFromDate.Value))
                                .Any());
                    else
                        personQuery = personQuery.Where(i => !i.PersonCardEntity.prs_PersonContracts.Where(c => c.ContractStartDate.HasValue)
                                .Where(c => (c.ContractEndDate.HasValue && c.ContractEndDate >= onLeaveFromDate.Value) ||
                                      (!c.ContractEndDate.HasValue && (!c.C_Rank.СontractDuration.HasValue || c.C_Rank.СontractDuration.Value == 0)) ||
                                      (!c.ContractEndDate.HasValue && c.C_Rank.СontractDuration.HasValue && c.C_Rank.СontractDuration.Value > 0 &&
                                      DbFunctions.AddDays(c.ContractStartDate, c.C_Rank.СontractDuration) >= onLeaveFromDate.Value))
                                .Any());
                }
                // Applied only when both a date and a non-empty list of document types are given.
                // The card must have exactly as many documents of the listed types as there are
                // types, so three types need three matching documents. None of them may expire
                // before the date, and documents without ValidUntilDate count as valid.
                if (documentValidUntilDate.HasValue && docTypesNeedValidlId != null && docTypesNeedValidlId.Count > 0)
                {
                    // The count is copied into a local so the query compares against a plain
                    // integer.
                    int countDocTypesNeedValid = docTypesNeedValidlId.Count;
                    personQuery = personQuery.Where(i => i.PersonCardEntity.prs_PersonDocuments.Where(d => docTypesNeedValidlId.Contains(d.IdDocumentType)).Count() == countDocTypesNeedValid);
                    personQuery = personQuery.Where(i => !i.PersonCardEntity.prs_PersonDocuments.Where(d => docTypesNeedValidlId.Contains(d.IdDocumentType))
                        .Where(d => d.ValidUntilDate.HasValue && d.ValidUntilDate < documentValidUntilDate.Value)
                        .Any());
                }
                // The total is counted on the filtered query before paging, so the caller gets the
                // full match count. With zero matches, the page query is skipped and an empty list
                // is returned.
                totalRecordsCount = personQuery.Count();
                if (totalRecordsCount > 0)
                {
                    // Sorting by the computed FIO happens in the database before Skip and Take, so
                    // pages follow name order. Rows are read without tracking.
                    List<PersonCardWithFIO> lstPersonCardWithFIO = personQuery.OrderBy(i => i.PersonFIO).Skip(skipRecordsCount).Take(takeRecordsCount).AsNoTracking().ToList();
                    foreach (PersonCardWithFIO z in lstPersonCardWithFIO)
                    {
                        // Wrappers are built without a context. Rank is always wrapped, while
                        // qualification and inner info stay null when absent.
                        PRS_PersonCard ent = new PRS_PersonCard(z.PersonCardEntity);
                        ent.Rank = new UsualEntity.Rank(z.Rank);
                        ent.Qualification = z.Qualification != null ? new PRS_Qualification(z.Qualification) : null;
                        ent.InnerInfo = z.PersonCardInnerInfo != null ? new PRS_PersonCard_InnerInfo(z.PersonCardInnerInfo) : null;
                        result.Add(ent);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns null when no card has this id. Each flag adds one relation.
        /// needLoadShipTypeList_Full reloads the ship types with their ShipType rows and replaces
        /// the list built by NotFull when both are set.
        /// </summary>
        public static PRS_PersonCard GetByIdWitрSpecifiedInfo(int id, bool needLoadInnerInfo, bool needLoadRank, bool needLoadQualification, 
            bool needLoadNationality, bool needLoadPhoto, bool needLoadShipTypeList_NotFull, bool needLoadShipTypeList_Full, 
            bool needLoadFileList, bool useForEdit)
        {
            // The context is not in a using block because it must outlive this method when
            // useForEdit is set. In that case the wrappers share it and it is never disposed here.
            EDM.MainContext context = EDM.MainContext.CreateCurrentContext();
            var query = context.prs_PersonCards.AsQueryable();

            // Include paths are the string names exposed by the related wrapper classes.
            if (needLoadInnerInfo)              query = query.Include(PRS_PersonCard_InnerInfo.EntitySetName);
            if (needLoadRank)                   query = query.Include(UsualEntity.Rank.EntityName);
            if (needLoadQualification)          query = query.Include(PRS_Qualification.EntityName);
            if (needLoadNationality)            query = query.Include(Country.EntityName);
            if (needLoadShipTypeList_NotFull)   query = query.Include(PRS_PersonCard_ShipType.EntitySetName);
            // SingleOrDefault returns null for a missing id. The context is disposed on that path,
            // since nothing will use it.
            EDM.prs_PersonCard entity = query.Where(i => i.Id == id).SingleOrDefault();
            if (entity == null)
            {
                context.Dispose();
                return null;
            }

            // With useForEdit, the card and each child wrapper receive the same context, so later
            // saves work on the entities loaded here.
            PRS_PersonCard ent = useForEdit ? new PRS_PersonCard(entity, context) : new PRS_PersonCard(entity);
            // SingleOrDefault expects at most one inner info row per card and throws if there are
            // more.
            EDM.prs_PersonCard_InnerInfo innerInfo = entity.prs_PersonCard_InnerInfos.SingleOrDefault();
            if (needLoadInnerInfo && innerInfo != null)
                ent.InnerInfo = useForEdit ? new PRS_PersonCard_InnerInfo(innerInfo, context) : new PRS_PersonCard_InnerInfo(innerInfo);

            if (needLoadShipTypeList_NotFull && entity.prs_PersonCard_ShipTypes != null)
            {
                List<PRS_PersonCard_ShipType> lst = new List<PRS_PersonCard_ShipType>();
                foreach (var z in entity.prs_PersonCard_ShipTypes)
                {
                    PRS_PersonCard_ShipType ent2 = useForEdit ? new PRS_PersonCard_ShipType(z, context) : new PRS_PersonCard_ShipType(z);
                    lst.Add(ent2);
                }
                ent.ShipTypeList = lst;
            }
            if (needLoadShipTypeList_Full)
            {
                List<EDM.prs_PersonCard_ShipType> tpList = context.prs_PersonCard_ShipTypes.Include(UsualEntity.ShipType.EntityName)
                    .Where(i => i.IdPersonCard == id).ToList();
                List<PRS_PersonCard_ShipType> lst = new List<PRS_PersonCard_ShipType>();
                foreach (var z in tpList)
                {
                    PRS_PersonCard_ShipType ent2 = useForEdit ? new PRS_PersonCard_ShipType(z, context) : new PRS_PersonCard_ShipType(z);
                    lst.Add(ent2);
                }
                ent.ShipTypeList = lst;
            }
            // File wrappers are built from the linked pms_FileInfo rows rather than from the link
            // rows themselves.
            if (needLoadFileList)
            {
                List<EDM.pms_FileInfo> tpList = context.prs_PersonCard_Files.Where(i => i.IdPersonCard == id).Select(i => i.pms_FileInfo).ToList();
                List<PRS_PersonCard_File> lst = new List<PRS_PersonCard_File>();
                foreach (var z in tpList)
                {
                    PRS_PersonCard_File ent2 = useForEdit ? new PRS_PersonCard_File(z, context) : new PRS_PersonCard_File(z);
                    lst.Add(ent2);
                }
                ent.FileList = lst;
            }
            // At most one photo row per card is expected. If one exists, its file data is loaded
            // immediately.
            if (needLoadPhoto)
            {
                EDM.pms_FileInfo photoEntity = context.prs_PersonCardPhotos.Where(i => i.IdPersonCard == id).Select(i => i.pms_FileInfo).SingleOrDefault();
                if (photoEntity != null)
                {
                    ent.Photo = useForEdit ? new PRS_PersonCardPhoto(photoEntity, context) : new PRS_PersonCardPhoto(photoEntity);
                    ent.Photo.LoadFileData();
                }
            }

            // Read-only loads release the context here, so the returned wrappers hold only
            // materialized data.
            if (!useForEdit) context.Dispose();
            return ent;
        }
        /// <summary>
        /// Calls the database routine through the context with four output parameters and copies
        /// them to the out values. Any output whose text does not parse as an int is returned as 0.
        /// </summary>
        public static void CountDocumentStatusForPerson(int idPersonCard, int idRank, int idCheckList, DateTime checkdate, 
            out int countAll, out int countOverdue, out int countNotification, out int countMissed)
        {
            int iCountAll = 0;
            int iCountOverdue = 0;
            int iCountNotification = 0;
            int iCountMissed = 0;
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                // Output parameter names must match the names the routine's import declares. Their
                // values are set only after the call returns.
                ObjectParameter p1 = new ObjectParameter("countAll", typeof(int));
                ObjectParameter p2 = new ObjectParameter("countOverdue", typeof(int));
                ObjectParameter p3 = new ObjectParameter("countNotification", typeof(int));
                ObjectParameter p4 = new ObjectParameter("countMissed", typeof(int));
                context.CountDocumentStatusForPerson(idPersonCard, idRank, idCheckList, checkdate, p1, p2, p3, p4);
                Int32.TryParse((p1.Value).ToString(), out iCountAll);
                Int32.TryParse((p2.Value).ToString(), out iCountOverdue);
                Int32.TryParse((p3.Value).ToString(), out iCountNotification);
                Int32.TryParse((p4.Value).ToString(), out iCountMissed);

            }
            countAll = iCountAll;
            countOverdue = iCountOverdue;
            countNotification = iCountNotification;
            countMissed = iCountMissed;
        }

        /// <summary>
        /// Adds the card, then its inner info, optional photo, ship types and files, all in one
        /// transaction. Every child gets this card's Id only after the card itself has been added.
        /// </summary>
        public virtual void AddComplex(List<PRS_PersonCard_File> files,List<PRS_PersonCard_ShipType> shipTypes, 
            PRS_PersonCardPhoto photo)
        {
            // If any step throws, Complete is never reached and the scope rolls back on dispose.
            // The finally block still releases every context that was used.
            using (TransactionScope scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Adding the card first gives it its Id, which the children need as their
                    // owner id.
                    this.AddInTransact(ref listUsedContext);
                    InnerInfo.IdPersonCard = this.Id;
                    InnerInfo.AddInTransact(ref listUsedContext);

                    if (photo != null)
                    {
                        photo.IdOwner = this.Id;
                        photo.AddInTransact(ref listUsedContext);
                    }

                    AddShipTypesInTransact(shipTypes, ref listUsedContext);
                    AddFilesInTransact(files, ref listUsedContext);

                    // AcceptAllChanges runs only after Complete, so the tracked entities are
                    // marked unchanged just when the transaction is set to commit.
                    scope.Complete();
                    foreach (var uc in listUsedContext)
                        ((IObjectContextAdapter)uc.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext uc in listUsedContext)
                        uc.DisposeContextOnRequest();
                }
            }
        }
        /// <summary>
        /// Returns true when the card save reports changes or when any ship types or files were
        /// added. Deletions are first removed from the in-memory lists, then checked and saved
        /// inside the transaction.
        /// </summary>
        public virtual bool SaveComplex(List<PRS_PersonCard_File> filesForAdding, List<PRS_PersonCard_File> filesForDeleting,
            List<PRS_PersonCard_ShipType> shipTypesForAdding, List<PRS_PersonCard_ShipType> shipTypesForDeleting, PRS_PersonCardPhoto photoForAdd,
            PRS_PersonCardPhoto photoForDel)
        {
            // Runs before the scope opens. The deleted children are therefore already gone from
            // ShipTypeList and FileList when SaveInTransact walks FileList.
            PreparePersonCardBeforeSaving(shipTypesForDeleting, filesForDeleting, photoForDel);
            bool hasChanges = false;
            using (TransactionScope scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // The photo and the children are checked for deletion before the card save,
                    // all in the same transaction.
                    if (photoForDel != null)
                        photoForDel.CheckForDelete(null);
                    CheckForDeleteShipTypesInTransact(shipTypesForDeleting, ref listUsedContext);
                    CheckForDeleteFilesInTransact(filesForDeleting, ref listUsedContext);

                    // The |= keeps earlier results. It calls the override above, which prepares
                    // file data before the base save.
                    hasChanges |= this.SaveInTransact(ref listUsedContext);

                    if (photoForAdd != null)
                    {
                        photoForAdd.IdOwner = this.Id;
                        photoForAdd.AddInTransact(ref listUsedContext);
                    }

                    AddShipTypesInTransact(shipTypesForAdding, ref listUsedContext);
                    AddFilesInTransact(filesForAdding, ref listUsedContext);

                    // A non-empty add list counts as a change even when the card itself had none,
                    // while an empty list adds nothing.
                    if (shipTypesForAdding != null)
                        hasChanges |= shipTypesForAdding.Count > 0;
                    if (filesForAdding != null)
                        hasChanges |= filesForAdding.Count > 0;
                    
                    // As in AddComplex, AcceptAllChanges runs only after Complete. An exception
                    // before this point rolls back the whole save.
                    scope.Complete();
                    foreach (var uc in listUsedContext)
                        ((IObjectContextAdapter)uc.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    // Contexts are released even after a failure, and each UsedContext decides
                    // whether its context is disposed.
                    foreach (UsedContext uc in listUsedContext)
                        uc.DisposeContextOnRequest();
                }

            }
            return hasChanges;
        }
        
    }
}

/*
 * Stores the link between an owner template and a spare library record, and runs the multi-step
 * database writes for that link. Each public add or delete method opens one transaction through
 * dbEntity and passes a shared UsedContext list by ref through the InTransact helpers, which
 * collect every object context they touch. After scope.Complete the method accepts changes on
 * every collected context, and a finally block hands each one to DisposeContextOnRequest. Adding
 * also creates a dependent link for each owner that PMS_RefSpareManager reports as using the
 * template owner. Deleting first removes or frees the dependent links. Concrete subclasses supply
 * the column-backed properties and the lookup of dependent links.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using DBServices.UsualEntity;
using DBServices.EDM;
using System.Data.Objects.DataClasses;
using System.Data.Objects;

namespace DBServices.PMS
{
    public abstract class PMS_TEntity_Spare : PMS_TEntity, PMS_IRefSpare
    {
        #region Properties

        /// <summary>
        /// Must be set by the caller before the Add methods run, because they cast it to
        /// PMS_TEntity to find the owners that use it.
        /// </summary>
        public PMS_ChangingEntity Owner { get; set; }

        public abstract Int32 IdSpareLib { get; set; }
        public abstract Int32 IdSpareOwner { get; set; }
        public abstract PMS_SpareLib SpareLib { get; set; }
        public abstract Decimal RequiredNumber { get; set; }
        public abstract bool IsExistRefSparesUsedThisTRefSpare();
        public abstract List<PMS_Entity_Spare> GetRefSparesUsedThisTRefSpare(bool inCommonContext);

        #endregion

        #region Base parts of constructors

        protected PMS_TEntity_Spare(String EntitySetName) : base(EntitySetName) { }

        protected PMS_TEntity_Spare(String EntitySetName, Int32 id) : base(EntitySetName, id) { }

        protected PMS_TEntity_Spare(String EntitySetName, EntityObject entity)
            : base(EntitySetName, entity) { }

        protected PMS_TEntity_Spare(String EntitySetName, EntityObject entity, MainContext listContext)
            : base(EntitySetName, entity, listContext) { }

        #endregion 

        #region Methods

        /// <summary>
        /// Passes this instance to the caller's delegate, so the caller decides how change info is
        /// recorded on it.
        /// </summary>
        public void SetChangeInfo(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            setChangeInfoMethod(this);
        }

        public void ComplateSpareLibBeforAdding(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            // Copies the Id of the library record already held in SpareLib into the link's foreign
            // key; SpareLib must not be null here.
            IdSpareLib = SpareLib.Id;
        }

        public void ComplateSpareLibBeforAdding(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod,
                                                ref List<PMS_Spare_Ship> loadingOrgoingToAddSpares, 
                                                ref List<PMS_FileInfo_Ship> loadingOrgoingToAddFiles)
        //Подгоняет SpareLib, чтобы вызвать для экземпляра метод добавления (AddInTransact)
        {
            // Delegates to the single-argument overload, which only sets IdSpareLib from SpareLib.
            ComplateSpareLibBeforAdding(setChangeInfoMethod);
        }


        private void AddSpareInTransact(ref List<UsedContext> listUsedContext)
        {
            // The library record is inserted first so that its Id exists and can be copied into
            // IdSpareLib before the link row itself is added.
            SpareLib.AddInTransact(ref listUsedContext);
            IdSpareLib = SpareLib.Id;
        }

        private void AddWithSpareInTransact(ref List<UsedContext> listUsedContext)
        {
            AddSpareInTransact(ref listUsedContext);
            AddInTransact(ref listUsedContext);
        }

        /// <summary>
        /// The library record already exists here, so only the link row is inserted; IdSpareLib
        /// must already hold that record's Id.
        /// </summary>
        private void AddWithExistedCatalogSpareFromLibInTransact(ref List<UsedContext> listUsedContext)
        {
            AddInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Builds a fresh instance of the same concrete type by reloading it from the database with
        /// the source's Id. Returns null when the source is neither PMS_TObject_Spare nor
        /// PMS_TJob_Spare.
        /// </summary>
        internal static PMS_TEntity_Spare ReloadSpare(PMS_TEntity_Spare spareSource)
        //копируется только SpareLib и Owner.
        {
            PMS_TEntity_Spare spare = null;
            if (spareSource is PMS_TObject_Spare) spare = new PMS_TObject_Spare(spareSource.Id);
            if (spareSource is PMS_TJob_Spare) spare = new PMS_TJob_Spare(spareSource.Id);

            if (spare != null)
            {
                spare.SpareLib._context = spare._context; //т.к. там устанавливается _context = null, когда id == 0
                spare.Owner = spareSource.Owner;
            }

            return spare;
        }



        /// <summary>
        /// For each owner that uses tOwner, creates one dependent link modelled on this template
        /// link, enlisting every write in listUsedContext. Example: a template used by three owners
        /// produces three dependent links.
        /// </summary>
        internal void CreateAndAddRefSparesUsedTRefSpareInTransact(PMS_TEntity tOwner, 
                                                                   PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod,
                                                                   ref List<UsedContext> listUsedContext)
        {
            List<PMS_ChangingEntity> listUsedTOwner = PMS_RefSpareManager.GetOwnersUsedTOwner( tOwner );

            foreach (PMS_ChangingEntity cEntity in listUsedTOwner )
            {
                PMS_Entity_Spare.CreateAndAddRefSpareForOwnerByTRefSpareInTransact( this, cEntity, 
                                                                                    setChangeInfoMethod, ref listUsedContext );
            }
        }


        public void AddWithSpareWithCatalogRefs(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            //На данном этапе Owner уже установлен вызывающей стороной.
            //Использовать для создания объектов открытые конструкторы(не двойные трансакции),
            //т.к. они должны быть добавлены в один context.

            using (var scope = dbEntity.CreateTransaction())
            {
                // This one list is shared by every helper call, so the loops below can accept and
                // release every context involved, even those opened deep inside helpers.
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Order matters: the library record and this link are saved before the
                    // dependent links are created from this link.
                    AddWithSpareInTransact(ref listUsedContext);
                    CreateAndAddRefSparesUsedTRefSpareInTransact(Owner as PMS_TEntity, setChangeInfoMethod, ref listUsedContext);

                    // If any step throws before Complete, disposing the scope rolls the
                    // transaction back and AcceptAllChanges is never reached. The contexts then
                    // still hold their pending changes.
                    scope.Complete();

                    foreach (var usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (var usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            } //using scope
        }



        public void AddWithExistedSpareFromLibWithCatalogRefs(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForFile,
                                                              PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        //добавляет экземпляр в базу с указанием уже существующего SpareLib (через Id).
        //По ходу изменению существующей записи в SpareLib, на которую ссылается текущий экземпляр.
        //Требует обязательного Id. 
        //setChangeInfoMethod - для записи инфы об изменении в список зависимых записей.
        {
            //На данном этапе Owner уже установлен вызывающей стороной.
            //Использовать для создания объектов открытые конструкторы(не двойные трансакции),
            //т.к. они должны быть добавлены в один context.

            using (TransactionScope scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Brings the existing library record into the same transaction first, so
                    // changes to it and the new link commit or roll back together.
                    SpareLib.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, updateChangeInfoForFile, null);

                    AddWithExistedCatalogSpareFromLibInTransact(ref listUsedContext);
                    CreateAndAddRefSparesUsedTRefSpareInTransact(Owner as PMS_TEntity, setChangeInfoMethod, ref listUsedContext);

                    scope.Complete();

                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext) usedContext.DisposeContextOnRequest();
                }
            } //using scope
        }



        public void DeleteWithRefSpare(List<PMS_Entity_Spare> refSpares) //удаляет использования из RefSpare
        {
            AttachEntityToNewContext(null); //удаляем запись в текущем контексте. null - М.б. произведена другим

            using (TransactionScope scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Dependent links are deleted before this template link, inside the same
                    // transaction.
                    PMS_Entity_Spare.DeleteSpareListInTransact(refSpares, ref listUsedContext);

                    DeleteInTransact(ref listUsedContext); //Delete the record of Spare.
                    scope.Complete();

                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext) usedContext.DisposeContextOnRequest();
                }
            } //using scope
        }

        /// <summary>
        /// An empty list returns at once, without creating a context or adding anything to
        /// listUsedContext.
        /// </summary>
        internal static void DeleteSpareListInTransact(List<PMS_TEntity_Spare> refSparesForDeleting, ref List<UsedContext> listUsedContext)
        {
            if (refSparesForDeleting.Count == 0) return;

            // Every deletion reuses the first item's context, or a newly created one if that is
            // null, so all removals are saved together.
            MainContext currentContext = refSparesForDeleting[0]._currentContext;
            if (currentContext == null) currentContext = MainEntity.CreateCurrentContext();

            foreach (PMS_TEntity_Spare refSpare in refSparesForDeleting)
            {
                refSpare.CheckForDelete_AddRemoveCommand(ref listUsedContext, currentContext);
            }

            // This save uses only DetectChangesBeforeSave, so changes are not accepted yet.
            // Registering the context below lets the caller accept them after Complete and later
            // release it.
            currentContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(currentContext, true));
        }



        internal void FreeRefSparesFromTemplInTransact(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity, 
                                                       ref List<UsedContext> listUsedContext)
        {
            // Passing true loads the dependent links in a common context before they are freed
            // from the template.
            List<PMS_Entity_Spare> refSpares = GetRefSparesUsedThisTRefSpare(true);
            PMS_Entity_Spare.FreeRefSparesFromTemplInTransact(refSpares, updateChangeInfoForEntity, ref listUsedContext);
        }

        public void DeleteAndFreeRefSparesFromTempl(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity)
        //освобождает записи из PMS_Entity_Spare, а потом удаляет текущий PMS_RefSpare
        {
            AttachEntityToNewContext(null); //удаляем запись в текущем контексте. null - М.б. произведена другим

            using (TransactionScope scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Dependent links are freed before this link is deleted, both within one
                    // transaction.
                    FreeRefSparesFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);

                    DeleteInTransact(ref listUsedContext); //Delete the record of Spare.
                    scope.Complete();

                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext) usedContext.DisposeContextOnRequest();
                }
            } //using scope
        }


        #endregion

        #region Properties


        public bool WasPropertiesValuesChanged
        {
            // Reports a change when either this link's own properties or its library record's
            // properties changed; SpareLib must not be null.
            get { return base.WasPropertiesValuesChanged || SpareLib.WasPropertiesValuesChanged; }
        }

        #endregion
    }
}

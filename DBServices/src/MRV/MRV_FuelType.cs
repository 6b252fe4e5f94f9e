/*
 * Represents a fuel type (name, short name, CO2 emission factor, note, active flag) as an editable
 * entity, with static readers for active, all and ship-assigned fuel types. Fuel types are linked
 * to ships through MRV_FuelTypeShip rows. Both ways of retiring a fuel type remove those links
 * first: DeleteInTransact deletes them within the caller's transaction, while MakeUnActive deletes
 * them and saves an inactive copy inside its own TransactionScope. Setters write into the wrapped
 * record and, except for Explanation, raise PropertyChanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel; 
using System.Transactions;
using System.Linq.Expressions;
using System.Data.Entity.Infrastructure;

namespace DBServices.MRV
{
    public class MRV_FuelType : ChangingEntity<EDM.mrv_FuelType>
    {
        #region Членство

        internal static string EntitySetName { get { return "mrv_FuelTypes"; } }
        internal static string EntityName { get { return "mrv_FuelType"; } }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name
        {
            get { return _entity.Name; }
            // The notification uses a literal property name, so renaming the property means
            // changing this string as well.
            set { _entity.Name = value; this.OnPropertyChanged(new PropertyChangedEventArgs("Name")); }
        }

        /// <summary>
        /// Краткое наименование
        /// </summary>
        public string ShortName
        {
            get { return _entity.ShortName; }
            set { _entity.ShortName = value; this.OnPropertyChanged(new PropertyChangedEventArgs("ShortName")); }
        }

        /// <summary>
        /// Коэффициент выбросов CO2 
        /// </summary>
        public decimal EmissionFactor
        {
            get { return _entity.EmissionFactor; }
            set { _entity.EmissionFactor = value; this.OnPropertyChanged(new PropertyChangedEventArgs("EmissionFactor")); }
        }

        /// <summary>
        /// Примечание
        /// </summary>
        public string Explanation
        {
            get { return _entity.Explanation; }
            // Explanation raises no change notification, unlike the other properties here, so
            // bound views are not told when it changes.
            set { _entity.Explanation = value; }
        }

        /// <summary>
        /// Признак активности
        /// </summary>
        public bool IsActive
        {
            get { return _entity.IsActive; }
            set { _entity.IsActive = value; this.OnPropertyChanged(new PropertyChangedEventArgs("IsActive")); }
        }

        #endregion Членство

        #region Редактирование сущности

        public override ChangingEntitySpecificity Specificity
        {
            // Company-managed with one-way export/import; unlike the quantity and link types, no
            // third flag is passed.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay); }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.mrv_FuelType; }
        }

        #endregion Редактирование сущности

        public MRV_FuelType()
            : base()
        { }
        public MRV_FuelType(int id)
            : base(id)
        { }
        internal MRV_FuelType(EDM.mrv_FuelType entity)
            : base(entity)
        { }
        internal MRV_FuelType(EDM.mrv_FuelType entity, EDM.MainContext context)
            : base(entity, context)
        { }
        protected override void loadEntityById(int id)
        {
            // Eager-loads the change-info record together with the fuel type; First throws
            // InvalidOperationException if no row has this id.
            _entity = _context.mrv_FuelTypes.Include(UsualEntity.ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
        }
        internal override ChangingEntity<EDM.mrv_FuelType> GetNewChangingIC_EntityObject()
        {
            return new MRV_FuelType();
        }

        #region Сохранение / удаление / восстановление данных

        /// <summary>
        /// Every ship link of this fuel type is deleted before the fuel type itself, and each
        /// deletion records its context in the same listUsedContext so all of them join the
        /// caller's transaction; the links are read through GetAllByIdFuelType in its own
        /// short-lived context.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            List<MRV_FuelTypeShip> lstFTS = MRV_FuelTypeShip.GetAllByIdFuelType(this.Id);
            foreach (MRV_FuelTypeShip fts in lstFTS)
            {
                fts.DeleteInTransact(ref listUsedContext);
            }
            // Base deletion runs last, so the fuel type is removed only after the rows that refer
            // to it.
            base.DeleteInTransact(ref listUsedContext);
        }

        #endregion Сохранение / удаление / восстановление данных

        #region Дополнительная логика

        #region Выборка данных

        public static List<MRV_FuelType> GetActiveFuelTypeList()
        {
            List<MRV_FuelType> retVal = new List<MRV_FuelType>();
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                List<EDM.mrv_FuelType> lst = context.mrv_FuelTypes
                    .Where(item => item.IsActive == true)
                    .ToList();
                foreach (EDM.mrv_FuelType item in lst)
                    retVal.Add(new MRV_FuelType(item));
            }
            return retVal;
        }

        /// <summary>
        /// Returns inactive fuel types as well; an empty table gives an empty list.
        /// </summary>
        public static List<MRV_FuelType> GetAllFuelTypeList()
        {
            List<MRV_FuelType> retVal = new List<MRV_FuelType>();
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                List<EDM.mrv_FuelType> lst = context.mrv_FuelTypes
                    .ToList();
                foreach (EDM.mrv_FuelType item in lst)
                    retVal.Add(new MRV_FuelType(item));
            }
            return retVal;
        }

        /// <summary>
        /// With a null idShip the fuel type of every link row across all ships is returned, so a
        /// type linked to three ships appears three times; with a ship id, only that ship's links
        /// are used, and a type never linked to a ship never appears.
        /// </summary>
        public static List<MRV_FuelType> GetAllAssignedToShipFuelTypeList(int? idShip)
        {
            List<MRV_FuelType> retVal = new List<MRV_FuelType>();

            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {

                IQueryable<EDM.mrv_FuelType_Ship> lstT = context.mrv_FuelType_Ships;
                if(idShip != null)
                    lstT = lstT.Where(i => i.IdShip == idShip);
                // The projected query is enumerated inside the using block, so it runs while the
                // context is still open.
                var lst1 = lstT.Select(i => i.mrv_FuelType);
                foreach (EDM.mrv_FuelType item in lst1)
                    retVal.Add(new MRV_FuelType(item));
            }
            return retVal;
        }

        #endregion Выборка данных

        #region Изменение и удаление

        /// <summary>
        /// Retires the fuel type without deleting its row. A copy attached to a fresh context is
        /// marked inactive and gets new change info. Then, in one transaction, each ship link is
        /// queued for removal and deleted before the copy is saved. Returns the SaveInTransact
        /// result; an exception leaves the scope uncompleted, so its work is rolled back when it is
        /// disposed.
        /// </summary>
        public bool MakeUnActive()
        {
            // The change is made on the copy produced by CreateSelfImitator and saved from it;
            // "as" yields null if that copy is of another type.
            MRV_FuelType clone = this.CreateSelfImitator(true) as MRV_FuelType;

            clone.AttachEntityToNewContext();
            clone.IsActive = false;

            // Change info is refreshed after the flag change and before the save, so the saved
            // record carries it.
            clone.UpdateChangeInfo();

            bool retVal = false;
            using (TransactionScope ts = this.dbEntity.CreateTransaction())
            {
                // Collects each context used during the transaction, so they can be committed and
                // released together afterwards.
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    List<MRV_FuelTypeShip> lstFTS = MRV_FuelTypeShip.GetAllByIdFuelType(this.Id);
                    foreach (MRV_FuelTypeShip fts in lstFTS)
                    {
                        // The removal command for each link is registered before that link is
                        // deleted, keyed by the link's ship id, within the same transaction.
                        RemoveCommandManager.AddRemovingCommandIfRequiredInTransact<MRV_FuelTypeShip>(fts, false, fts.IdShip, ref listUsedContext);
                        fts.DeleteInTransact(ref listUsedContext);
                    }

                    retVal = clone.SaveInTransact(ref listUsedContext);

                    // Complete marks the scope to commit when it is disposed; AcceptAllChanges
                    // then resets the tracked state of each context, which is reached only if
                    // every step above succeeded.
                    ts.Complete();

                    foreach (UsedContext uc in listUsedContext)
                        ((IObjectContextAdapter)uc.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    // Runs on success and on failure, releasing each context as far as its
                    // UsedContext requests.
                    foreach (UsedContext uc in listUsedContext)
                        uc.DisposeContextOnRequest();
                }
            }
            return retVal;
        }


        #endregion Изменение и удаление

        #endregion Дополнительная логика

    }
}

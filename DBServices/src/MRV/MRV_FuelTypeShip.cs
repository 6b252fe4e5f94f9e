/*
 * Links a fuel type to a ship, whose id may be null, as an editable entity, with static lookups by
 * ship, by fuel type and ship together, and by fuel type. MRV_FuelType calls GetAllByIdFuelType to
 * find the links it deletes when a fuel type is deleted or made inactive. Each lookup opens its
 * own context and disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib; 
using System.Transactions;
using System.Linq.Expressions;

namespace DBServices.MRV
{
    public class MRV_FuelTypeShip : ChangingEntity<EDM.mrv_FuelType_Ship>
    {
        #region Членство

        internal static string EntitySetName { get { return "mrv_FuelType_Ships"; } }
        internal static string EntityName { get { return "mrv_FuelType_Ship"; } }

        /// <summary>
        /// Id Типа топлива
        /// </summary>
        public int IdFuelType
        {
            get { return _entity.IdFuelType; }
            set
            { _entity.IdFuelType = value; RaisePropertyChanged(() => IdFuelType); }
        }

        /// <summary>
        /// Id Судна
        /// </summary>
        public int? IdShip
        {
            // Ship id is nullable; rows with no ship never match the lookups below, because those
            // always compare against a concrete ship id.
            get { return _entity.IdShip; }
            set
            { _entity.IdShip = value; RaisePropertyChanged(() => IdShip); }
        }

        /// <summary>
        /// Cache for the wrapper of the related fuel type; it is created once from a loaded
        /// navigation, and the setter replaces it without touching IdFuelType.
        /// </summary>
        private MRV_FuelType _FuelType;
        /// <summary>
        /// Тип топлива
        /// </summary>
        public MRV_FuelType FuelType
        {
            get
            {
                if (_FuelType == null && _entity.mrv_FuelType != null)
                    _FuelType = new MRV_FuelType(_entity.mrv_FuelType);
                return _FuelType;
            }
            set { _FuelType = value; RaisePropertyChanged(() => FuelType); }
        }


        
        #endregion Членство

        #region Редактирование сущности

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.mrv_FuelTypeShip; }
        }

        public override ChangingEntitySpecificity Specificity
        {
            // Company-managed, one-way export/import, with the extra true flag also used by the
            // fuel-quantity type.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, true); }
        }

        #endregion Редактирование сущности

        public MRV_FuelTypeShip()
            : base()
        { }
        public MRV_FuelTypeShip(int id)
            : base(id)
        { }
        internal MRV_FuelTypeShip(EDM.mrv_FuelType_Ship entity)
            : base(entity)
        { }
        internal MRV_FuelTypeShip(EDM.mrv_FuelType_Ship entity, EDM.MainContext context)
            : base(entity, context)
        { }
        protected override void loadEntityById(int id)
        {
            // Eager-loads the change-info record; Single throws if the id matches no row or
            // several rows.
            _entity = _context.mrv_FuelType_Ships.Include(UsualEntity.ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }
        internal override ChangingEntity<EDM.mrv_FuelType_Ship> GetNewChangingIC_EntityObject()
        {
            return new MRV_FuelTypeShip();
        }

        #region Выборка данных

        /// <summary>
        /// Returns fuel types, not links, with one entry per link row of the ship; each is built by
        /// the id-taking constructor instead of from the link's navigation record.
        /// </summary>
        public static List<MRV_FuelType> GetFuelTypeByShipIsUse(int IdShip)
        {
            List<MRV_FuelType> retVal = new List<MRV_FuelType>();
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                List<EDM.mrv_FuelType_Ship> lst = context.mrv_FuelType_Ships
                    .Where(f => f.IdShip == IdShip)
                    .ToList();
                foreach (EDM.mrv_FuelType_Ship item in lst)
                    retVal.Add(new MRV_FuelType(item.IdFuelType));
            }
            return retVal;
        }

        /// <summary>
        /// Returns a link matching both ids, or null when there is none; with no ordering, which of
        /// several duplicate links comes back is not fixed by the query.
        /// </summary>
        public static MRV_FuelTypeShip GetByIdFuelTypeByIdShip(int IdFuelType, int  IdShip)
        {
           using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                EDM.mrv_FuelType_Ship item = context.mrv_FuelType_Ships
                    .Where(f => f.IdFuelType == IdFuelType && f.IdShip == IdShip).FirstOrDefault();
                if (item != null)
                    return new MRV_FuelTypeShip(item);
                else
                    return null;
            }
        }

        /// <summary>
        /// The query is enumerated inside the using block without ToList, so it still runs before
        /// the context is disposed; a fuel type with no links gives an empty list.
        /// </summary>
        public static List<MRV_FuelTypeShip> GetAllByIdFuelType(int IdFuelType)
        {
            List<MRV_FuelTypeShip> retVal = new List<MRV_FuelTypeShip>();
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                var lst = context.mrv_FuelType_Ships
                    .Where(i => i.IdFuelType == IdFuelType);
                foreach (EDM.mrv_FuelType_Ship item in lst)
                    retVal.Add(new MRV_FuelTypeShip(item));
            }
            return retVal;
        }

        #endregion Выборка данных

    }
}

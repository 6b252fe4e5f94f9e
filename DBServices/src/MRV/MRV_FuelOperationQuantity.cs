/*
 * Wraps one stored fuel-quantity row of a fuel operation as an editable entity. Each property
 * setter writes straight into the wrapped EDM record and raises a change notification. Loading by
 * id and creating new instances of the concrete type are supplied to the ChangingEntity base
 * through the overrides below. GetAllForOperation reads every row of one operation in a
 * short-lived context and wraps each row, and FuelType wraps the related fuel-type record on first
 * access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib; 
using System.Transactions;
using System.Linq.Expressions;

namespace DBServices.MRV
{
    public class MRV_FuelOperationQuantity : ChangingEntity<EDM.mrv_FuelOperationQuantity>
    {
        #region Членство

        /// <summary>
        /// Names of the entity set and entity type kept as strings; other files in this document
        /// pass a static name of this kind to Include to eager-load a related record.
        /// </summary>
        internal static string EntitySetName { get { return "mrv_FuelOperationQuantitys"; } }
        internal static string EntityName { get { return "mrv_FuelOperationQuantity"; } }

        /// <summary>
        /// Id Операции
        /// </summary>
        public int IdFuelOperation
        {
            get { return _entity.IdFuelOperation; }
            set
            { _entity.IdFuelOperation = value; RaisePropertyChanged(() => IdFuelOperation); }
        }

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
        /// Количество топлива
        /// </summary>
        public decimal Quantity
        {
            get { return _entity.Quantity; }
            set
            { _entity.Quantity = value; RaisePropertyChanged(() => Quantity); }
        }

        /// <summary>
        /// Стоимость топлива
        /// </summary>
        public decimal? Cost
        {
            // Cost is nullable, so a quantity row may be stored without a price, while Quantity
            // always carries a value.
            get { return _entity.Cost; }
            set
            { _entity.Cost = value; RaisePropertyChanged(() => Cost); }
        }

        /// <summary>
        /// Cache for the wrapper of the related fuel type; FuelType fills it on its first read, and
        /// the setter replaces it.
        /// </summary>
        private MRV_FuelType _FuelType;
        /// <summary>
        /// Тип топлива
        /// </summary>
        public MRV_FuelType FuelType
        {
            get
            {
                // The wrapper is created only when the cache is empty and the navigation record is
                // present, so an unloaded navigation gives null; once cached, later changes to
                // _entity.mrv_FuelType are not picked up.
                if (_FuelType == null && _entity.mrv_FuelType != null)
                    _FuelType = new MRV_FuelType(_entity.mrv_FuelType);
                return _FuelType;
            }
            // Only the cached wrapper changes here; IdFuelType and the entity's own navigation are
            // not touched, so the id has to be set separately.
            set { _FuelType = value; RaisePropertyChanged(() => FuelType); }
        }


        
        #endregion Членство

        #region Редактирование сущности

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.mrv_FuelOperation_Quantity; }
        }

        public override ChangingEntitySpecificity Specificity
        {
            // Manager.Both with one-way export/import and the extra true flag; what these mean is
            // defined in ChangingEntitySpecificity.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Both, ChangingEntitySpecificity.ExportImportType.OneWay, true); }
        }

        #endregion Редактирование сущности

        public MRV_FuelOperationQuantity()
            : base()
        { }
        public MRV_FuelOperationQuantity(int id)
            : base(id)
        { }
        internal MRV_FuelOperationQuantity(EDM.mrv_FuelOperationQuantity entity)
            : base(entity)
        { }
        internal MRV_FuelOperationQuantity(EDM.mrv_FuelOperationQuantity entity, EDM.MainContext context)
            : base(entity, context)
        { }
        protected override void loadEntityById(int id)
        {
            // Single throws if no row, or more than one row, has this id; unlike the fuel-type and
            // port loaders, no change-info record is eager-loaded here.
            _entity = _context.mrv_FuelOperationQuantitys.Single(item => item.Id == id);
        }
        /// <summary>
        /// Gives a fresh instance of this concrete type to the code that calls the override, so it
        /// can create copies without knowing the type.
        /// </summary>
        internal override ChangingEntity<EDM.mrv_FuelOperationQuantity> GetNewChangingIC_EntityObject()
        {
            return new MRV_FuelOperationQuantity();
        }

        #region Выборка данных

        public static List<MRV_FuelOperationQuantity> GetAllForOperation(int idFuelOperation)
        {
            List<MRV_FuelOperationQuantity> retVal = new List<MRV_FuelOperationQuantity>();
            // ToList runs the query inside the using block, before the context is disposed; an
            // operation with no rows gives an empty list.
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                List<EDM.mrv_FuelOperationQuantity> lst = context.mrv_FuelOperationQuantitys
                    .Where (f => f.IdFuelOperation == idFuelOperation)
                    .ToList();
                foreach (EDM.mrv_FuelOperationQuantity item in lst)
                    retVal.Add(new MRV_FuelOperationQuantity(item));
            }
            return retVal;
        }

        #endregion Выборка данных

    }
}

/*
 * Keeps one ship data record holding L, Height, Width and the HOLE_X, HOLE_Y and HOLE_Z values.
 * GetCurrentShipData reads the one stored row. AddShipData replaces it by deleting the current
 * row, if there is one, and inserting the given one inside a single transaction scope. After that
 * it accepts changes on the collected contexts and disposes them.
 */
using DBServices.EDM.DYNAMICA;
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Transactions;

namespace DBServices.Dynamica
{

    public class D_ShipData :DynamicaEntity<ShipData>
    {
        internal static string EntitySetName => nameof(_context.ShipDatas);
        internal static string EntityName => nameof(ShipData);

        public override int Id { get{ return _entity.Id; } set{ _entity.Id = value; }}
        /// <summary>
        /// These properties are non-nullable decimals, unlike the table wrappers, so every field
        /// always carries a value.
        /// </summary>
        public decimal L { get { return _entity.L; } set { _entity.L = value; } }
        public decimal Height { get { return _entity.Height; } set { _entity.Height = value; } }
        public decimal Width { get { return _entity.Width; } set { _entity.Width = value; } }
        public decimal HOLE_X { get { return _entity.HOLE_X; } set { _entity.HOLE_X = value; } }
        public decimal HOLE_Y { get { return _entity.HOLE_Y; } set { _entity.HOLE_Y = value; } }
        public decimal HOLE_Z { get { return _entity.HOLE_Z; } set { _entity.HOLE_Z = value; } }



        //конструкторы, загрузка объекта по id в переменную _entity, получение нового объекта
        public D_ShipData() : base() { }
        public D_ShipData(int id) : base(id) { }
        internal D_ShipData(ShipData entity) : base(entity) { }
        protected override void loadEntityById(int id)
        {
            _entity = _context.ShipDatas.Single(item => item.Id == id);
        }
        internal override DynamicaEntity<ShipData> GetNewDynamicaEntityObject()
        {
            return new D_ShipData();
        }



        public static D_ShipData GetCurrentShipData()
        {
            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                // SingleOrDefault returns null for an empty table and throws if more than one row
                // exists, so this read depends on AddShipData keeping at most one row.
                ShipData shipData = context.ShipDatas.SingleOrDefault();
                if (shipData != null)
                    return new D_ShipData(shipData);
            }
            return null;
        }

        public static void AddShipData(D_ShipData shipData)
        {
            // Read before the scope opens; null means there is nothing to delete.
            D_ShipData currentData = GetCurrentShipData();
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> imitatorList = new List<UsedContext>();//список для двух контекстов 
                try
                {
                    if (currentData != null)
                        currentData.DeleteWithImitatorInTransact(ref imitatorList);//удаляем существующую, если есть
                    
                    // A null shipData throws here after the delete was already queued, so Complete
                    // is skipped and the delete rolls back as well.
                    shipData.AddInTransact(ref imitatorList);//добавляем новую
                    
                    // Complete comes after both steps, so the delete and the insert commit
                    // together or not at all.
                    transaction.Complete();
                    foreach (UsedContext usedContext in imitatorList)
                        (usedContext.Context as IObjectContextAdapter).ObjectContext.AcceptAllChanges();
                }
                finally //как удаление
                {
                    // Runs even on failure, so each collected context is passed to
                    // DisposeContextOnRequest.
                    foreach (UsedContext context in imitatorList)
                        context.DisposeContextOnRequest();
                    //здесь контекст отсоединяется
                }
            }
        }        
    }
}

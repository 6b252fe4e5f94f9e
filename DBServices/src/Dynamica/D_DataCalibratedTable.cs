/*
 * Wraps rows of the DataCalibratedTables set and exposes their columns as nullable decimal
 * properties that read and write the underlying entity. Each row is tied to a tank id held in
 * IdNameCalibratedTables. Each static reader opens its own context, filters by that id, wraps the
 * entities it gets and disposes the context before returning. GetForTankByLevel and
 * GetForTankByVolume return the two rows that bracket a given value, and GetMaxLevelForTank
 * returns the top row. AddDataCalibratedTable replaces a tank's whole row set inside one
 * transaction, deleting the stored rows before adding the new ones.
 */
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using DBServices.EDM.DYNAMICA;
namespace DBServices.Dynamica
{
    public class D_DataCalibratedTable : DynamicaEntity<EDM.DYNAMICA.DataCalibratedTable>
    {
        internal static string EntitySetName { get { return "DataCalibratedTables"; } }
        internal static string EntityName { get { return "DataCalibratedTable"; } }

        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }

        public decimal? LEVEL_LOWER_POINT { get { return _entity.LEVEL_LOWER_POINT; } set { _entity.LEVEL_LOWER_POINT = value; } }// НАПОЛНЕНИЕ
        public decimal? VCOMPARTMENT { get { return _entity.VCOMPARTMENT; } set { _entity.VCOMPARTMENT = value; } }// ОБЪЕМ ОТСЕКА 
        /// <summary>
        /// X, Y and Z map to the CORDINATE_CENTER_VOLUME_* columns, and S, SX and SY map to AREA
        /// and CORDINATE_CENTER_AREA_*, so queries must use the column names rather than these
        /// property names.
        /// </summary>
        public decimal? X { get { return _entity.CORDINATE_CENTER_VOLUME_X; } set { _entity.CORDINATE_CENTER_VOLUME_X = value; } }
        public decimal? Y { get { return _entity.CORDINATE_CENTER_VOLUME_Y; } set { _entity.CORDINATE_CENTER_VOLUME_Y = value; } }
        public decimal? Z { get { return _entity.CORDINATE_CENTER_VOLUME_Z; } set { _entity.CORDINATE_CENTER_VOLUME_Z = value; } }
        public decimal? IX { get { return _entity.MOMENT_INERTIA_X; } set { _entity.MOMENT_INERTIA_X = value; } }
        /// <summary>
        /// Not nullable. Every static query here filters on it, and AddDataCalibratedTable
        /// overwrites it with the tank id it is given.
        /// </summary>
        public int IdNameCalibratedTables { get { return _entity.IdNameCalibratedTables; } set { _entity.IdNameCalibratedTables = value; } }
        public decimal? S { get { return _entity.AREA; } set { _entity.AREA = value; } }
        public decimal? SX { get { return _entity.CORDINATE_CENTER_AREA_X; } set { _entity.CORDINATE_CENTER_AREA_X = value; } }
        public decimal? SY { get { return _entity.CORDINATE_CENTER_AREA_Y; } set { _entity.CORDINATE_CENTER_AREA_Y = value; } }
        public decimal? IY { get { return _entity.MOMENT_INERTIA_Y; } set { _entity.MOMENT_INERTIA_Y = value; } }

        public D_DataCalibratedTable() { }
        public D_DataCalibratedTable(int id) : base(id) { }
        /// <summary>
        /// Wraps an entity already read by one of the static queries in this class.
        /// </summary>
        internal D_DataCalibratedTable(DataCalibratedTable entity) : base(entity) { }

        /// <summary>
        /// Single throws if no row, or more than one row, has this id.
        /// </summary>
        protected override void loadEntityById(int id)
        {
            _entity = _context.DataCalibratedTables.Single(item => item.Id == id);
        }

        internal override DynamicaEntity<DataCalibratedTable> GetNewDynamicaEntityObject()
        {
            return new D_DataCalibratedTable();
        }

        /// <summary>
        /// Returns the tank's rows in no defined order, or an empty list if it has none.
        /// </summary>
        internal static List<D_DataCalibratedTable> getAllForTank(int idTank)
        {
            var result = new List<D_DataCalibratedTable>();
            using (var _context = DynamicaContext.CreateCurrentContext())
            {
                // ToList runs the query while the context is still open, before the using block
                // disposes it.
                List < DataCalibratedTable > dbItems = _context.DataCalibratedTables.Where(i =>i.IdNameCalibratedTables==idTank).ToList() ;
                foreach (var dbItem in dbItems)
                {
                    var item = new D_DataCalibratedTable(dbItem);
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns exactly two entries: first the row with the greatest LEVEL_LOWER_POINT not above
        /// level, then the row with the smallest not below it, with null in a slot that has no
        /// match. For rows at 1.0, 2.0 and 3.0, level 2.5 gives [2.0 row, 3.0 row], level 2.0 puts
        /// the 2.0 row in both slots, and level 3.5 gives [3.0 row, null]. Rows whose
        /// LEVEL_LOWER_POINT is null fail both comparisons and are never picked.
        /// </summary>
        public static List<D_DataCalibratedTable> GetForTankByLevel(int idNameCalibratedTable,decimal level)
        {
            var result = new List<D_DataCalibratedTable>();
            DataCalibratedTable dbItemLess;
            DataCalibratedTable dbItemMore;
            using (var _context = DynamicaContext.CreateCurrentContext())
            {
                var dbItemsLess = _context.DataCalibratedTables.Where(item => item.IdNameCalibratedTables == idNameCalibratedTable);
                dbItemLess = dbItemsLess.Where(item => item.LEVEL_LOWER_POINT <= level).OrderByDescending(item => item.LEVEL_LOWER_POINT).FirstOrDefault();
                // Adding null instead of nothing keeps the positions fixed: index 0 is always the
                // lower neighbour and index 1 the upper one.
                if (dbItemLess!=null)
                    result.Add(new D_DataCalibratedTable(dbItemLess));
                else result.Add(null);

                var dbItemsMore = _context.DataCalibratedTables.Where(item => item.IdNameCalibratedTables == idNameCalibratedTable);
                dbItemMore = dbItemsMore.Where(item => item.LEVEL_LOWER_POINT >= level).OrderBy(item => item.LEVEL_LOWER_POINT).FirstOrDefault();
                if (dbItemMore != null)
                    result.Add(new D_DataCalibratedTable(dbItemMore));
                else result.Add(null);
            }
            return result;
        }

        /// <summary>
        /// Runs the same two-slot search as GetForTankByLevel, but on VCOMPARTMENT. With volumes 10
        /// and 20, volume 15 yields [10 row, 20 row] and volume 5 yields [null, 10 row].
        /// </summary>
        public static List<D_DataCalibratedTable> GetForTankByVolume(int idNameCalibratedTable, decimal volume)
        {
            var result = new List<D_DataCalibratedTable>();
            DataCalibratedTable dbItemLess;
            DataCalibratedTable dbItemMore;
            using (var _context = DynamicaContext.CreateCurrentContext())
            {
                var dbItemsLess = _context.DataCalibratedTables.Where(item => item.IdNameCalibratedTables == idNameCalibratedTable);
                dbItemLess = dbItemsLess.Where(item => item.VCOMPARTMENT <= volume).OrderByDescending(item => item.VCOMPARTMENT).FirstOrDefault();
                if (dbItemLess != null)
                    result.Add(new D_DataCalibratedTable(dbItemLess));
                else result.Add(null);

                var dbItemsMore = _context.DataCalibratedTables.Where(item => item.IdNameCalibratedTables == idNameCalibratedTable);
                dbItemMore = dbItemsMore.Where(item => item.VCOMPARTMENT >= volume).OrderBy(item => item.VCOMPARTMENT).FirstOrDefault();
                if (dbItemMore != null)
                    result.Add(new D_DataCalibratedTable(dbItemMore));
                else result.Add(null);
                    
            }
            return result;
        }

        /// <summary>
        /// Returns the tank's row with the largest LEVEL_LOWER_POINT, or null when the tank has no
        /// rows. The return inside the using block still disposes the context.
        /// </summary>
        public static D_DataCalibratedTable GetMaxLevelForTank(int idNameCalibratedTable)
        {
            DataCalibratedTable dbItem;
            using (var _context = DynamicaContext.CreateCurrentContext())
            {
                    var dbItems = _context.DataCalibratedTables.Where(item => item.IdNameCalibratedTables == idNameCalibratedTable);
                    dbItem = dbItems.OrderByDescending(item => item.LEVEL_LOWER_POINT).FirstOrDefault();
                if (dbItem != null)
                    return  new D_DataCalibratedTable(dbItem);
            }
            return null;
        }
        
        /// <summary>
        /// Replaces every stored row of the tank with the given list. The current rows are read
        /// before the transaction, in a context of their own. If anything throws before Complete,
        /// the scope is disposed uncompleted and the deletions roll back along with the additions.
        /// An empty list leaves the tank with no rows.
        /// </summary>
        public static void AddDataCalibratedTable(List<D_DataCalibratedTable> table, int tankId)
        {
            var allData = D_DataCalibratedTable.getAllForTank(tankId);
            using (System.Transactions.TransactionScope scope = dbEntity.CreateTransaction())
            {
                // Passed by ref to each delete and add call, so the contexts those calls use end
                // up here and can be accepted and disposed together afterwards.
                List<UsedContext> contexts = new List<UsedContext>();
                try
                {
                    if (allData != null && allData.Count > 0)
                    {
                        foreach (var data in allData)
                        {
                            data.DeleteWithImitatorInTransact(ref contexts);
                        }
                    }
                    foreach (var data in table)
                    {
                        // Overwrites the id on the caller's objects, so any tank id they already
                        // carried is ignored.
                        data.IdNameCalibratedTables = tankId;
                        data.AddInTransact(ref contexts);
                    }
                    scope.Complete();
                    // AcceptAllChanges marks the entries each context tracks as unchanged, once
                    // the scope has been marked complete.
                    foreach (var contextItem in contexts)
                        ((IObjectContextAdapter)contextItem.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    // Runs on success and on exception alike, so contexts opened before a failure
                    // are released too.
                    foreach (var contextItem in contexts)
                        contextItem.DisposeContextOnRequest();
                }
            }

        }
       
    }
}

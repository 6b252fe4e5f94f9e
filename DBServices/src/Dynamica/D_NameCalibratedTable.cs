/*
 * Wraps rows of the NameCalibratedTables set, each linked to a group through the nullable IdGroup.
 * The readers list either all tanks ordered by name or the tanks of one group, and each opens and
 * disposes its own context. AddTankListForGroup and AddTankListForGroupOther replace a group's
 * tanks inside one transaction. AddTankListForGroupOther also adds an optional cargo variant for
 * each tank, bound to the id it is given.
 */
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using DBServices.EDM.DYNAMICA;
namespace DBServices.Dynamica
{
    public class D_NameCalibratedTable : DynamicaEntity<EDM.DYNAMICA.NameCalibratedTable>
    {
        /// <summary>
        /// D_Group also passes this string to Include as the path to a group's tanks, so it must
        /// match that navigation property name.
        /// </summary>
        internal static string EntitySetName { get { return "NameCalibratedTables"; } }
        internal static string EntityName { get { return "NameCalibratedTable"; } }

        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }
        public string Name { get { return _entity.Name; } set { _entity.Name = value; } }
        /// <summary>
        /// Nullable, and a tank with no group never matches the IdGroup filters below.
        /// </summary>
        public int? IdGroup { get { return _entity.IdGroup; } set { _entity.IdGroup = value; } }
        private List<D_DataCalibratedTable> _DataCalibratedTable { get; set; }

        public D_NameCalibratedTable() { }
        public D_NameCalibratedTable(int id) : base(id) { }
        internal D_NameCalibratedTable(NameCalibratedTable entity) : base(entity) { }

        protected override void loadEntityById(int id)
        {
            _entity = _context.NameCalibratedTables.Single(item => item.Id == id);
        }

        internal override DynamicaEntity<NameCalibratedTable> GetNewDynamicaEntityObject()
        {
            return new D_NameCalibratedTable();
        }

        /// <summary>
        /// Unlike the public GetAllForGroup, this takes a bare id and materializes the query with
        /// ToList before wrapping. The Add methods use it to find the tanks to delete.
        /// </summary>
        private static List<D_NameCalibratedTable> getAllForGroup(int idGroup)
        {
            var result = new List<D_NameCalibratedTable>();
            using (var _context = DynamicaContext.CreateCurrentContext())
            {
                List<NameCalibratedTable> dbItems = _context.NameCalibratedTables.Where(i=>i.IdGroup==idGroup).ToList();
                foreach (var dbItem in dbItems)
                {
                    var item = new D_NameCalibratedTable(dbItem);
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Sorted by Name. The query is enumerated inside the using block, so it runs before the
        /// context is disposed.
        /// </summary>
        public static List<D_NameCalibratedTable> GetAll()
        {
            var result = new List<D_NameCalibratedTable>();
            using (var _context = DynamicaContext.CreateCurrentContext())
            {
                foreach (var dbItem in _context.NameCalibratedTables.OrderBy(p => p.Name))
                    result.Add(new D_NameCalibratedTable(dbItem));
            }
            return result;
        }
        /// <summary>
        /// Reads group.Id, so group must not be null. It does not set group.Tanks; LoadTanks
        /// assigns the result.
        /// </summary>
        public static List<D_NameCalibratedTable> GetAllForGroup(D_Group group)
        {
            var result = new List<D_NameCalibratedTable>();
            using (var _context = DynamicaContext.CreateCurrentContext())
            {
                foreach (var dbItem in _context.NameCalibratedTables.Where(i=>i.IdGroup==group.Id))
                    result.Add(new D_NameCalibratedTable(dbItem));
            }
            return result;
        }

        /// <summary>
        /// Deletes every tank now stored under groupId and adds the given list with IdGroup set to
        /// groupId, all in one transaction. An empty list just empties the group, and the caller's
        /// objects get their IdGroup overwritten.
        /// </summary>
        public static void AddTankListForGroup(List<D_NameCalibratedTable> tankList, int groupId) 
        {
            var allTank = getAllForGroup(groupId);
            using (System.Transactions.TransactionScope scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> contexts = new List<UsedContext>();
                try
                {
                    if (allTank != null && allTank.Count > 0)
                    {
                        foreach (var tank in allTank)
                        {
                            tank.DeleteWithImitatorInTransact(ref contexts);
                        }
                    }
                    foreach (var tank in tankList)
                    {
                        tank.IdGroup = groupId;
                        tank.AddInTransact(ref contexts);
                    }
                    scope.Complete();
                    foreach (var contextItem in contexts)
                        ((IObjectContextAdapter)contextItem.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (var contextItem in contexts)
                        contextItem.DisposeContextOnRequest();
                }
            }
            
        }

        /// <summary>
        /// Does the same replace-all as AddTankListForGroup, but each pair may carry a cargo
        /// variant. For a pair (tank, variant), the tank is added first; the variant then takes
        /// tank.Id as read after that add, and cargoVariantDefaultId as its IdCargoVariantForShip.
        /// A pair with a null Value adds only the tank.
        /// </summary>
        public static void AddTankListForGroupOther(List<KeyValuePair<D_NameCalibratedTable,D_CargoVariantForTank>> tankList, int groupOtherId, int cargoVariantDefaultId)
        {
            var allTank = getAllForGroup(groupOtherId);
            using (System.Transactions.TransactionScope scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> contexts = new List<UsedContext>();
                try
                {
                    if (allTank != null && allTank.Count > 0)
                    {
                        foreach (var tank in allTank)
                        {
                            tank.DeleteWithImitatorInTransact(ref contexts);
                        }
                    }
                    foreach (var item in tankList)
                    {
                        D_NameCalibratedTable tank = item.Key;
                        tank.IdGroup = groupOtherId;
                        tank.AddInTransact(ref contexts);
                        D_CargoVariantForTank cargoVariant = item.Value;
                        // The cast to object makes this a plain reference check that ignores any
                        // overloaded != on D_CargoVariantForTank.
                        if ((object)cargoVariant!=null)
                        {
                            cargoVariant.IdTank = tank.Id;
                            cargoVariant.IdCargoVariantForShip = cargoVariantDefaultId;
                            cargoVariant.AddInTransact(ref contexts);
                        }
                    }
                    // The scope is completed only after every tank and variant has been added. An
                    // exception before this point leaves it uncompleted, so disposing it rolls
                    // everything back.
                    scope.Complete();
                    foreach (var contextItem in contexts)
                        ((IObjectContextAdapter)contextItem.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (var contextItem in contexts)
                        contextItem.DisposeContextOnRequest();
                }
            }

        }

        /// <summary>
        /// Returns Name, which may be null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }


    }
}

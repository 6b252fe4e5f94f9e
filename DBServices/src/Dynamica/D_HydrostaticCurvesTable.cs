/*
 * Wraps rows of the hydrostatic curves table for reading and for replacing the whole table. Each
 * read opens its own context from DynamicaContext.CreateCurrentContext and returns wrappers built
 * around the fetched rows. GetByDv brackets a requested V between the nearest stored rows, and
 * GetMaxDv returns the row with the highest V. AddHydrostaticCurvesTable loads every existing row,
 * deletes them and inserts the supplied ones inside one transaction scope. It then accepts changes
 * on each context collected along the way and hands every one of them to DisposeContextOnRequest.
 */
using DBServices.EDM.DYNAMICA;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Transactions;

namespace DBServices.Dynamica
{
    public class D_HydrostaticCurvesTable : DynamicaEntity<HydrostaticCurvesTable>
    {
        /// <summary>
        /// nameof yields the member name as a compile-time string, so these keys follow any rename
        /// of the set or entity type.
        /// </summary>
        internal static string EntitySetName => nameof(_context.HydrostaticCurvesTables);
        internal static string EntityName => nameof(HydrostaticCurvesTable);

        /// <summary>
        /// Every property reads and writes the wrapped _entity directly; the nullable decimals
        /// mirror columns that may hold no value.
        /// </summary>
        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }
        public decimal? T { get { return _entity.T; } set { _entity.T = value; } }
        public decimal? D { get { return _entity.D; } set { _entity.D = value; } }
        public decimal? V { get { return _entity.V; } set { _entity.V = value; } }
        public decimal? ZC { get { return _entity.ZC; } set { _entity.ZC = value; } }
        public decimal? XC { get { return _entity.XC; } set { _entity.XC = value; } }
        public decimal? S { get { return _entity.S; } set { _entity.S = value; } }
        public decimal? XF { get { return _entity.XF; } set { _entity.XF = value; } }
        public decimal? RB { get { return _entity.RB; } set { _entity.RB = value; } }
        public decimal? RL { get { return _entity.RL; } set { _entity.RL = value; } }
        public decimal? ZMB { get { return _entity.ZMB; } set { _entity.ZMB = value; } }
        public decimal? DELTA { get { return _entity.DELTA; } set { _entity.DELTA = value; } }
        public decimal? ALPHA { get { return _entity.ALPHA; } set { _entity.ALPHA = value; } }
        public decimal? BETTA { get { return _entity.BETTA; } set { _entity.BETTA = value; } }
        public decimal? OMEGA { get { return _entity.OMEGA; } set { _entity.OMEGA = value; } }




        //конструкторы, загрузка объекта по id в переменную _entity, получение нового объекта
        public D_HydrostaticCurvesTable() : base() { }
        public D_HydrostaticCurvesTable(int id) : base(id) { }
        internal D_HydrostaticCurvesTable(HydrostaticCurvesTable entity) : base(entity) { }
        protected override void loadEntityById(int id)
        {
            // Single throws if no row, or more than one row, has this id, so _entity is never left
            // null by a missing id.
            _entity = _context.HydrostaticCurvesTables.Single(item => item.Id == id); ;
        }
        internal override DynamicaEntity<HydrostaticCurvesTable> GetNewDynamicaEntityObject()
        {
            return new D_HydrostaticCurvesTable();
        }

        /// <summary>
        /// ToList loads every row while the context is still open, so the wrappers hold data after
        /// the using block disposes it; an empty table gives an empty list.
        /// </summary>
        private static List<D_HydrostaticCurvesTable> getAll()
        {
            var listDPanto = new List<D_HydrostaticCurvesTable>();
            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                var dbPantoList = context.HydrostaticCurvesTables.ToList();
                foreach (var dbObject in dbPantoList) { listDPanto.Add(new D_HydrostaticCurvesTable(dbObject)); }
            }
            return listDPanto;
        }


        //кастомные функции
        public static List<D_HydrostaticCurvesTable> GetByDv(decimal Dv)
        {
            // The result always has two slots: [0] is the row with the greatest V not above Dv,
            // [1] is the row with the least V not below Dv, each null when no such row exists.
            // With stored V of 100, 200 and 300: Dv 250 gives [200, 300], Dv 200 gives the V=200
            // row in both slots, Dv 50 gives [null, 100] and Dv 400 gives [300, null].
            var values = new List<D_HydrostaticCurvesTable>();

            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                HydrostaticCurvesTable minDenValue = context.HydrostaticCurvesTables.Where(item => item.V <= Dv).OrderByDescending(item => item.V).FirstOrDefault();
                if (minDenValue != null )
                    values.Add(new D_HydrostaticCurvesTable(minDenValue));
                else
                    values.Add(null);

                HydrostaticCurvesTable maxDenValue = context.HydrostaticCurvesTables.Where(item => item.V >= Dv).OrderBy(item => item.V).FirstOrDefault();
                if (maxDenValue != null)
                    values.Add(new D_HydrostaticCurvesTable(maxDenValue));
                else
                    values.Add(null);
            }
            return values;
        }

        /// <summary>
        /// Получить максимальный объем
        /// </summary>
        /// <returns>Самый большой объём</returns>
        public static D_HydrostaticCurvesTable GetMaxDv()
        {
            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                // Sorting by V descending and taking the first row picks the largest volume; an
                // empty table yields null.
                HydrostaticCurvesTable maxValue = context.HydrostaticCurvesTables.OrderByDescending(item => item.V).FirstOrDefault();
                return maxValue != null ? new D_HydrostaticCurvesTable(maxValue) : null;
            }
        }

        public static void AddHydrostaticCurvesTable(List<D_HydrostaticCurvesTable> table)
        {
            // The existing rows are read in a separate context before the transaction scope opens;
            // each is then deleted through the shared context list.
            List<D_HydrostaticCurvesTable> listBase = getAll();
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                // Collects the contexts used by the delete and add helpers, so they can all be
                // accepted and disposed together at the end.
                List<UsedContext> imitatorList = new List<UsedContext>();//список для двух контекстов 
                try
                {
                    if (listBase != null && listBase.Count > 0)
                    {
                        foreach (D_HydrostaticCurvesTable item in listBase)
                            item.DeleteWithImitatorInTransact(ref imitatorList);
                    }

                    // An empty list leaves the table empty after commit, because the deletions
                    // still run.
                    foreach (D_HydrostaticCurvesTable newPanto in table)
                    {
                        newPanto.AddInTransact(ref imitatorList);
                    }
                    // Complete only marks the scope for commit; if any delete or add throws first,
                    // the scope is disposed without it and the work rolls back.
                    transaction.Complete();
                    // AcceptAllChanges runs only after Complete, so the contexts accept their
                    // changes only on the success path.
                    foreach (UsedContext usedContext in imitatorList)
                        (usedContext.Context as IObjectContextAdapter).ObjectContext.AcceptAllChanges();
                }
                finally //как удаление
                {
                    // Runs on success and on failure alike, so DisposeContextOnRequest is called
                    // for every collected context even when the transaction aborts.
                    foreach (UsedContext context in imitatorList)
                        context.DisposeContextOnRequest();
                    //здесь контекст отсоединяется
                }
            }
        }
    }
}

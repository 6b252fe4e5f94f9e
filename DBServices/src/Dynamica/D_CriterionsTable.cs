/*
 * Wraps CriterionsTable rows, each pairing a midship draft T with a centre of gravity shift ZG,
 * both nullable. GetCriterionsValueByDraftOnMidship finds the table rows that bracket a given
 * draft. AddCriterionsTable replaces the whole table within one transaction by deleting every
 * existing row and adding each given item.
 */
using DBServices.EDM.DYNAMICA;
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Transactions;

namespace DBServices.Dynamica
{
    public class D_CriterionsTable : DynamicaEntity<CriterionsTable>
    {
        internal static string EntitySetName
        {
            get { return "CriterionsTables"; }
        }
        internal static string EntityName
        {
            get { return "CriterionsTable"; }
        }

        /// <summary>
        /// ID
        /// </summary>
        public override int Id
        {
            get { return _entity.Id; }
            set { _entity.Id = value; }
        }

        /// <summary>
        /// Осадка миделя, T [м]
        /// </summary>
        public decimal? T
        {
            get { return _entity.T; }
            set { _entity.T = value; }
        }

        /// <summary>
        /// Смещение ЦТ, Zg [м]
        /// </summary>
        public decimal? ZG
        {
            get { return _entity.ZG; }
            set { _entity.ZG = value; }
        }

        public D_CriterionsTable() : base() { }
        public D_CriterionsTable(int id) : base(id) { }
        internal D_CriterionsTable(CriterionsTable entity) : base(entity) { }

        /// <summary>
        /// Загрузка объекта по идентификатору
        /// </summary>
        /// <param name="id"></param>
        protected override void loadEntityById(int id)
        {
            // Single throws if the id matches no row or matches several.
            _entity = _context.CriterionsTables.Where(item => item.Id == id).Single();
        }

        internal override DynamicaEntity<CriterionsTable> GetNewDynamicaEntityObject()
        {
            return new D_CriterionsTable();
        }

        private static List<D_CriterionsTable> getAll()
        {
            List<D_CriterionsTable> result = new List<D_CriterionsTable>();

            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                // Reads every row while the context is open; the context is disposed before the
                // list is returned.
                List<CriterionsTable> entities = context.CriterionsTables.ToList();

                foreach (CriterionsTable entity in entities)
                {
                    D_CriterionsTable item = new D_CriterionsTable(entity);
                    result.Add(item);
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns exactly two entries: [0] is the row with the largest T not above the
        /// draft, and [1] is the row with the smallest T not below it; either is null when no such
        /// row exists. For example, with rows T = 2.0, 3.0 and 4.0, draft 3.5 gives [3.0, 4.0],
        /// draft 3.0 gives the 3.0 row twice, draft 5.0 gives [4.0, null] and draft 1.0 gives
        /// [null, 2.0].
        /// </summary>
        public static List<D_CriterionsTable> GetCriterionsValueByDraftOnMidship(decimal DraftOnMidship)
        {
            List<D_CriterionsTable> result = new List<D_CriterionsTable>();

            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                CriterionsTable entityT1 = context.CriterionsTables.Where(item => item.T <= DraftOnMidship ).OrderByDescending(item => item.T).FirstOrDefault();
                if (entityT1 != null)
                    result.Add(new D_CriterionsTable(entityT1));
                else
                    result.Add(null);

                CriterionsTable entityT2 = context.CriterionsTables.Where(item => item.T >= DraftOnMidship).OrderBy(item => item.T).FirstOrDefault();
                if (entityT2 != null)
                    result.Add(new D_CriterionsTable(entityT2));
                else
                    result.Add(null);
            }

            return result;
        }

        public static void AddCriterionsTable(List<D_CriterionsTable> table)
        {
            // Rows to delete are read before the transaction scope opens.
            var all = getAll();

            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                var contexts = new List<UsedContext>();
                try
                {

                    if (all != null && all.Count > 0)
                    {
                        foreach (D_CriterionsTable item in all)
                            item.DeleteWithImitatorInTransact(ref contexts);
                    }

                    foreach (D_CriterionsTable item in table)
                    {
                        item.AddInTransact(ref contexts);
                    }

                    // Reached only if all deletes and adds succeeded; otherwise disposing the
                    // scope rolls the work back.
                    transaction.Complete();

                    // Marks the tracked entries in each used context as unchanged.
                    foreach (UsedContext ctx in contexts)
                        ((IObjectContextAdapter)ctx.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    // Disposes each collected context whether or not the work succeeded.
                    foreach (UsedContext ctx in contexts)
                        ctx.DisposeContextOnRequest();
                }
            }
        }
    }
}

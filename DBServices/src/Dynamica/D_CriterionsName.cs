/*
 * Wraps the CriterionsName entity, exposing its id and name and using the name as its string form.
 * GetAllCriterionsName returns every row ordered by id. AddCriterionsName replaces the whole set
 * in one transaction: existing rows are read first, each is deleted, and then each given item is
 * added. One shared list of used contexts is accepted and disposed at the end.
 */
using DBServices.EDM.DYNAMICA;
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Transactions;

namespace DBServices.Dynamica
{
    public class D_CriterionsName : DynamicaEntity<CriterionsName>
    {
        internal static string EntitySetName
        {
            get { return "CriterionsNames"; }
        }
        internal static string EntityName
        {
            get { return "CriterionsName"; }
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
        ///Критерий
        /// </summary>
        public string Name
        {
            get { return _entity.Name; }
            set { _entity.Name = value; }
        }

        public D_CriterionsName() : base() { }
        public D_CriterionsName(int id) : base(id) { }
        internal D_CriterionsName(CriterionsName entity) : base(entity) { }

        /// <summary>
        /// Загрузка объекта по идентификатору
        /// </summary>
        /// <param name="id"></param>
        protected override void loadEntityById(int id)
        {
            // Single throws when no row, or more than one, has this id.
            _entity = _context.CriterionsNames.Where(item => item.Id == id).Single();
        }

        internal override DynamicaEntity<CriterionsName> GetNewDynamicaEntityObject()
        {
            return new D_CriterionsName();
        }

        private static List<D_CriterionsName> getAll()
        {
            List<D_CriterionsName> result = new List<D_CriterionsName>();

            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                // The list is fully read inside the using block, and the context is disposed
                // afterwards.
                List<CriterionsName> entities = context.CriterionsNames.ToList();

                foreach (CriterionsName entity in entities)
                {
                    D_CriterionsName item = new D_CriterionsName(entity);
                    result.Add(item);
                }
            }

            return result;
        }

        public static List<D_CriterionsName> GetAllCriterionsName()
        {
            List<D_CriterionsName> result = new List<D_CriterionsName>();

            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                // Ordering by Id gives callers a stable order; the query is enumerated directly
                // while the context is still open.
                foreach (CriterionsName entity in context.CriterionsNames.OrderBy(p => p.Id))
                    result.Add(new D_CriterionsName(entity));
            }

            return result;
        }

        public static void AddCriterionsName(List<D_CriterionsName> table)
        {
            // A snapshot of the current rows is taken before the transaction starts, and only
            // these rows are deleted.
            var all = getAll();

            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                var contexts = new List<UsedContext>();
                try
                {

                    if (all != null && all.Count > 0)
                    {
                        foreach (D_CriterionsName item in all)
                            item.DeleteWithImitatorInTransact(ref contexts);
                    }

                    foreach (D_CriterionsName item in table)
                    {
                        item.AddInTransact(ref contexts);
                    }

                    // If a delete or add throws, this line is skipped and disposing the scope
                    // rolls the work back.
                    transaction.Complete();

                    foreach (UsedContext ctx in contexts)
                        ((IObjectContextAdapter)ctx.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    // Disposes every context collected so far, on success or on failure.
                    foreach (UsedContext ctx in contexts)
                        ctx.DisposeContextOnRequest();
                }
            }
        }


        public override string ToString()
        {
            // Returns Name as is, so a row without a name gives null here.
            return Name;
        }
    }
}

/*
 * Wraps the ConstantCargo entity so its name, weight, type and Mx/My/Mz moments can be read and
 * set through properties that forward to the underlying entity object. Single rows are loaded by
 * id, and GetAll reads the whole table into wrappers. AddConstantCargoList replaces the table's
 * full contents: it reads every existing row first, then inside one transaction deletes each of
 * them and adds each item of the given list. One list of used contexts is shared across all those
 * calls.
 */
using DBServices.EDM.DYNAMICA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Transactions;


namespace DBServices.Dynamica
{
   public class  D_ConstantCargo : DynamicaEntity<ConstantCargo>
    {
        internal static string EntitySetName
        {
            get { return "ConstantCargoes"; }
        }
        internal static string EntityName
        {
            get { return "ConstantCargo"; }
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
        /// Наименование
        /// </summary>
        public string Name
        {
            get { return _entity.Name; }
            set { _entity.Name = value; }
        }

        /// <summary>
        /// Масса, т
        /// </summary>
        public decimal Weight
        {
            get { return _entity.Weight; }
            set { _entity.Weight = value; }
        }


        /// <summary>
        /// Mx
        /// </summary>
        public decimal MOMENT_X
        {
            get { return _entity.MOMENT_X; }
            set { _entity.MOMENT_X = value; }
        }

        /// <summary>
        /// My
        /// </summary>
        public decimal MOMENT_Y
        {
            get { return _entity.MOMENT_Y; }
            set { _entity.MOMENT_Y = value; }
        }

        /// <summary>
        /// Mz
        /// </summary>
        public decimal MOMENT_Z
        {
            get { return _entity.MOMENT_Z; }
            set { _entity.MOMENT_Z = value; }
        }

        /// <summary>
        /// Тип
        /// </summary>
        public int? Type
        {
            get { return _entity.Type; }
            set { _entity.Type = value; }
        }


        public D_ConstantCargo() : base() { }
        public D_ConstantCargo(int id) : base(id) { }
        internal D_ConstantCargo(ConstantCargo entity) : base(entity) { }

        /// <summary>
        /// Загрузка объекта по идентификатору
        /// </summary>
        /// <param name="id"></param>
        protected override void loadEntityById(int id)
        {
            // Single throws unless exactly one row has this id, so a missing id surfaces as an
            // exception rather than as a null entity.
            _entity = _context.ConstantCargoes.Where(item => item.Id == id).Single();
        }

        internal override DynamicaEntity<ConstantCargo> GetNewDynamicaEntityObject()
        {
            return new D_ConstantCargo();
        }

        /// <summary>
        /// Получение списка объектов
        /// </summary>
        /// <returns></returns>
        private static List<D_ConstantCargo> getAll()
        {
            List<D_ConstantCargo> result = new List<D_ConstantCargo>();

            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                // The whole table is materialized with ToList before the using block disposes the
                // context, so the returned wrappers hold entities whose context is already closed.
                List<ConstantCargo> entities = context.ConstantCargoes.ToList();

                foreach (ConstantCargo entity in entities)
                {
                    D_ConstantCargo item = new D_ConstantCargo(entity);
                    result.Add(item);
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the same query as getAll with no ordering, so rows come back in whatever order the
        /// database returns; an empty table gives an empty list, never null.
        /// </summary>
        public static List<D_ConstantCargo> GetAll()
        {
            List<D_ConstantCargo> result = new List<D_ConstantCargo>();

            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                List<ConstantCargo> entities = context.ConstantCargoes.ToList();

                foreach (ConstantCargo entity in entities)
                {
                    result.Add(new D_ConstantCargo(entity));
                }
            }

            return result;
        }

        public static void AddConstantCargoList(List<D_ConstantCargo> table)
        {
            // Existing rows are read before the transaction scope opens, and the delete step works
            // from this snapshot.
            var all = getAll();

            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                var contexts = new List<UsedContext>();
                try
                {

                    if (all != null && all.Count > 0)
                    {
                        foreach (D_ConstantCargo item in all)
                            item.DeleteWithImitatorInTransact(ref contexts);
                    }

                    // Throws if table is null; an empty table leaves the set empty after the
                    // deletes.
                    foreach (D_ConstantCargo item in table)
                    {
                        item.AddInTransact(ref contexts);
                    }

                    // Complete only marks the scope as successful and the commit happens when the
                    // scope is disposed; if any delete or add throws first, Complete is skipped
                    // and the scope rolls back.
                    transaction.Complete();

                    // AcceptAllChanges marks the tracked entries of each collected context as
                    // unchanged once the work is done.
                    foreach (UsedContext ctx in contexts)
                        ((IObjectContextAdapter)ctx.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    // Runs even on failure, so every context gathered so far goes through
                    // DisposeContextOnRequest.
                    foreach (UsedContext ctx in contexts)
                        ctx.DisposeContextOnRequest();
                }
            }
        }
    }
}

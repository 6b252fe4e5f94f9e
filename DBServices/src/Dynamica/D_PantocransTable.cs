/*
 * Wraps rows of the pantocrans table, each holding a Grade, a Value and a draft T.
 * GetPantocransByDraftOnMidship finds the nearest stored drafts below and above a requested draft.
 * For each of them it returns every row, ordered by Grade, and adds a zero-grade starting point
 * when one is missing. AddPantocransTable replaces all rows with a supplied list inside one
 * transaction scope, using the same delete, add, complete, accept and dispose sequence as the
 * hydrostatic curves wrapper.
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
    public class D_PantocransTable : DynamicaEntity<PantocransTable>
    {
        internal static string EntitySetName => nameof(_context.PantocransTables);
        internal static string EntityName => nameof(PantocransTable);

        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }
        public int? Grade { get { return _entity.Grade; } set { _entity.Grade = value; } }
        public decimal? Value { get { return _entity.Value; } set { _entity.Value = value; } }
        public decimal? T { get { return _entity.T; } set { _entity.T = value; } }



        //конструкторы, загрузка объекта по id в переменную _entity, получение нового объекта
        public D_PantocransTable() : base() { }
        public D_PantocransTable(int id) : base(id) { }
        internal D_PantocransTable(PantocransTable entity) : base(entity) { }
        protected override void loadEntityById(int id)
        {
            // Single throws when the id matches no row or several rows.
            _entity = _context.PantocransTables.Single(item => item.Id == id); ;
        }
        internal override DynamicaEntity<PantocransTable> GetNewDynamicaEntityObject()
        {
            return new D_PantocransTable();
        }

        /// <summary>
        /// ToList materialises all rows before the context is disposed; an empty table yields an
        /// empty list.
        /// </summary>
        private static List<D_PantocransTable> getAll()
        {
            var listDPanto = new List<D_PantocransTable>();
            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                var dbPantoList = context.PantocransTables.ToList();
                foreach (var dbObject in dbPantoList)
                {
                    D_PantocransTable d_Panto = new D_PantocransTable(dbObject);
                    listDPanto.Add(d_Panto);
                }
            }
            return listDPanto;
        }


        public static List<List<D_PantocransTable>> GetPantocransByDraftOnMidship(decimal DraftOnMidship)
        {
            List<D_PantocransTable> valuesBow = new List<D_PantocransTable>();
            List<D_PantocransTable> valuesStern = new List<D_PantocransTable>();

            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                // T1 is the row with the nearest stored draft at or below DraftOnMidship; only its
                // T is used to select the whole group.
                var T1 = context.PantocransTables.Where(item => item.T <= DraftOnMidship).OrderByDescending(item => item.T).FirstOrDefault();
                if (T1 != null)
                {
                    // Fetches every row that shares that draft, sorted by Grade, so the list forms
                    // one curve in ascending grade.
                    var PantoDataT1 = context.PantocransTables.Where(item => item.T == T1.T).OrderBy(item => item.Grade);
                    foreach (var item in PantoDataT1)
                        valuesBow.Add(new D_PantocransTable(item));

                    // The list cannot be empty here, because T1 itself has T equal to T1.T. When
                    // the lowest grade is not 0, an unsaved point (Grade 0, Value 0) is prepended,
                    // so grades 10, 20, 30 become 0, 10, 20, 30.
                    if (valuesBow[0].Grade != 0)
                        valuesBow.Insert(0, new D_PantocransTable() { T = T1.T, Value = 0, Grade = 0 });
                }
                else
                    valuesBow = null;


                // Mirrors the lower search, taking the nearest draft at or above DraftOnMidship;
                // when the requested draft equals a stored T, both lists hold the same rows.
                var T2 = context.PantocransTables.Where(item => item.T >= DraftOnMidship).OrderBy(item => item.T).FirstOrDefault();
                if (T2 != null)
                {
                    var PantoDataT2 = context.PantocransTables.Where(item => item.T == T2.T).OrderBy(item => item.Grade);
                    foreach (var item in PantoDataT2)
                        valuesStern.Add(new D_PantocransTable(item));

                    if (valuesStern[0].Grade != 0)
                        valuesStern.Insert(0, new D_PantocransTable() { T = T2.T, Value = 0, Grade = 0 });
                }
                else
                    valuesStern = null;

            }

            // Always two entries, lower draft first; an entry is null rather than empty when no
            // stored draft lies on that side, so a draft below every stored T gives [null, list].
            return new List<List<D_PantocransTable>>() { valuesBow, valuesStern };
        }


        public static void AddPantocransTable(List<D_PantocransTable> table)
        {
            // The current rows are read in their own context before the scope opens; each is then
            // deleted inside it.
            List<D_PantocransTable> listBase = getAll();
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> imitatorList = new List<UsedContext>();//список для двух контекстов 
                try
                {
                    if (listBase != null && listBase.Count > 0) 
                    { 
                        foreach (D_PantocransTable item in listBase) 
                            item.DeleteWithImitatorInTransact(ref imitatorList); 
                    }

                    foreach (D_PantocransTable newPanto in table)
                    {
                        newPanto.AddInTransact(ref imitatorList);
                    }
                    // If any delete or add throws before this point, the scope is disposed without
                    // Complete and nothing is committed.
                    transaction.Complete();
                    foreach (UsedContext usedContext in imitatorList)
                        (usedContext.Context as IObjectContextAdapter).ObjectContext.AcceptAllChanges();
                }
                finally //как удаление
                {
                    // Reached on both paths, so every collected context is passed to
                    // DisposeContextOnRequest.
                    foreach (UsedContext context in imitatorList)
                        context.DisposeContextOnRequest();
                    //здесь контекст отсоединяется
                }
            }
        }
    }
}

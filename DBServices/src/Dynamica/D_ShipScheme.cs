/*
 * Stores named ship schemes as byte arrays and replaces the whole set at once. GetAll reads every
 * scheme, ordered by Id, into wrappers. AddSchemeList deletes all current rows and adds the
 * supplied list within one transaction scope. It accepts changes on the collected contexts only
 * after the scope is completed, and passes them to DisposeContextOnRequest on every path.
 */
using DBServices.EDM.DYNAMICA;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Transactions;

namespace DBServices.Dynamica
{
    public class D_ShipScheme : DynamicaEntity<ShipScheme>
    {
        internal static string EntitySetName => nameof(_context.ShipSchemes);
        internal static string EntityName => nameof(ShipScheme);

        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }
        public string SchemeName { get { return _entity.SchemeName; } set { _entity.SchemeName = value; } }
        /// <summary>
        /// The getter and setter pass the same array reference through, so changing the returned
        /// array's contents changes the wrapped entity's data.
        /// </summary>
        public byte[] SchemeData { get { return _entity.SchemeData; } set { _entity.SchemeData = value; } }



        //конструкторы, загрузка объекта по id в переменную _entity, получение нового объекта
        public D_ShipScheme() : base() { }
        public D_ShipScheme(int id) : base(id) { }
        internal D_ShipScheme(ShipScheme entity) : base(entity) { }
        protected override void loadEntityById(int id)
        {
            _entity = _context.ShipSchemes.Single(item => item.Id == id);
        }
        internal override DynamicaEntity<ShipScheme> GetNewDynamicaEntityObject()
        {
            return new D_ShipScheme();
        }



        public static List<D_ShipScheme> GetAll()
        {
            var values = new List<D_ShipScheme>();
            using (DynamicaContext context = DynamicaContext.CreateCurrentContext())
            {
                // Ordering by Id gives callers a stable order; the query is enumerated completely
                // before the context is disposed.
                foreach (ShipScheme item in context.ShipSchemes.OrderBy(p => p.Id))
                    values.Add(new D_ShipScheme(item));
            }
            return values;
        }

        public static void AddSchemeList(List<D_ShipScheme> schemeList)
        {
            // The existing schemes are read in their own context before the scope opens, then
            // deleted one by one inside it.
            List<D_ShipScheme> listBase = GetAll();
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> imitatorList = new List<UsedContext>();//список для двух контекстов 
                try
                {
                    if (listBase != null && listBase.Count > 0)
                    {
                        foreach (D_ShipScheme item in listBase)
                            item.DeleteWithImitatorInTransact(ref imitatorList);
                    }

                    // Inserts follow the order of schemeList; an empty list clears the table,
                    // since the deletes still run.
                    foreach (D_ShipScheme newSchema in schemeList)
                    {
                        newSchema.AddInTransact(ref imitatorList);
                    }
                    // Complete marks the scope to commit only once every delete and insert has
                    // succeeded; an exception before it rolls everything back.
                    transaction.Complete();
                    foreach (UsedContext usedContext in imitatorList)
                        (usedContext.Context as IObjectContextAdapter).ObjectContext.AcceptAllChanges();
                }
                finally //как удаление
                {
                    // Runs on success and on failure, so every collected context reaches
                    // DisposeContextOnRequest.
                    foreach (UsedContext context in imitatorList)
                        context.DisposeContextOnRequest();
                    //здесь контекст отсоединяется
                }
            }
        }
    }
}

/*
 * Wraps a row of the dms_smsDocument_Ship_NotVisible set, which pairs an SMS document id with an
 * optional ship id, as a change-tracked entity whose setters raise change notifications.
 * AddComplex applies a batch of additions and deletions inside one transaction scope. It shares
 * one list of used contexts across every per-item call, accepts the changes on those contexts only
 * after the scope is completed, and hands them back for disposal whatever happens. The static
 * queries each open their own context and read rows by document, by ship and document, or all at
 * once. They return ships, wrappers or document ids.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using DBServices.DMS.MemoMonitoring;
using DBServices.DMS.RMDocument.Reports;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.DMS
{
    public class DMS_SmsDocumentShipNotVisible : ChangingEntity<dms_smsDocument_Ship_NotVisible>
    {
        #region entity repository property

        #region property names for entity repository

        internal static string EntitySetName { get { return "dms_smsDocument_Ship_NotVisibles"; } }
        internal static string EntityName { get { return "dms_smsDocument_Ship_NotVisible"; } }

        #endregion

        public int IdSmsDocument { get { return _entity.IdSmsDocument; } set { _entity.IdSmsDocument = value; RaisePropertyChanged(() => IdSmsDocument); } }
        /// <summary>
        /// IdShip is nullable. GetShipsByDocumentNotVisible skips null values, and
        /// GetByIdShipByIdDoc cannot match them.
        /// </summary>
        public int? IdShip { get { return _entity.IdShip; } set { _entity.IdShip = value; RaisePropertyChanged(() => IdShip); } }

        #region Ссылки на другие сущности
        DMS_SmsDocument _SmsDocument;
        /// <summary>
        /// The getter wraps the navigation entity on first read and caches the wrapper. While the
        /// navigation is null, it returns null. The setter only replaces the cached wrapper and
        /// raises the notification; it leaves _entity.dms_smsDocument and IdSmsDocument unchanged.
        /// </summary>
        public DMS_SmsDocument SmsDocument { get { if (_SmsDocument == null && _entity.dms_smsDocument != null) _SmsDocument = new DMS_SmsDocument(_entity.dms_smsDocument); return _SmsDocument; } set { _SmsDocument = value; RaisePropertyChanged(() => SmsDocument); } }
        #endregion
        #endregion

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.dms_smsDocumentShipNotVisible; } }
        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                // Differs from the file-info variants only in its final flag, which is true here.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, true);
            }
        }

        public DMS_SmsDocumentShipNotVisible() : base() { }
        public DMS_SmsDocumentShipNotVisible(int id) : base(id) { }

        internal DMS_SmsDocumentShipNotVisible(dms_smsDocument_Ship_NotVisible entity) : base(entity) { }
        internal DMS_SmsDocumentShipNotVisible(dms_smsDocument_Ship_NotVisible entity, MainContext context) : base(entity, context) { }

        protected override void loadEntityById(int id)
        {
            // The Include eagerly loads the change-info navigation named by
            // ChangeInfoRecord.EntityName. Single throws if no row, or more than one row, has this
            // id.
            _entity = _context.dms_smsDocument_Ship_NotVisibles.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }
        internal override ChangingEntity<dms_smsDocument_Ship_NotVisible> GetNewChangingIC_EntityObject()
        {
            return new DMS_SmsDocumentShipNotVisible();
        }

        /// <summary>
        /// The receiver's own data is not used, only the two lists. Either list may be null and is
        /// then skipped. Additions are processed before deletions.
        /// </summary>
        public virtual void AddComplex(List<DMS_SmsDocumentShipNotVisible> add_items, List<DMS_SmsDocumentShipNotVisible> delete_items)
        {
            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                // Passed by ref to every per-item call, so each call can record the context it
                // worked in for the acceptance and disposal steps below.
                var context = new List<UsedContext>();
                try
                {
                    if (add_items != null)
                    {
                        foreach (var a_item in add_items)
                        {
                            a_item.AddInTransact(ref context);
                        }
                    }
                    if (delete_items != null)
                    {
                        foreach (var d_item in delete_items)
                        {
                            // The removal-command manager is called with the item and its IdShip
                            // before the row is deleted, so both steps fall inside the same
                            // transaction scope.
                            RemoveCommandManager.AddRemovingCommandIfRequiredInTransact(d_item, false, d_item.IdShip, ref context);
                            d_item.DeleteInTransact(ref context);
                        }
                    }

                    // If any add or delete throws, Complete is never reached, the scope rolls back
                    // on disposal and no context accepts its changes. AcceptAllChanges runs only
                    // after Complete has been called.
                    ts.Complete();
                    foreach (var item in context)
                        ((IObjectContextAdapter)item.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    // Runs on both the success path and the exception path, passing each recorded
                    // context to DisposeContextOnRequest.
                    foreach (var item in context)
                        item.DisposeContextOnRequest();
                }
            }
        }
        public static List<Ship> GetShipsByDocumentNotVisible(int IdSmsDoc)
        {
            List<Ship> returnShips = new List<Ship>();
            List<dms_smsDocument_Ship_NotVisible> allByID;
            using (MainContext db = MainContext.CreateCurrentContext())
            {
                allByID = db.dms_smsDocument_Ship_NotVisibles.Where(f => f.IdSmsDocument == IdSmsDoc).ToList();
                // Rows with a null IdShip are skipped. For example, three rows with ship ids 5,
                // null and 8 give two Ship objects, built from ids 5 and 8.
                foreach (var itemByID in allByID)
                    if (itemByID.IdShip != null)
                        returnShips.Add(new Ship((int)itemByID.IdShip));
            }
            return returnShips;
        }
        public static List<DMS_SmsDocumentShipNotVisible> GetAllByIdDoc(int IdSmsDoc)
        {
            List<DMS_SmsDocumentShipNotVisible> smsDocShipNVs = new List<DMS_SmsDocumentShipNotVisible>();
            IQueryable<dms_smsDocument_Ship_NotVisible> allByID;
            using (MainContext db = MainContext.CreateCurrentContext())
            {
                // The query is deferred. It executes when the foreach enumerates it, which happens
                // inside the using block before disposal. The wrappers receive only the entity,
                // without this context.
                allByID = db.dms_smsDocument_Ship_NotVisibles.Where(i => i.IdSmsDocument == IdSmsDoc);
                foreach (var itemByID in allByID)
                    smsDocShipNVs.Add(new DMS_SmsDocumentShipNotVisible(itemByID));
            }
            return smsDocShipNVs;
        }
        public static List<int> GetDocumentsIdByShipNotVisible()
        {
            var listByIdDoc = new List<int>();
            using (var dbContext = MainContext.CreateCurrentContext())
            {
                // Loads every row in the set. An id repeats once per row, so a document with rows
                // for three ships appears three times in the result.
                var list = dbContext.dms_smsDocument_Ship_NotVisibles.ToList();
                foreach (var item in list)
                    listByIdDoc.Add(item.IdSmsDocument);
            }
            return listByIdDoc;
        }
        public static DMS_SmsDocumentShipNotVisible GetByIdShipByIdDoc(int IdShip, int IdSmsDoc)
        {
            dms_smsDocument_Ship_NotVisible findDocnShip;
            using (MainContext db = MainContext.CreateCurrentContext())
            {
                // Takes the first matching row, or null. The nullable IdShip is compared with a
                // non-null int, so rows with a null ship never match. Returning from inside the
                // using block still disposes the context.
                findDocnShip = db.dms_smsDocument_Ship_NotVisibles.Where(f => f.IdSmsDocument == IdSmsDoc && f.IdShip == IdShip).FirstOrDefault();
                if (findDocnShip != null)
                    return new DMS_SmsDocumentShipNotVisible(findDocnShip);
            }
            return null;
        }
    }
}

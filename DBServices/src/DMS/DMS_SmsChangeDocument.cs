/*
 * Represents one recorded change to an SMS document as a changeable entity over
 * dms_smsChangeDocument, with its columns exposed as notifying properties and the related document
 * wrapped on demand. Static queries list the changes of a document, optionally limited to a window
 * on LastDate. AddComplex saves a change together with its document files in one transaction. It
 * prepares the files, deletes those marked for removal, inserts the change, attaches and inserts
 * new files and saves the existing ones. After Complete it accepts changes on every context the
 * steps collected and disposes them.
 */
using DBServices.EDM;
using DBServices.UsualEntity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;

namespace DBServices.DMS
{
    public class DMS_SmsChangeDocument : ChangingEntity<dms_smsChangeDocument>
    {
        #region Fields

        /// <summary>
        /// Cached wrapper for the related document, built on the first read of SmsDocument.
        /// </summary>
        DMS_SmsDocument _SmsDocument;
        #endregion

        #region DB

        /// <summary>
        /// The new modifier hides the base class's static of the same name, so lookups through this
        /// class get this entity set.
        /// </summary>
        internal new static string EntitySetName
        {
            get { return "dms_smsChangeDocuments"; }
        }

        internal new static string EntityName
        {
            get { return "dms_smsChangeDocument"; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Описание изменения в документе
        /// </summary>
        public string Description
        {
            get { return _entity.Description; }
            set
            {
                _entity.Description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        /// <summary>
        /// Номер измененного документа в системе, где он был отредактирован
        /// </summary>
        public string VersionNumber
        {
            get { return _entity.VersionNumber; }
            set
            {
                _entity.VersionNumber = value;
                RaisePropertyChanged(() => VersionNumber);
            }
        }

        /// <summary>
        /// Дата изменения документа в системе, где он был отредактирован
        /// </summary>
        public DateTime VersionDate
        {
            get { return _entity.VersionDate; }
            set
            {
                _entity.VersionDate = value;
                RaisePropertyChanged(() => VersionDate);
            }
        }

        /// <summary>
        /// Дата изменения в текущей системе
        /// </summary>
        public DateTime LastDate
        {
            get { return _entity.LastDate; }
            set
            {
                _entity.LastDate = value;
                RaisePropertyChanged(() => LastDate);
            }
        }

        /// <summary>
        /// Id документа к которому привязано изменение
        /// </summary>
        public int IdSmsDocument
        {
            get { return _entity.IdSmsDocument; }
            set
            {
                _entity.IdSmsDocument = value;
                RaisePropertyChanged(() => IdSmsDocument);
            }
        }

        /// <summary>
        /// ДОкумент к которому привязано изменение
        /// </summary>
        public DMS_SmsDocument SmsDocument
        {
            get
            {
                // The wrapper is created once, and only when the entity's navigation is loaded;
                // otherwise the getter returns null or the value set earlier.
                if (_SmsDocument == null && _entity.dms_smsDocument != null)
                    _SmsDocument = new DMS_SmsDocument(_entity.dms_smsDocument);

                return _SmsDocument;
            }
            set
            {
                // Replaces only the cached wrapper; IdSmsDocument and the entity's navigation stay
                // unchanged.
                _SmsDocument = value;
                RaisePropertyChanged(() => SmsDocument);
            }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.dms_smsChangeDocument; }
        }

        public override ChangingEntitySpecificity Specificity
        {
            // Company-managed and one-way for export and import, unlike the ship-managed, two-way
            // document file links.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false); }
        }
        #endregion

        #region Constructors

        public DMS_SmsChangeDocument()
            : base()
        {
        }

        public DMS_SmsChangeDocument(int id)
            : base(id)
        {

        }

        internal DMS_SmsChangeDocument(dms_smsChangeDocument entity)
            : base(entity)
        { }

        internal DMS_SmsChangeDocument(dms_smsChangeDocument entity, MainContext context)
            : base(entity, context)
        { }

        #endregion

        #region Methods

        protected override void loadEntityById(int id)
        {
            // Loads the change-info record together with the row; Single throws if no row has this
            // id.
            _entity = _context.dms_smsChangeDocuments
                        .Include(ChangeInfoRecord.EntityName)
                        .Single(item => item.Id == id);
        }

        internal override ChangingEntity<dms_smsChangeDocument> GetNewChangingIC_EntityObject()
        {
            return new DMS_SmsChangeDocument();
        }

        internal void AddDocFilesInTransact(List<DMS_SmsDocumentFileInfo> files, ref List<UsedContext> listUsedContext)
        {
            // A null list adds nothing, and an empty list falls through the loop the same way.
            if (files == null)
                return;
            foreach (DMS_SmsDocumentFileInfo file in files)
            {
                // Each file is pointed at this change's document before it is inserted, which
                // overwrites any owner it already had.
                file.IdOwner = IdSmsDocument;

                file.AddInTransact(ref listUsedContext);
            }
        }

        internal void CheckForDeleteDocFilesInTransact(List<DMS_SmsDocumentFileInfo> files, ref List<UsedContext> listUsedContext)
        {
            if (files != null)
            {
                foreach (var file in files)
                {
                    // Records the removal command before the file is deleted; both calls share
                    // listUsedContext, so their contexts are later accepted and disposed together.
                    RemoveCommandManager.AddRemovingCommandForEachShipThatRequiredInTransact(file, ref listUsedContext);
                    file.DeleteWithImitatorInTransact(ref listUsedContext);
                }
            }
        }

        public static List<DMS_SmsChangeDocument> GetAllByIdDoc(int docId, DateTime dateFrom, DateTime dateTo)
        {
            List<DMS_SmsChangeDocument> result = new List<DMS_SmsChangeDocument>();
            using (MainContext db = MainContext.CreateCurrentContext())
            {
                // Both bounds are inclusive on LastDate, so a dateTo set to midnight leaves out
                // changes made later that same day.
                var query = db.dms_smsChangeDocuments.Where(i => i.IdSmsDocument == docId).Where(i => i.LastDate >= dateFrom && i.LastDate <= dateTo);
                // The query runs while it is being iterated, so all wrapping must finish before
                // the context is disposed.
                foreach (var i in query)
                {
                    result.Add(new DMS_SmsChangeDocument(i));
                }
            }
            return result;
        }

        public static List<DMS_SmsChangeDocument> GetAllByIdDoc(int docId)
        {
            List<DMS_SmsChangeDocument> result = new List<DMS_SmsChangeDocument>();
            using (MainContext db = MainContext.CreateCurrentContext())
            {
                var query = db.dms_smsChangeDocuments.Where(i => i.IdSmsDocument == docId);
                foreach (var i in query)
                {
                    result.Add(new DMS_SmsChangeDocument(i));
                }
            }
            return result;
        }

        public virtual void AddComplex(List<DMS_SmsDocumentFileInfo> filesForAdding,
                                  List<DMS_SmsDocumentFileInfo> filesForDeleting,
                                  List<DMS_SmsDocumentFileInfo> files)
        {
            // Change info and file data are prepared before the transaction opens, so this work is
            // outside it.
            if (files != null)
            {
                foreach (DMS_SmsDocumentFileInfo file in files)
                {
                    file.UpdateChangeInfo();
                    file.PrepareFileDataBeforSaving(true);
                }
            }

            using (var scope = dbEntity.CreateTransaction())
            {
                var useCont = new List<UsedContext>();
                try
                {
                    // Deletions run first, then this change is inserted, then the new files are
                    // attached to IdSmsDocument and inserted.
                    CheckForDeleteDocFilesInTransact(filesForDeleting, ref useCont);

                    AddInTransact(ref useCont);

                    AddDocFilesInTransact(filesForAdding, ref useCont);
                    // SaveInTransact is called through the first element of files, and only when
                    // the list has at least one element.
                    if (files != null && files.Count != 0)
                        files.FirstOrDefault().SaveInTransact(ref useCont);

                    // If any step above throws, Complete is skipped, the transaction is not
                    // committed and no context accepts its changes.
                    scope.Complete();

                    // Changes are accepted on each collected context only after Complete has been
                    // reached, so tracked state is marked saved only for committed work.
                    foreach (var item in useCont)
                    {
                        ((IObjectContextAdapter)item.Context).ObjectContext.AcceptAllChanges();
                    }
                }
                finally
                {
                    // Runs on success and on failure alike, so every context gathered by the steps
                    // is handed to DisposeContextOnRequest.
                    foreach (var item in useCont)
                    {
                        item.DisposeContextOnRequest();
                    }
                }
            }
        }
        #endregion
    }
}

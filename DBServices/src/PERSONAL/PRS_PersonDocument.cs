/*
 * Wraps a person-document database row (prs_PersonDocument) in a ChangingEntity whose properties
 * read and write straight through to that row, and adds static queries that look documents up by
 * person card, partition, type or contract. Each static query opens its own MainContext, reads the
 * rows into memory and wraps them without handing over the context, which is disposed when the
 * query returns. GetDocsForContract can narrow a contract's documents to its check list and rank,
 * then calls CalculateDocumentStatus for each document; that method runs a database procedure to
 * set IsOverdue and IsNotification. Deleting a document first deletes its linked file records.
 * ContractDocsCountByStatus is a separate holder of three nullable counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;


using DBServices.EDM;

namespace DBServices.PERSONAL
{
    public class PRS_PersonDocument : ChangingEntity<prs_PersonDocument>
    {
        /// <summary>
        /// Cached wrapper for the document type, filled on first read of DocumentType or by its
        /// setter.
        /// </summary>
        private PRS_DocumentType _DocumentType;

        #region entity name for context

        /// <summary>
        /// Entity set and entity type names as strings; the matching name from PRS_DocumentType is
        /// passed to Include below, where it also serves as the navigation path.
        /// </summary>
        internal static string EntitySetName { get { return "prs_PersonDocuments"; } }
        internal static string EntityName { get { return "prs_PersonDocument"; } }
        #endregion

        /// <summary>
        /// These properties keep no state of their own, so each read or write goes directly to the
        /// wrapped entity.
        /// </summary>
        public int IdPersonCard { get { return _entity.IdPersonCard; } set { _entity.IdPersonCard = value; } }
        public int IdDocumentType { get { return _entity.IdDocumentType; } set { _entity.IdDocumentType = value; } }
        public string SeriesNumber { get { return _entity.SeriesNumber; } set { _entity.SeriesNumber = value; } }
        public string IssuePlace { get { return _entity.IssuePlace; } set { _entity.IssuePlace = value; } }
        public DateTime? IssueDate { get { return _entity.IssueDate; } set { _entity.IssueDate = value; } }
        public DateTime? ValidUntilDate { get { return _entity.ValidUntilDate; } set { _entity.ValidUntilDate = value; } }

        #region navigation

        /// <summary>
        /// Wraps the loaded navigation entity on first read and reuses that wrapper afterwards. If
        /// the navigation was not loaded, it returns null and tries again on the next read. The
        /// setter only replaces the cached wrapper; it does not change IdDocumentType or the
        /// entity's navigation.
        /// </summary>
        public PRS_DocumentType DocumentType { get { if (_DocumentType == null && _entity.prs_DocumentType != null) _DocumentType = new PRS_DocumentType(_entity.prs_DocumentType); return _DocumentType; } set { _DocumentType = value; } }

        #endregion

        #region Specificity

        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                // Builds a new settings object on every read: company manager, one-way
                // export/import, and the third argument true.
                return new ChangingEntitySpecificity(
                    ChangingEntitySpecificity.Manager.Company,
                    ChangingEntitySpecificity.ExportImportType.OneWay,
                    true);
            }
        }

        #endregion

        public override EntityTypeVariant EntityType
        {
            get
            {
                // Tags this wrapper as the prs_PersonDocument entity kind.
                return EntityTypeVariant.prs_PersonDocument;
            }
        }

        // Данные из базы
        #region DataBase data

        /// <summary>
        /// Истек ли срок действия документа
        /// </summary>
        /// <remarks>При рассчетах учитывался список проверки карты сотрудника.</remarks>
        public bool IsOverdue { get; private set; }

        /// <summary>
        /// Необходимо ли уведомление для документа
        /// </summary>
        /// <remarks>При рассчетах учитывался список проверки карты сотрудника.</remarks>
        public bool IsNotification { get; private set; }

        #endregion

        #region Constructors
        public PRS_PersonDocument() : base() { }
        public PRS_PersonDocument(int id) : base(id) { }
        internal PRS_PersonDocument(prs_PersonDocument entity) : base(entity) { }
        internal PRS_PersonDocument(prs_PersonDocument entity, MainContext context) : base(entity, context) { }
        #endregion

        #region methods

        /// <summary>
        /// Reads from the _context held by the instance; First throws InvalidOperationException
        /// when no row has this id.
        /// </summary>
        protected override void loadEntityById(int id)
        {
            _entity = (from item in _context.prs_PersonDocuments
                       where item.Id == id
                       select item).First();
        }

        /// <summary>
        /// Supplies a blank instance of this concrete type where the base class asks for a new
        /// object.
        /// </summary>
        internal override ChangingEntity<prs_PersonDocument> GetNewChangingIC_EntityObject()
        {
            return new PRS_PersonDocument();
        }

        #region DELETE

        /// <summary>
        /// Deletes the linked file records before the document, passing the same context list, so
        /// no link row is left pointing at a deleted document.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            List<PRS_PersonDocument_File> links = PRS_PersonDocument_File.GetFilesForDocument(Id);
            foreach (PRS_PersonDocument_File link in links)
            {
                link.DeleteWithImitatorInTransact(ref listUsedContext);
            }

            base.DeleteInTransact(ref listUsedContext);
        }

        #endregion

        #endregion

        /// <summary>
        /// Получить список документов раздела и количество файлов в каждом из них
        /// </summary>
        public static Dictionary<PRS_PersonDocument, int> GetPersonDoсumentsByPartitionWithFilesCount(int personCardId, int partition)
        {
            Dictionary<PRS_PersonDocument, int> result = new Dictionary<PRS_PersonDocument, int>();

            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Builds a single query that projects each matching document together with the
                // count of its linked file rows, so the counting happens in the database.
                // Documents are filtered by person card and by the Partition of their type. For
                // example, a document with three files maps to 3 and one with no files maps to 0.
                var docsAndFilesCount = from i in context.prs_PersonDocuments where i.IdPersonCard == personCardId && i.prs_DocumentType.Partition == partition select new { entity = i, filesCount = i.prs_PersonDocument_Files.Count() };

                foreach (var item in docsAndFilesCount)
                {
                    // The one-argument constructor is used, so the wrapper does not keep the
                    // context that the using block disposes.
                    PRS_PersonDocument finalItem = new PRS_PersonDocument(item.entity);
                    result.Add(finalItem, item.filesCount);
                }
            }

            return result;
        }

        /// <summary>
        /// Получить список всех документов для указанной карты сотрудника
        /// </summary>
        public static List<PRS_PersonDocument> GetDoсumentsForPersonCard(int personCardId)
        {

            List<PRS_PersonDocument> result = new List<PRS_PersonDocument>();

            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // ToList reads every row before the context is disposed; a card with no documents
                // gives an empty list.
                List<prs_PersonDocument> docs = (from i in context.prs_PersonDocuments where i.IdPersonCard == personCardId select i).ToList();

                foreach (prs_PersonDocument item in docs)
                {
                    PRS_PersonDocument finalItem = new PRS_PersonDocument(item);
                    result.Add(finalItem);
                }
            }

            return result;
        }

        /// <summary>
        /// Получить документ по типу для указанного контракта
        /// </summary>
        /// <returns>Будет возвращен null, если документ по указанному типу не найден</returns>
        public static PRS_PersonDocument GetDocumentByTypeForContract(PRS_PersonContract contract, int docTypeId)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {

                PRS_PersonDocument result;

                try
                {
                    // Single throws InvalidOperationException both when no document of this type
                    // exists and when there is more than one, so the catch below turns either case
                    // into null. Only contract.IdPersonCard is read; a null contract throws
                    // NullReferenceException, which this catch does not handle.
                    prs_PersonDocument prsDoc = (from i in context.prs_PersonDocuments where i.IdPersonCard == contract.IdPersonCard && i.IdDocumentType == docTypeId select i).Single();
                    result = new PRS_PersonDocument(prsDoc);
                }
                catch (InvalidOperationException)
                {
                    result = null;
                }

                return result;
            }
        }

        /// <summary>
        /// Получить документы для контракта с вычисленными признаками истечения срока и уведомления
        /// </summary>
        /// <param name="contract">контракт</param>
        /// <param name="checkDate">дата проверки</param>
        /// <param name="onlyInCheckList">только документы из чек-листа контракта</param>
        public static List<PRS_PersonDocument> GetDocsForContract(PRS_PersonContract contract, DateTime checkDate, bool onlyInCheckList = false)
        {
            List<PRS_PersonDocument> result = new List<PRS_PersonDocument>();

            using (MainContext context = MainContext.CreateCurrentContext())
            {
                bool isOverdue;
                bool isNotification;

                // Eagerly loads each document's type, so DocumentType on the returned objects
                // works after the context has been disposed.
                var docsQuery = from i in context.prs_PersonDocuments.Include(PRS_DocumentType.EntityName)
                                where i.IdPersonCard == contract.IdPersonCard
                                select i;

                // When onlyInCheckList is true and the contract has no check list, the query is
                // set to null and the method returns an empty list. Otherwise the subquery keeps
                // only documents whose type appears in that check list's items for the contract's
                // rank.
                if (onlyInCheckList)
                {
                    //итоговый список документов формируется только из тех которые есть в чек-листе с указанным индексом и ранком                    
                    if (contract.IdCheckList != null)
                    {
                        docsQuery = from i in docsQuery
                                    where ((from j in context.prs_CheckListItems where j.IdCheckList == contract.IdCheckList && j.IdRank == contract.IdRank select j.IdDocumentType).Contains(i.IdDocumentType))
                                    select i;
                    }
                    else
                        docsQuery = null;
                }



                if (docsQuery != null)
                {
                    //список документов           
                    List<prs_PersonDocument> docs = docsQuery.ToList();

                    foreach (prs_PersonDocument item in docs)
                    {

                        PRS_PersonDocument finalItem = new PRS_PersonDocument(item);

                        #region вычисляем is_notification и is_overdue

                        // Makes one procedure call per document, and each call opens its own
                        // context; a missing check list is passed as 0. With five documents, this
                        // means one list query plus five procedure calls.
                        CalculateDocumentStatus(finalItem.Id, contract.IdRank, contract.IdCheckList ?? 0, checkDate, out isOverdue, out isNotification);
                        finalItem.IsOverdue = isOverdue;
                        finalItem.IsNotification = isNotification;
                        #endregion

                        result.Add(finalItem);
                    } 
                }
            }
            
            return result;
        }

        /// <summary>
        /// Вычисляем статус докуметна. (возвращает через out-параметры)
        /// </summary>
        /// <param name="idDocument">данные документа</param>
        /// <param name="idRank">ранк документа</param>
        /// <param name="idCheckList">индекс чек-листа в котором проверяется документ</param>
        /// <param name="checkdate">дата проверки</param>
        private static void CalculateDocumentStatus(int idDocument, int idRank, int idCheckList, DateTime checkdate, out bool isOverdue, out bool isNotification)
        {
            int _isOverdue = 0;
            int _isNotification = 0;
            
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // All three output parameters are declared as int; isNotMissed must be supplied to
                // the procedure call, but its value is never read here.
                ObjectParameter _overdueParam = new ObjectParameter("isOverdue", typeof(int));
                ObjectParameter _notificationParam = new ObjectParameter("isNotification", typeof(int));
                ObjectParameter _notMissedParam = new ObjectParameter("isNotMissed", typeof(int));

                context.CalcDocumentStatus(idDocument, idRank, idCheckList, checkdate, _overdueParam, _notificationParam, _notMissedParam);
                        
                // Parses the outputs through ToString; if a value does not parse, TryParse sets
                // the variable to 0 and the flag becomes false.
                Int32.TryParse(_overdueParam.Value.ToString(), out _isOverdue);
                Int32.TryParse(_notificationParam.Value.ToString(), out _isNotification);  

                // Any positive result counts as true: 1 gives true, while 0 or a negative value
                // gives false.
                isOverdue = _isOverdue > 0;
                isNotification = _isNotification > 0;
            }
        }


    }

    #region структура ContractDocsCountByStatus

    /// <summary>
    /// Mutable value type with three nullable counts, so an unset count (null) can be told apart
    /// from a count of zero; default(ContractDocsCountByStatus) has all three set to null.
    /// </summary>
    public struct ContractDocsCountByStatus
    {
        public int? overdue;
        public int? notification;
        public int? missed;

        /// <summary>
        /// Assigns the arguments by position: x to overdue, y to notification, z to missed.
        /// </summary>
        public ContractDocsCountByStatus(int? x, int? y, int? z)
        {
            overdue = x;
            notification = y;
            missed = z;
        }
    }

    #endregion
}

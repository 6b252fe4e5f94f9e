/*
 * Wraps a dms_smsPartition row, a numbered partition that SMS documents belong to, as a
 * change-tracked entity. Property setters write into the wrapped _entity and then raise change
 * notifications. Loading by id pulls the row together with its change-info record. Deleting a
 * partition first deletes every document found in it and then the partition itself. Static helpers
 * read all partitions sorted by Number and check whether a Number is already taken.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.Services;
using DBServices.UsualEntity;

namespace DBServices.DMS
{
    /// <summary>
    /// The generic argument binds this wrapper to the dms_smsPartition entity type, which the base
    /// class keeps in _entity.
    /// </summary>
    public class DMS_SmsPartition : ChangingEntity<dms_smsPartition>
    {
        #region СВОЙСТВА

        #region STATIC

        /// <summary>
        /// Имя набора сущностей в релевентной БД.
        /// </summary>
        internal static string EntitySetName
        {
            get
            {
                return "dms_smsPartitions";
            }
        }

        /// <summary>
        /// Имя сущности в релевантной БД.
        /// </summary>
        internal static string EntityName
        {
            get
            {
                return "dms_smsPartition";
            }
        }

        #endregion

        /// <summary>
        /// Элемент структуры.
        /// </summary>
        public string Name_rus
        {
            get
            {
                return _entity.Name_rus;
            }
            set
            {
                _entity.Name_rus = value;
                // The value is stored on _entity before the notification, so listeners already
                // read the new name; Name_en and Number follow the same order.
                RaisePropertyChanged(() => Name_rus);
            }
        }

        /// <summary>
        /// Элемент структуры.
        /// </summary>
        public string Name_en
        {
            get
            {
                return _entity.Name_en;
            }
            set
            {
                _entity.Name_en = value;
                RaisePropertyChanged(() => Name_en);
            }
        }

        /// <summary>
        /// Элемент структуры.
        /// </summary>
        public string Number
        {
            get
            {
                return _entity.Number;
            }
            set
            {
                _entity.Number = value;
                RaisePropertyChanged(() => Number);
            }
        }

        public List<DMS_SmsDocument> SmsDocuments { get; set; }

        /// <summary>
        /// Спецификация экземпляра.
        /// </summary>
        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.dms_smsPartition; }
        }

        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                // A new specificity object is built on every read: managed at company level,
                // one-way export/import, with the third flag set to false.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company,
                                                     ChangingEntitySpecificity.ExportImportType.OneWay,
                                                     false);
            }
        }

        #endregion

        #region ЭКЗЕМПЛЯР

        /// <summary>
        /// Конструктор.
        /// </summary>
        public DMS_SmsPartition()
        {
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="id"></param>
        public DMS_SmsPartition(int id)
            : base(id)
        {
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="entity"></param>
        internal DMS_SmsPartition(dms_smsPartition entity)
            : base(entity)
        {
        }


        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="entity"></param>
        internal DMS_SmsPartition(dms_smsPartition entity, MainContext context)
            : base(entity, context)
        {
        }

        /// <summary>
        /// Выполняет загрузку раздела по идентификатору из контекста данных.
        /// </summary>
        protected override void loadEntityById(int id)
        {
            // Single throws when no row has this id. The Include eagerly loads the navigation
            // named by ChangeInfoRecord.EntityName along with the partition.
            _entity = _context.dms_smsPartitions
                                            .Include(ChangeInfoRecord.EntityName)
                                            .Single(item => item.Id == id);
        }

        #endregion

        #region REALIZATION

        /// <summary>
        /// Supplies a blank instance of the same wrapper type to the base class.
        /// </summary>
        internal override ChangingEntity<dms_smsPartition> GetNewChangingIC_EntityObject()
        {
            return new DMS_SmsPartition();
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Documents are looked up fresh by this partition's Id rather than through
            // SmsDocuments. An empty partition yields an empty list and the loop does nothing.
            List<DMS_SmsDocument> documentsInPartition = DMS_SmsDocument.GetAllByPartition(this.Id);
            foreach (DMS_SmsDocument document in documentsInPartition)
            {
                // Passing the same listUsedContext by ref lets each document deletion add its
                // contexts to the shared list for this transaction.
                document.DeleteWithImitatorInTransact(ref listUsedContext);
            }
            // Runs after the loop, so the partition row is deleted only after all of its documents
            // have been handled.
            base.DeleteInTransact(ref listUsedContext);
        }

        #endregion

        #region СТАТИЧЕСКИЕ МЕТОДЫ

        /// <summary>
        /// Возвращает список всех разделов, отсортированный по номеру.
        /// </summary>
        /// <returns>Список разделов.</returns>
        public static List<DMS_SmsPartition> GetAll()
        {
            List<DMS_SmsPartition> result = new List<DMS_SmsPartition>();

            DbSet<dms_smsPartition> query;
            // Every row is enumerated and wrapped inside the using block, so all data is in memory
            // before the context is disposed.
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                query = context.dms_smsPartitions;
                foreach (dms_smsPartition item in query) result.Add(new DMS_SmsPartition(item)) ;
            }

            //сортировка
            List<DMS_SmsPartition> resultSorted = result.OrderBy(i => i.Number, new MultipleNumberComparer()).ToList();

            return resultSorted;
        }

        /// <summary>
        /// существует ли уже раздел с таким же номером
        /// исключается раздел с номером idpartition (полезно для редактирования)
        /// </summary>
        public static bool IsExistPartitionWithSameNumber(string number, int idpartition)
        {
            // idpartition excludes one row from the check. For example, when partition 5 is edited
            // to number "2.1", the result is true only if some other partition already has "2.1".
            // An id that matches no row checks every partition.
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                return context.dms_smsPartitions
                          .Where(item => item.Number == number)
                          .Where(item => item.Id != idpartition)
                          .Any();
            }
        }

        #endregion

        #region ПЕРЕОПРЕДЕЛЕНИЯ

        public override string ToString()
        {
            // Shows the Russian name, which is null when Name_rus was never set.
            return Name_rus;
        }
        #endregion
    }
}

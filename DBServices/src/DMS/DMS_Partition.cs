using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.DMS
{
    /// <summary>
    /// Wraps a dms_Partition entity: a numbered document section with Russian and English names,
    /// belonging either to ship or to shore documentation.
    /// </summary>
    public class DMS_Partition : ChangingEntity<dms_Partition>
    {
        #region Статические члены и методы

        internal static string EntitySetName { get { return "dms_Partitions"; } }

        internal static string EntityName { get { return "dms_Partition"; } }
        
        #endregion

        #region Свойства

        public string Name_rus
        {
            get { return _entity.Name_rus; }
            set { _entity.Name_rus = value; RaisePropertyChanged(() => Name_rus); }
        }

        public string Name_en
        {
            get { return _entity.Name_en; }
            set { _entity.Name_en = value; RaisePropertyChanged(() => Name_en); }
        }

        public int Number
        {
            get { return _entity.Number; }
            set { _entity.Number = value; RaisePropertyChanged(() => Number); }
        }



        /// <summary>
        /// Указывает, принадлежат ли документы раздела корабельной или заводской ДД
        /// </summary>
        public bool IsForVesselDocumentation
        {
            get { return _entity.IsForVesselDocumentation; }
            set
            {
                _entity.IsForVesselDocumentation = value;
                RaisePropertyChanged(() => IsForVesselDocumentation);
            }
        }



        /// <summary>
        /// Never filled by this class; it stays null until a caller assigns it.
        /// </summary>
        List<DMS_DocumentTitle> arn;

        /// <summary>
        /// Список заглавных документов раздела
        /// </summary>
        public List<DMS_DocumentTitle> DocumentTitles
        {
            get { return arn; }
            set { arn = value; }
        }

        #endregion
        





        #region Методы переопределенные и переопределяющие

        /// <summary>
        /// Тип объекта
        /// </summary>
        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.dms_Partition; }
        }


        /// <summary>
        /// Partitions are managed by the company module and exported one way; the false flag is the
        /// ownership setting checked as IsOwnedByParticularShip.
        /// </summary>
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company,
                                                   ChangingEntitySpecificity.ExportImportType.OneWay, false);
            }
        }
        #endregion

        #region Конструкторы и создатели
        /// <summary>
        /// Создает новый разедл DMS
        /// </summary>
        public DMS_Partition()
            : base(EntitySetName)
        {
        }

        /// <summary>
        /// Создает объект типа DMS_Partition с сущностью EDM заданного ID
        /// </summary>
        /// <param name="id">ID сущности EDM</param>
        public DMS_Partition(int id)
            : base(EntitySetName, id)
        {
        }

        /// <summary>
        /// Создает объект типа DMS_Partition с сущностью EDM заданной сущностью EDM
        /// </summary>
        /// <param name="entity">iПеременная с экземпл. класса, наслед. от EntityObject, хранящая сущность EDM</param>
        internal DMS_Partition(dms_Partition entity)
            : base(EntitySetName, entity)
        {
        }

        /// <summary>
        /// Создает объект типа DMS_Partition с сущностью EDM заданной сущностью EDM, присоединенной к заданному контексту
        /// </summary>
        /// <param name="entity">iПеременная с экземпл. класса, наслед. от EntityObject, хранящая сущность EDM</param>
        /// <param name="context">контекст с которым должна бать ассоциирована сущность "<paramref name="entity"/>" </param>
        internal DMS_Partition(dms_Partition entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }
        #endregion


        #region создателие контекста и сущности
        /// <summary>
        /// Создает экземпляр контекста и сущность
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // Single throws if no partition has this id, so a missing id fails here rather than
            // giving a null entity. The change-info record is loaded eagerly with the entity.
            _entity = _context.dms_Partitions.Include(UsualEntity.ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }
        #endregion

        /// <summary>
        /// Возвращает не присоединенный к контексту объект
        /// </summary>
        /// <returns>Возвращает не присоединенный к контексту объект</returns>
        internal override ChangingEntity<dms_Partition> GetNewChangingIC_EntityObject()
        {
            return new DMS_Partition();
        }

        /// <summary>
        /// Document titles are deleted before the partition, on the same list of transaction
        /// contexts, so the partition row never outlives its documents within one commit.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Titles are read in a fresh query, so titles added in the current transaction but not
            // yet saved are not found here.
            List<DMS_DocumentTitle> lsDocumentTitles = DMS_DocumentTitle.GetAllByPartition(Id);
            foreach (DMS_DocumentTitle item in lsDocumentTitles)
            {
                item.DeleteWithImitatorInTransact(ref listUsedContext);
            }
            base.DeleteInTransact(ref listUsedContext);
        }

        #region Методы

        #region Статические методы



        /// <summary>
        /// Возвращает отсортированный по номеру список разделов заданной документации.
        /// </summary>
        /// <returns>Возвращает отсортированный по номеру список разделов.</returns>
        public static List<DMS_Partition> GetAll(bool isForVesselDocumentation)
        {
            List<DMS_Partition> lstPartitions = new List<DMS_Partition>();
            using (MainContext dContext = CreateCurrentContext())
            {
                // Only sections of one documentation kind are returned, ordered by Number; each
                // kind keeps its own numbering.
                IOrderedQueryable<dms_Partition> objPartitionCol = dContext.dms_Partitions.Where(item => item.IsForVesselDocumentation == isForVesselDocumentation).OrderBy(item => item.Number);
                foreach (dms_Partition item in objPartitionCol)
                    lstPartitions.Add(new DMS_Partition(item));
            }
            return lstPartitions;
        }

        /// <summary>
        /// Возвращает признак того что существует раздел с таким же номером
        /// </summary>
        /// <param name="number">Номер</param>
        /// <param name="idpartition">ID раздела,исключаемого из поиска</param>
        /// <param name="isForVesselDocumentation">Указывает, принадлежат ли документы раздела корабельной или заводской ДД</param>
        /// <returns>Возвращает признак того что существует раздел с таким же номером</returns>
        public static bool IsExistPartitionWithSameNumber(int number, int idpartition, bool isForVesselDocumentation)
        {
            using (MainContext dContext = CreateCurrentContext())
            {
                return dContext.dms_Partitions.Where(item => item.IsForVesselDocumentation == isForVesselDocumentation)
                    .Where(item => item.Number == number)
                    .Where(item => item.Id != idpartition)
                    .Any();
            }
        }



        #endregion

        #region Методы переопределенные и переопределяющие
        /// <summary>
        /// Возвращяет строковое представление объекта
        /// </summary>
        /// <returns>Возвращяет строковое представление объекта</returns>
        public override string ToString()
        {
            // Returns null when Name_rus is not set.
            return Name_rus;
        }
        #endregion


        #endregion
    }
}

/*
 * Wraps a pms_Partition row as a directory entity with change notification on Name and Number, and
 * marks it for one-way company export. The constructors either create an empty row, load one by
 * id, or wrap a row that is already loaded. The static queries each open a short-lived context,
 * add optional filters, order by Name and wrap every row. The two checks each run one query on a
 * fresh context and report whether any matching row id exists.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Collections.ObjectModel;

namespace DBServices.PMS
{
    public class PMS_Partition : ChangingEntity<pms_Partition>
    {
        internal static string EntitySetName { get { return "pms_Partitions"; } }
        internal static string EntityName { get { return "pms_Partition"; } }

        public string Name {
            get
            {
                return _entity.Name;
            }
            set
            {
                _entity.Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        /// <summary>
        /// Номер (условное обозначение) раздела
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
                OnPropertyChanged(new PropertyChangedEventArgs("Number"));
            }
        }

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.Directory; } }
        
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                // A new specificity object is built on every read of this property.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false);
            }
        }

        public PMS_Partition() : base(EntitySetName) { _entity = new pms_Partition(); }
        public PMS_Partition(int id) : base(EntitySetName, id) { }//создание из существующей записи в бд по Id
        internal PMS_Partition(pms_Partition entity) : base(EntitySetName, entity) { }//создание по сузествующей сущности EF объекта
        internal PMS_Partition(pms_Partition entity, MainContext context) : base(EntitySetName, entity, context) { }
        /// <summary>
        /// Keeps the created context in _context and loads the row together with its change-info
        /// records. First throws if no row has this id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            _entity = _context.pms_Partitions.Include(ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
        }

        /// <summary>
        /// Returns a new partition holding an empty pms_Partition row.
        /// </summary>
        internal override ChangingEntity<pms_Partition> GetNewChangingIC_EntityObject()
        {
            return new PMS_Partition();
        }





        /* Метод GetAll
                  * -----------
                  * Метод возвращает ObservableCollection<PMS_Partition> сущностей EF, преобразованных в PMS_Partition
                  * 
                  * Опциональные параметры:
                  *     IdPartitionList - if == null -> get all from EF; else get only with IDs from list;
                  * 
                  * */
        public static ObservableCollection<PMS_Partition> GetAll(List<int> IdPartitionList = null)
        {
            var resList = new ObservableCollection<PMS_Partition>();

            // The rows are wrapped inside the using block, so the loop consumes the query before
            // the context is disposed.
            using (MainContext context = CreateCurrentContext())
            {
                //Get EF query
                var queryFromEF = context.pms_Partitions.AsQueryable();

                //if IdPartitionList exists then create query, else get full query
                if (IdPartitionList != null && IdPartitionList.Count > 0)
                    queryFromEF = queryFromEF.Where(p => IdPartitionList.Contains(p.Id));

                //Формируем результирующую коллекцию 
                foreach (var part in queryFromEF.OrderBy(p => p.Name)) resList.Add(new PMS_Partition(part));
            }

            return resList;
        }









        /* Метод GetUsedInCatalogForShip
         * -----------------------------
                  * Метод возвращает ObservableCollection<PMS_Partition> сущностей EF, преобразованных в PMS_Partition 
                  * Разделы, использующие перечень объектов
                  * 
                  * Опциональные параметры:
                  *     IdPartitionList - if == null -> get all from EF; else get only with IDs from list;
                  * 
                  * */
        public static ObservableCollection<PMS_Partition> GetUsedInCatalogForShip(int? shipId, List<int> IdPartitionList = null)
        {
            var resList = new ObservableCollection<PMS_Partition>();

            using (MainContext context = CreateCurrentContext())
            {
                var queryFromEF = context.pms_Partitions.AsQueryable();

                if (IdPartitionList != null && IdPartitionList.Count > 0)
                    queryFromEF = queryFromEF.Where(p => IdPartitionList.Contains(p.Id));

                // With shipId = 5, only partitions with at least one object whose IdShip is 5 are
                // kept. With null, partitions with any object at all are kept, whatever their
                // ship.
                if (shipId != null)
                    queryFromEF = queryFromEF.Where(item => item.pms_Objects.Any(o => o.IdShip == shipId));
                else
                    queryFromEF = queryFromEF.Where(item => item.pms_Objects.Any());

                //Формируем результирующую коллекцию 
                foreach (var part in queryFromEF.OrderBy(item => item.Name))
                    resList.Add(new PMS_Partition(part));
            }

            return resList;
        }

        public bool IsExistPartitionWithSameNumber()
        {
            int id = 0;
            using (MainContext context = CreateCurrentContext())
            {
                // The record's own Id is excluded so that a partition being edited does not match
                // its own Number. FirstOrDefault yields 0 when no other row has this Number.
                id = context.pms_Partitions.Where(item => item.Number == Number).Where(item => item.Id != Id).Select(item => item.Id).FirstOrDefault();
            }

            // Relies on stored ids being above zero, because 0 is the "not found" value from
            // FirstOrDefault.
            return id > 0;
        }

        public bool IsExistObjectsInPartition()
        {
            int id = 0;
            using (MainContext context = CreateCurrentContext())
            {
                // Looks for any object row that points at this partition's Id. Zero again means
                // none was found.
                id = context.pms_Objects.Where(item => item.IdPartition == Id).Select(item => item.Id).FirstOrDefault();
            }

            return id > 0;
        }

        public override string ToString()
        {
            // Shows the partition by its Name, which is null when no name is set.
            return Name;
        }
    }
}

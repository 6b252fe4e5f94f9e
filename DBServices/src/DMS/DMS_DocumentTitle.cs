/*
 * Wraps one dms_DocumentTitle row: a titled document entry with Russian and English names, a
 * number and a form number, placed in a partition. Property setters write to the underlying entity
 * and raise change notifications. The base class drives loading through createContextAndEntity and
 * deletion through DeleteInTransact, which here removes the title's documents first. Static
 * helpers each open their own short-lived context to list titles by vessel-documentation flag or
 * by partition, and to check whether a partition has titles or already uses a number.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using DBServices.EDM;
using System.Linq.Expressions;
using DBServices.UsualEntity;

namespace DBServices.DMS
{
    public class DMS_DocumentTitle : ChangingEntity<dms_DocumentTitle>
    {
        internal static string EntitySetName { get { return "dms_DocumentTitles"; } }
        internal static string EntityName { get { return "dms_DocumentTitle"; } }
        public string Name_rus
        {
            get { return _entity.Name_rus; }
            set
            {
                _entity.Name_rus = value;
                RaisePropertyChanged(() => Name_rus);
            }
        }
        public string Name_en
        {
            get { return _entity.Name_en; }
            set
            {
                _entity.Name_en = value;
                RaisePropertyChanged(() => Name_en);
            }
        }
        public string Number
        {
            get { return _entity.Number; }
            set
            {
                _entity.Number = value;
                RaisePropertyChanged(() => Number);
            }
        }
        public string FormNumber
        {
            get { return _entity.FormNumber; }
            set
            {
                _entity.FormNumber = value;
                RaisePropertyChanged(() => FormNumber);
            }
        }
        public int IdPartition
        {
            get { return _entity.IdPartition; }
            set
            {
                _entity.IdPartition = value;
                RaisePropertyChanged(() => IdPartition);
            }
        }

        private DMS_Partition _Partition;
        public DMS_Partition Partition
        {
            get 
            {
                // The wrapper is created only when the partition reference was loaded with the
                // entity. GetAll includes it, but GetAllByPartition does not, so titles from that
                // method may return null here.
                if (_Partition == null && _entity.dms_PartitionReference.IsLoaded)
                    _Partition = new DMS_Partition(_entity.dms_Partition);

                return _Partition;
            }
            set
            {
                _Partition = value;
                RaisePropertyChanged(() => Partition);
            }
        }

        public override EntityTypeVariant EntityType
        {
            get
            {
                return EntityTypeVariant.dms_DocumentTitle;
            }
        }

        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(
                    ChangingEntitySpecificity.Manager.Company,
                    ChangingEntitySpecificity.ExportImportType.OneWay,
                    false
                );
            }
        }

        public DMS_DocumentTitle()
            : base(EntitySetName)
        {

        }

        public DMS_DocumentTitle(int id)
            : base(EntitySetName, id)
        {

        }

        internal DMS_DocumentTitle(dms_DocumentTitle entity)
            : base(EntitySetName, entity)
        {

        }

        internal DMS_DocumentTitle(dms_DocumentTitle entity, MainContext context)
            : base(EntitySetName, entity, context)
        {

        }

        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // Single throws both when no title has this id and when more than one does.
            _entity = _context.dms_DocumentTitles
                .Include(ChangeInfoRecord.EntityName)
                .Single(item => item.Id == id);
        }

        internal override ChangingEntity<dms_DocumentTitle> GetNewChangingIC_EntityObject()
        {
            return new DMS_DocumentTitle();
        }

        /// <summary>
        /// Each document under this title is deleted in the same transaction list before the title
        /// itself, so no document is left pointing at a removed title. The list is passed by ref so
        /// every deletion registers its context in one shared list.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            List<DMS_Document> docs = DMS_Document.GetAllByDocumentTitle(Id);
            foreach (var doc in docs)
            {
                doc.DeleteWithImitatorInTransact(ref listUsedContext);
            }

            base.DeleteInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Titles are split by their partition's IsForVesselDocumentation flag. A true argument
        /// returns only vessel-documentation titles, and false returns all the rest, so each title
        /// falls in exactly one of the two lists.
        /// </summary>
        public static List<DMS_DocumentTitle> GetAll(bool isVesselDocumentation)
        {
            List<DMS_DocumentTitle> ret = new List<DMS_DocumentTitle>();

            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<dms_DocumentTitle> titlesQuery = context
                    .dms_DocumentTitles
                    .Include(DMS_Partition.EntityName);

                if (isVesselDocumentation)
                    titlesQuery = titlesQuery.Where(item => item.dms_Partition.IsForVesselDocumentation);
                else
                    titlesQuery = titlesQuery.Where(item => !item.dms_Partition.IsForVesselDocumentation);

                // The query runs during enumeration, so the wrappers are built while the context
                // is still open.
                foreach (var item in titlesQuery)
                    ret.Add(new DMS_DocumentTitle(item));
            }

            return ret;
        }

        /// <summary>
        /// Returns an empty list when the partition has no titles.
        /// </summary>
        public static List<DMS_DocumentTitle> GetAllByPartition(int idPartition)
        {
            List<DMS_DocumentTitle> ret = new List<DMS_DocumentTitle>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var titlesQuery = context.dms_DocumentTitles
                    .Where(item => item.IdPartition == idPartition);

                foreach (var item in titlesQuery)
                    ret.Add(new DMS_DocumentTitle(item));
            }

            return ret;
        }

        public static bool IsAnyExistInPartition(int partitionId)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                return context.dms_DocumentTitles.Where(item => item.IdPartition == partitionId).Any();
            }
        }

        /// <summary>
        /// Tells whether another title in the same partition already uses this number. The title
        /// with idDocTitle is left out, so an edited title does not clash with its own stored
        /// number. For example, with titles 5 and 7 both numbered "12" in partition 3, a call with
        /// ("12", 3, 5) returns true because title 7 still matches. Passing an id that no title has
        /// checks every title in the partition.
        /// </summary>
        public static bool IsExistDocInPartitionWithSameNumber(string number, int idpartition, int idDocTitle)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                return context.dms_DocumentTitles.Where(item => item.IdPartition == idpartition)
                    .Where(item => item.Number.CompareTo(number) == 0)
                    .Where(item => item.Id != idDocTitle)
                    .Any();
            }
        }

        /// <summary>
        /// Shows the Russian name, so a title with Name_rus unset displays as null.
        /// </summary>
        public override string ToString()
        {
            return Name_rus;
        }
    }
}

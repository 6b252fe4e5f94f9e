/*
 * Wraps one ch_ConventionUsedRecord row for ship crew-hours data, passing each property read and
 * write to the underlying entity and raising a change notification after each write. Constructors
 * hand the entity set name and, where given, an existing entity or context to the ChangingEntity
 * base. The base calls createContextAndEntity to load a record by id, and GetConventionForShip
 * looks up the record for a ship without keeping a context open.
 */
using System.Linq;
using DBServices.EDM;
using System.Data.Objects;
using DBServices.UsualEntity;

namespace DBServices.CrewHours
{
    public class CH_ConventionUsedRecord : ChangingEntity<ch_ConventionUsedRecord>
    {
        internal static string EntitySetName { get { return "ch_ConventionUsedRecords"; } }
        internal static string EntityName { get { return "ch_ConventionUsedRecord"; } }
        public int IdConvention
        {
            get { return _entity.IdConvention; }
            set
            {
                _entity.IdConvention = value;
                RaisePropertyChanged(() => IdConvention);
            }
        }
        public bool IsExceptionUsed
        {
            get { return _entity.IsExceptionUsed; }
            set
            {
                _entity.IsExceptionUsed = value;
                RaisePropertyChanged(() => IsExceptionUsed);
            }
        }
        public int? IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                RaisePropertyChanged(() => IdShip);
            }
        }
        private CH_Convention _Convention;
        public CH_Convention Convention
        {
            get
            {
                // The wrapper is built only when the related convention was loaded with the
                // entity, for example through the Include in GetConventionForShip. Otherwise this
                // returns null rather than querying.
                if (_Convention == null && _entity.ch_ConventionReference.IsLoaded)
                    _Convention = new CH_Convention(_entity.ch_Convention);
                
                return _Convention;
            }
            // Replacing the cached wrapper does not change IdConvention or the entity's reference,
            // so the stored foreign key stays as it was.
            set
            {
                _Convention = value;
                RaisePropertyChanged(() => Convention);
            }
        }

        /// <summary>
        /// A new instance is built on each read. The third argument is true here, unlike the
        /// document-title wrapper.
        /// </summary>
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(
                    ChangingEntitySpecificity.Manager.Company,
                    ChangingEntitySpecificity.ExportImportType.OneWay,
                    true
                );
            }
        }

        public override EntityTypeVariant EntityType
        {
            get
            {
                return EntityTypeVariant.ConventionUsedRecord;
            }
        }
        public CH_ConventionUsedRecord()
            : base(EntitySetName)
        {

        }

        public CH_ConventionUsedRecord(int id)
            : base(EntitySetName, id)
        {

        }

        internal CH_ConventionUsedRecord(ch_ConventionUsedRecord entity)
            : base(EntitySetName, entity)
        {

        }

        internal CH_ConventionUsedRecord(ch_ConventionUsedRecord entity, MainContext context)
            : base(EntitySetName, entity, context)
        {

        }

        /// <summary>
        /// A fresh context is created for the record together with its change-info row. First
        /// throws if no record has this id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.ch_ConventionUsedRecords
                .Include(ChangeInfoRecord.EntityName)
                .Where(item => item.Id == id).First();
        }

        internal override ChangingEntity<ch_ConventionUsedRecord> GetNewChangingIC_EntityObject()
        {
            return new CH_ConventionUsedRecord();
        }

        /// <summary>
        /// The convention is included so the returned wrapper's Convention property is filled even
        /// though the context is disposed before the caller uses it. The result is null when
        /// nothing matches.
        /// </summary>
        public static CH_ConventionUsedRecord GetConventionForShip(int? shipId)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<ch_ConventionUsedRecord> query = context.ch_ConventionUsedRecords.Include(CH_Convention.EntityName);

                // With a null shipId no filter is applied, so this finds the only record in the
                // set. SingleOrDefault throws if the unfiltered set, or the rows for that ship,
                // hold more than one record.
                if (shipId.HasValue)
                    query = query.Where(item => item.IdShip == shipId);

                var record = query.SingleOrDefault();
                if (record != null)
                    return new CH_ConventionUsedRecord(record);
                else
                    return null;
            }
        }
    }
}

/*
 * Wraps a pms_JobType row as a directory entry with change tracking, exposing its name and
 * replacement flag as notifying properties that write straight through to the wrapped entity. New
 * instances start from an empty entity; others wrap a row by id or an already loaded row,
 * optionally with its context. Static and instance queries each open their own short-lived
 * context, so callers need no open context of their own.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using BaseLib;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    public class PMS_JobType : ChangingEntity<pms_JobType>
    {
        static internal new String EntitySetName
        {
            get
            {
                return "pms_JobTypes";
            }
        }
        static internal new String EntityName
        {
            get
            {
                return "pms_JobType";
            }
        }
        public String Name
        {
            get
            {
                return _entity.Name;
            }
            set
            {
                _entity.Name = value;
                // The setter writes to the entity first, so listeners that read Name on
                // notification see the new value.
                RaisePropertyChanged(() => Name);
            }
        }
        public Boolean IsReplacement
        {
            get
            {
                return _entity.IsReplacement;
            }
            set
            {
                _entity.IsReplacement = value;
                RaisePropertyChanged(() => IsReplacement);
            }
        }
        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Directory; }
        }

        internal override ChangingEntitySpecificity Specificity
        {
            // A new settings object is built on each read, so callers cannot share or alter one
            // instance.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false); }
        }

        public PMS_JobType()
            : base(EntitySetName)
        {
            _entity = new pms_JobType();
        }

        public PMS_JobType(Int32 id)
            : base(EntitySetName, id)
        {
        }

        internal PMS_JobType(pms_JobType entity)
            : base(EntitySetName, entity)
        {
        }

        internal PMS_JobType(pms_JobType entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        protected override void createContextAndEntity(Int32 id)
        {
            _context = MainEntity.CreateCurrentContext();
            // The change-info record is included in the same query; First throws if no row has
            // this id.
            _entity = _context.pms_JobTypes
                .Include(ChangeInfoRecord.EntityName)
                .Where(item => item.Id == id).First();
        }

        internal override ChangingEntity<pms_JobType> GetNewChangingIC_EntityObject()
        {
            return new PMS_JobType();
        }
        static public ObservableCollection<PMS_JobType> GetAll()
        {
            var answer = new ObservableCollection<PMS_JobType>();
            // Rows come back already sorted by name, and the list is filled inside the using
            // block, before the context closes.
            using (var context = MainEntity.CreateCurrentContext())
                foreach (pms_JobType Oborud in context.pms_JobTypes.OrderBy(p => p.Name))
                    answer.Add(new PMS_JobType(Oborud));
            return answer;
        }
        public Boolean IsUsedInJobs()
        {
            int count = 0;

            using (var context = MainEntity.CreateCurrentContext())
            {
                // The variable holds the Id of the first matching job, not a count; FirstOrDefault
                // yields 0 when nothing matches.
                count = context.pms_Jobs
                    .Where(item => item.IdJobType == Id)
                    .Select(item => item.Id)
                    .FirstOrDefault();
                // Template jobs are queried only when no ordinary job references this type, saving
                // a second round trip.
                if (count == 0)
                    count = context.pms_TJobs
                        .Where(item => item.IdJobType == Id)
                        .Select(item => item.Id)
                        .FirstOrDefault();
            }
            return (count > 0);
        }
        public override string ToString()
        {
            // Lists and combo boxes show the job type by its name, which may be null.
            return Name;
        }
    }
}

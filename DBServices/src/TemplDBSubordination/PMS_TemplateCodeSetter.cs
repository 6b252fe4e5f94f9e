/*
 * Looks up rows of several tables by integer id and wraps each row in its business class together
 * with the context that loaded it. Each lookup opens a fresh context and leaves it open, because
 * the returned wrapper keeps using it. SaveEntity then commits through whatever context the entity
 * carries. A caller therefore fetches a wrapper, edits it, and passes it to SaveEntity.
 */
using System.Linq;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;

namespace DBServices.TemplDBSubordination
{
    public static class PMS_TemplateCodeSetter
    {
        // Справочники / ТО / Раздел / Шаблон

        public static PMS_CounterType GetCounterTypeById(int id)
        {
            // Each call gets its own context, so two lookups never share change tracking and each
            // wrapper must be saved on its own.
            var ctx = MainContext.CreateCurrentContext();
            pms_CounterType item = ctx.pms_CounterTypes.Where(i => i.Id == id).FirstOrDefault();
            // An id with no matching row yields null rather than an exception, so callers must
            // check the result before using it.
            return item == null ? null : new PMS_CounterType(item, ctx);
        }
        public static PMS_JobType GetJobTypeById(int id)
        {
            var ctx = MainContext.CreateCurrentContext();
            pms_JobType item = ctx.pms_JobTypes.Where(i => i.Id == id).FirstOrDefault();
            return item == null ? null : new PMS_JobType(item, ctx);
        }
        public static Rank GetRankById(int id)
        {
            var ctx = MainContext.CreateCurrentContext();
            C_Rank item = ctx.C_Ranks.Where(i => i.Id == id).FirstOrDefault();
            return item == null ? null : new Rank(item, ctx);
        }
        public static PMS_TGroup GetTGroupById(int id)
        {
            var ctx = MainContext.CreateCurrentContext();
            pms_TGroup item = ctx.pms_TGroups.Where(i => i.Id == id).FirstOrDefault();
            return item == null ? null : new PMS_TGroup(item, ctx);
        }
        public static PMS_Template GetTemplateById(int id)
        {
            var ctx = MainContext.CreateCurrentContext();
            pms_Template item = ctx.pms_Templates.Where(i => i.Id == id).FirstOrDefault();
            return item == null ? null : new PMS_Template(item, ctx);
        }
        public static PMS_TObject GetTObjectById(int id)
        {
            var ctx = MainContext.CreateCurrentContext();
            pms_TObject item = ctx.pms_TObjects.Where(i => i.Id == id).FirstOrDefault();
            return item == null ? null : new PMS_TObject(item, ctx);
        }
        public static PMS_Partition GetPartitionById(int id)
        {
            var ctx = MainContext.CreateCurrentContext();
            pms_Partition item = ctx.pms_Partitions.Where(i => i.Id == id).FirstOrDefault();
            return item == null ? null : new PMS_Partition(item, ctx);
        }

        public static PMS_SpareLib GetSpareLibById(int id)
        {
            var ctx = MainContext.CreateCurrentContext();
            pms_SpareLib item = ctx.pms_SpareLibs.Where(i => i.Id == id).FirstOrDefault();
            return item == null ? null : new PMS_SpareLib(item, ctx);
        }

        /// <summary>
        /// Commits every pending change tracked by the entity's context, not only this entity's.
        /// Returns true only when at least one row was written, so saving an unchanged entity
        /// reports false.
        /// </summary>
        public static bool SaveEntity<Entity>(Entity item) where Entity : ITemplDBSubordinateByCode
		{
            MainContext ctx = item.GetContext();
            // An entity whose GetContext returns null cannot be saved and reports false instead of
            // throwing.
            if (ctx != null)
                return ctx.SaveChanges() > 0;
            else
                return false;
        }

    }
}

/*
 * Loads PMS templates and the rows they depend on into lists of wrapper objects, and writes lists
 * of entities back in a single transaction. Each loader opens its own context and filters one
 * table by ids taken from the lists passed in. It wraps each row while the context is open, then
 * disposes the context before returning. The loaders chain: templates (expanded with nested
 * sub-templates) lead to groups and objects; objects lead to jobs and object spares; jobs lead to
 * periods, job types, ranks and job spares; periods lead to counter types; and both spare link
 * lists lead to spare library entries. AddEntities stands apart and accepts entities of any
 * MainEntity type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices;
using DBServices.EDM;
using BaseLib;
using System.Data;
using System.Transactions;
namespace DBServices.PMS
{
    public static class PMS_TemplatesLoaderForExport
    {
        
        /// <summary>
        /// Reads every template row with no filter; each row is wrapped inside the loop, before the
        /// context is disposed.
        /// </summary>
        public static List<PMS_Template> GetAllTemplateList()
        {
            List<PMS_Template> result = new List<PMS_Template>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                foreach (pms_Template power in cont.pms_Templates)
                {
                    PMS_Template tmpl = new PMS_Template(power);                    
                    result.Add(tmpl);
                }
            }
            return result;
        }
        /// <summary>
        /// Collects the requested ids plus every sub-template reachable from them, then loads all
        /// of those templates with one query. Example: if template 5 has an object pointing to
        /// sub-template 7, and 7 has one pointing to 9, a request for [5] builds the id list [9, 7,
        /// 5].
        /// </summary>
        public static List<PMS_Template> GetTemplatesByListId(List<int> idList)
        {
            List<int> allIdList = new List<int>();
            foreach (int id in idList)
            {
                // Skips ids already gathered, whether repeated in the input or already reached as
                // a sub-template of an earlier id, so no id is expanded or stored twice.
                if (!allIdList.Any(i => i == id))
                {
                    // Sub-templates are appended before the parent; the order of the result list
                    // still comes from the database query, not from this list.
                    getIdSubTemplates(allIdList, id);
                    allIdList.Add(id);
                }
            }
            List<PMS_Template> result = new List<PMS_Template>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                // Ids with no matching row produce nothing, and an empty input gives an empty
                // list.
                foreach (pms_Template power in cont.pms_Templates.Where(i => allIdList.Contains(i.Id)))
                {
                    PMS_Template tmpl = new PMS_Template(power);
                    result.Add(tmpl);
                }
            }
            return result;            
        }
        /// <summary>
        /// Depth-first walk that runs one query per visited template. Each child id is checked
        /// against the shared list before descending, and it is appended only after its own subtree
        /// has been added.
        /// </summary>
        private static void getIdSubTemplates( List<int> idList, int idParentTemplate)
        {
            foreach (int id in getIdSubTemplates(idParentTemplate))
            {
                if (!idList.Any(i => i == id))
                {
                    getIdSubTemplates(idList, id);
                    idList.Add(id);
                }
            }          
        }
        /// <summary>
        /// Reads sub-template ids from one parent's template objects, skipping objects without a
        /// sub-template; the same id can appear more than once, and the caller's Any check removes
        /// such repeats.
        /// </summary>
        private static List<int> getIdSubTemplates(int idParentTemplate)
        {
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                List<int> result = (from i in cont.pms_TObjects where i.IdTemplate == idParentTemplate && i.IdSubTemplate != null select i.IdSubTemplate.Value).ToList();
                return result;
            }
        }

      


        /// <summary>
        /// Takes distinct group ids only from templates that have a group, so templates without one
        /// add nothing.
        /// </summary>
        public static List<PMS_TGroup> GetTGroupByTemplateList(List<PMS_Template> templateList)
        {
            List<int> groupIdList = templateList.Where(i => i.IdTGroup.HasValue).Select(i => i.IdTGroup.Value).Distinct().ToList();
            List<PMS_TGroup> result = new List<PMS_TGroup>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_TGroup> grList = cont.pms_TGroups.Where(i => groupIdList.Contains(i.Id));
                foreach (pms_TGroup power in grList)
                {
                    PMS_TGroup tgLoaded = new PMS_TGroup(power);
                    result.Add(tgLoaded);
                }
            }
            return result;
        }
        /// <summary>
        /// Loads the objects of every given template; passing the expanded list from
        /// GetTemplatesByListId also brings in the objects of nested templates.
        /// </summary>
        public static List<PMS_TObject> GetTObjectByTemplateList(List<PMS_Template> templateList)
        {
            List<int> templIdList = templateList.Select(i => i.Id).ToList();
            List<PMS_TObject> result = new List<PMS_TObject>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_TObject> tobjList = cont.pms_TObjects.Where(i => templIdList.Contains(i.IdTemplate));
                foreach (pms_TObject power in tobjList)
                {
                    PMS_TObject tGroLoaded = new PMS_TObject(power);
                    result.Add(tGroLoaded);
                }
            }
            return result;
        }
        /// <summary>
        /// Loads jobs whose object id is among the given objects' ids; an empty object list yields
        /// no jobs.
        /// </summary>
        public static List<PMS_TJob> GetTJobByTObjectList(List<PMS_TObject> tobjectList)
        {
            List<int> tobjIdList = tobjectList.Select(i => i.Id).ToList();
            List<PMS_TJob> result = new List<PMS_TJob>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_TJob> tjobList = cont.pms_TJobs.Where(i => tobjIdList.Contains(i.IdTObject));
                foreach (pms_TJob power in tjobList)
                {
                    PMS_TJob tjLoaded = new PMS_TJob(power);
                    result.Add(tjLoaded);
                }
            }
            return result;
        }
        /// <summary>
        /// The list named tobjIdList actually holds job ids, which are matched against each
        /// period's job id.
        /// </summary>
        public static List<PMS_TJobPeriod> GetTJobPeriodByTJobList(List<PMS_TJob> tjobList)
        {
            List<int> tobjIdList = tjobList.Select(i => i.Id).ToList();
            List<PMS_TJobPeriod> result = new List<PMS_TJobPeriod>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_TJobPeriod> tjobPeriodList = cont.pms_TJobPeriods.Where(i => tobjIdList.Contains(i.IdTJob));
                foreach (pms_TJobPeriod power in tjobPeriodList)
                {
                    PMS_TJobPeriod tjLoaded = new PMS_TJobPeriod(power);
                    result.Add(tjLoaded);
                }
            }
            return result;
        }

        /// <summary>
        /// Counter type ids come only from periods that have one, with duplicates removed before
        /// the query.
        /// </summary>
        public static List<PMS_CounterType> GetCounterTypeByTJobPeriodList(List<PMS_TJobPeriod> tjobPeriodList)
        {
            List<int> counterTypeIdList = tjobPeriodList.Where(i => i.IdCounterType.HasValue).Select(i => i.IdCounterType.Value).Distinct().ToList();
            List<PMS_CounterType> result = new List<PMS_CounterType>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_CounterType> counterTypeList = cont.pms_CounterTypes.Where(i => counterTypeIdList.Contains(i.Id));
                foreach (pms_CounterType power in counterTypeList)
                {
                    PMS_CounterType tjLoaded = new PMS_CounterType(power);
                    result.Add(tjLoaded);
                }
            }
            return result;
        }
        /// <summary>
        /// Despite the method name, this reads job type ids from the jobs themselves, not from
        /// periods; jobs without a job type are skipped.
        /// </summary>
        public static List<PMS_JobType> GetJobTypeByTJobPeriodList(List<PMS_TJob> tjobList)
        {
            List<int> jobTypeIdList = tjobList.Where(i => i.IdJobType.HasValue).Select(i =>i.IdJobType.Value).Distinct().ToList();
            List<PMS_JobType> result = new List<PMS_JobType>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_JobType> jobTypeList = cont.pms_JobTypes.Where(i => jobTypeIdList.Contains(i.Id));
                foreach (pms_JobType power in jobTypeList)
                {
                    PMS_JobType tjLoaded = new PMS_JobType(power);
                    result.Add(tjLoaded);
                }
            }
            return result;
        }
        /// <summary>
        /// Ranks are looked up by each job's responsible rank id in the C_Rank table and wrapped as
        /// Rank; jobs with no responsible rank contribute nothing.
        /// </summary>
        public static List<DBServices.UsualEntity.Rank> GetRankByTJobPeriodList(List<PMS_TJob> tjobList)
        {
            List<int> rankIdList = tjobList.Where(i => i.IdResponsibleRank.HasValue).Select(i => i.IdResponsibleRank.Value).Distinct().ToList();
            List<DBServices.UsualEntity.Rank> result = new List<DBServices.UsualEntity.Rank>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                IQueryable<C_Rank> rankList = cont.C_Ranks.Where(i => rankIdList.Contains(i.Id));
                foreach (C_Rank power in rankList)
                {
                    UsualEntity.Rank tjLoaded = new UsualEntity.Rank(power);
                    result.Add(tjLoaded);
                }
            }
            return result;
        }
        /// <summary>
        /// Reads every partition with no filter, in the same way as GetAllTemplateList.
        /// </summary>
        public static List<PMS_Partition> GetAllPartitionList()
        {
            List<PMS_Partition> result = new List<PMS_Partition>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                foreach (pms_Partition power in cont.pms_Partitions)
                {
                    PMS_Partition part = new PMS_Partition(power);                    
                    result.Add(part);
                }
            }
            return result;
        }
        /// <summary>
        /// Loads the spare links of the given objects, matched by the link's object id.
        /// </summary>
        public static List<PMS_TObject_Spare> GetTObject_SpareByTObjectList(List<PMS_TObject> tobjectList)
        {
            List<int> tobjIdList = tobjectList.Select(i => i.Id).ToList();
            List<PMS_TObject_Spare> result = new List<PMS_TObject_Spare>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_TObject_Spare> tobjSpareList = cont.pms_TObject_Spares.Where(i => tobjIdList.Contains(i.IdTObject));
                foreach (pms_TObject_Spare power in tobjSpareList)
                {
                    PMS_TObject_Spare tobjSpareLoaded = new PMS_TObject_Spare(power);
                    result.Add(tobjSpareLoaded);
                }
            }
            return result;
        }
        /// <summary>
        /// Loads the spare links of the given jobs, matched by the link's job id.
        /// </summary>
        public static List<PMS_TJob_Spare> GetTJob_SpareByTJobList(List<PMS_TJob> tjobList)
        {
            List<int> tjobIdList = tjobList.Select(i => i.Id).ToList();
            List<PMS_TJob_Spare> result = new List<PMS_TJob_Spare>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_TJob_Spare> tobjSpareList = cont.pms_TJob_Spares.Where(i => tjobIdList.Contains(i.IdTJob));
                foreach (pms_TJob_Spare power in tobjSpareList)
                {
                    PMS_TJob_Spare tjobSpareLoaded = new PMS_TJob_Spare(power);
                    result.Add(tjobSpareLoaded);
                }
            }
            return result;
        }
        /// <summary>
        /// Merges the spare ids from both link lists so that an id used by both is queried once.
        /// Example: object links [3, 4] and job links [4, 8] give [3, 4, 8].
        /// </summary>
        public static List<PMS_SpareLib> GetSpareLibByRefWithTObjectAndTJobList(List<PMS_TObject_Spare> tobj_spareList, List<PMS_TJob_Spare> tjob_spareList)
        {
            List<int> spareIdListFromTObject = tobj_spareList.Select(i => i.IdSpareLib).Distinct().ToList();
            List<int> spareIdListFromTJob = tjob_spareList.Select(i => i.IdSpareLib).Distinct().ToList();
            List<int> spareIdList = (spareIdListFromTObject.Concat(spareIdListFromTJob)).Distinct().ToList();
            List<PMS_SpareLib> result = new List<PMS_SpareLib>();
            using (MainContext cont = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_SpareLib> sareList = cont.pms_SpareLibs.Where(i => spareIdList.Contains(i.Id));
                foreach (pms_SpareLib power in sareList)
                {
                    PMS_SpareLib sparelibLoaded = new PMS_SpareLib(power);
                    result.Add(sparelibLoaded);
                }
            }
            return result;
        }
        #region AddEntities
        /// <summary>
        /// Adds every entity in the list inside one transaction scope, then detaches each entity
        /// from its context. If any add throws, Complete is skipped and disposing the scope rolls
        /// the work back.
        /// </summary>
        public static void AddEntities<Entity>(List<Entity> list)
            where Entity : MainEntity
        {
            using (TransactionScope scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> usedContList = new List<UsedContext>();
                try
                {
                    // выполняем действия над записью
                    foreach (Entity cand in list)
                    {
                        // Passed by ref so each entity can record the context it used in the
                        // shared list, which is later accepted and disposed.
                        cand.AddInTransact(ref usedContList);
                    }
                    // Complete only marks the scope as successful; the commit takes place when the
                    // using block disposes the scope.
                    scope.Complete();
                    foreach (UsedContext uc in usedContList)
                    {
                        // Accepting changes marks the tracked changes in each used context as
                        // saved once the scope is marked complete.
                        uc.Context.AcceptAllChanges();
                    }
                }
                finally
                {
                    // Runs on success and on failure, so every context recorded during the adds is
                    // released either way.
                    foreach (UsedContext uc in usedContList)
                    {
                        uc.DisposeContextOnRequest();
                    }
                    
                }
            }
            // Reached only if no step above threw; detaching happens after the scope has been
            // disposed.
            foreach (Entity cand in list)
            {
                cand.DetachEntityFromContext(null);
            }
        }
        #endregion
    }
}

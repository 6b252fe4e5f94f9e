/*
 * Reads PMS template data for export from the current company's database and turns each EF row
 * into its wrapper object. Every method opens its own MainContext and disposes it before
 * returning, so calls share nothing except the lists passed between them. The methods form a
 * chain. A template list comes from GetAllTemplateList, GetTemplatesByListId or
 * GetTemplatesByTGroupListId and is fed to the group and TObject readers. TObjects lead to TJobs.
 * TJobs lead to periods, job types, ranks and spare links. Spare links lead to spare libraries,
 * their file links and the file infos. Template selection also pulls in nested sub templates that
 * TObjects reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;

namespace DBServices.TemplDBSubordination
{
    public static class PMS_TemplatesLoaderForExport
    {
        /// <summary>
        /// Getting version of templDB on current company
        /// </summary>
        public static int GetTemplDBVersion()
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // FirstOrDefault returns 0 when CommonData has no rows, so an empty table yields
                // version 0.
                var version = context.Database.SqlQuery<int>("SELECT TOP(1) [TemplDBVersion] FROM [CommonData];").FirstOrDefault();

                return version;
            }
        }

        public static List<PMS_Template> GetAllTemplateList()
        {
            List<PMS_Template> templList = new List<PMS_Template>();

            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Enumerates the whole table with no filter, building each wrapper while the
                // context is still open.
                foreach (pms_Template x in context.pms_Templates)
                {
                    PMS_Template template = new PMS_Template(x);

                    templList.Add(template);
                }
            }

            return templList;
        }

        /// <summary>
        /// Expands the requested ids with every nested sub template, then loads them all in one
        /// query. Example: idList [5], where template 5 has a TObject pointing to sub template 7
        /// and 7 points to 9, gives allIdList [9, 7, 5].
        /// </summary>
        public static List<PMS_Template> GetTemplatesByListId(List<int> idList)
        {
            List<int> allIdList = new List<int>();
            // Duplicate ids are skipped, and so are ids already collected as a sub template of an
            // earlier id. Sub templates are added before their parent.
            foreach(int id in idList)
            {
                //check exist
                if(allIdList.Any(i=>i == id)) continue;

                //get all sub templates
                getIdSubTemplates(allIdList, id);

                //add
                allIdList.Add(id);
            }

            List<PMS_Template> templList = new List<PMS_Template>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Contains becomes an IN filter in the database. The result follows database order
                // rather than allIdList order, and ids with no row are simply absent.
                foreach (pms_Template x in context.pms_Templates.Where(i=>allIdList.Contains(i.Id)))
                {
                    PMS_Template template = new PMS_Template(x);

                    templList.Add(template);
                }
            }
                       
            return templList;
        }

        public static List<PMS_Template> GetTemplatesByTGroupListId(List<int> idTGroupList)
        {
            List<PMS_Template> templList = new List<PMS_Template>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Selects only templates whose group id is in the list. Nested templates outside
                // these groups are added below.
                foreach (pms_Template x in context.pms_Templates.Where(i=> idTGroupList.Contains(i.IdTGroup.Value)))
                {
                    PMS_Template template = new PMS_Template(x);

                    templList.Add(template);
                }
            }
            
            //получим id шаблонов вложенных, на случай, если они отсутствуют в выборке
            List<int> allTemplIdList = new List<int>();
            // Seeds the id list with the loaded templates, so getIdSubTemplates skips them and
            // appends only the nested ids that are missing.
            allTemplIdList.AddRange(templList.Select(t=>t.Id).ToList());
            foreach(PMS_Template t in templList)
            {
                //add all sub templates
                getIdSubTemplates(allTemplIdList, t.Id);
            }

            // Keeps only ids that are not loaded yet. Example: the groups yield templates 1 and 2,
            // and 2 has sub template 8, so allTemplIdList is [1, 2, 8] and idList is [8].
            List<int> idList = allTemplIdList.Where(i => !templList.Select(t => t.Id).ToList().Contains(i)).ToList();
            // GetTemplatesByListId expands these ids again before loading them, and its results
            // are appended after the group templates.
            List<PMS_Template> additionalList = GetTemplatesByListId(idList);
            templList.AddRange(additionalList);

            return templList;
        }

        /// <summary>
        /// Walks nested templates depth first and changes the caller's idList in place. Each sub
        /// template not yet present is recursed into and then appended, so the deepest templates
        /// come first. The parent itself is not added here.
        /// </summary>
        private static void getIdSubTemplates(List<int> idList, int idParentTemplate)
        {
            //get sub templates id
            List<int> subTemplIdList = getIdSubTemplates(idParentTemplate);

            foreach(int id in subTemplIdList)
            {
                //check exist
                if(idList.Any(i => i == id)) continue;

                //recourse
                getIdSubTemplates(idList, id);

                //add to list
                idList.Add(id);
            }           
        }

        /// <summary>
        /// Returns the sub template ids referenced by the parent's TObjects, skipping TObjects that
        /// have none. A new context is opened on each call, so every template visited costs one
        /// query. Repeated ids are dropped by the caller's Any check.
        /// </summary>
        private static List<int> getIdSubTemplates(int idParentTemplate)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                List<int> list = context.pms_TObjects.Where(i => i.IdTemplate == idParentTemplate && i.IdSubTemplate != null).Select(i => i.IdSubTemplate.Value).ToList();

                return list;
            }
        }

        public static List<PMS_TGroup> GetTGroupByTemplateList(List<PMS_Template> templateList)
        {
            // Templates without a group are skipped, and repeated group ids collapse, so each
            // group is read once.
            List<int> groupIdList = templateList.Where(i=>i.IdTGroup.HasValue).Select(i=>i.IdTGroup.Value).Distinct().ToList();
            
            List<PMS_TGroup> list = new List<PMS_TGroup>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<pms_TGroup> querry = context.pms_TGroups.Where(i => groupIdList.Contains(i.Id));

                foreach (pms_TGroup x in querry)
                {
                    PMS_TGroup template = new PMS_TGroup(x);

                    list.Add(template);
                }
            }

            return list;
        }

        public static List<PMS_TObject> GetTObjectByTemplateList(List<PMS_Template> templateList)
        {
            // Matched on IdTemplate, so the result holds the TObjects of every listed template,
            // nested ones included.
            List<int> templIdList = templateList.Select(i=>i.Id).ToList();
            
            List<PMS_TObject> list = new List<PMS_TObject>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<pms_TObject> querry = context.pms_TObjects.Where(i => templIdList.Contains(i.IdTemplate));

                foreach (pms_TObject x in querry)
                {
                    PMS_TObject template = new PMS_TObject(x);

                    list.Add(template);
                }
            }

            return list;
        }

        public static List<PMS_TJob> GetTJobByTObjectList(List<PMS_TObject> tobjectList)
        {
            List<int> tobjIdList = tobjectList.Select(i => i.Id).ToList();

            List<PMS_TJob> list = new List<PMS_TJob>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Returns every job whose IdTObject is among the given TObjects. An empty input
                // list matches no rows.
                IQueryable<pms_TJob> querry = context.pms_TJobs.Where(i => tobjIdList.Contains(i.IdTObject));

                foreach (pms_TJob x in querry)
                {
                    PMS_TJob item = new PMS_TJob(x);

                    list.Add(item);
                }
            }

            return list;
        }

        public static List<PMS_TJobPeriod> GetTJobPeriodByTJobList(List<PMS_TJob> tjobList)
        {
            // The list named tobjIdList holds the ids of the jobs passed in, matched against
            // IdTJob of the periods.
            List<int> tobjIdList = tjobList.Select(i => i.Id).ToList();

            List<PMS_TJobPeriod> list = new List<PMS_TJobPeriod>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<pms_TJobPeriod> querry = context.pms_TJobPeriods.Where(i => tobjIdList.Contains(i.IdTJob));

                foreach (pms_TJobPeriod x in querry)
                {
                    PMS_TJobPeriod item = new PMS_TJobPeriod(x);

                    list.Add(item);
                }
            }

            return list;
        }

        public static List<PMS_CounterType> GetCounterTypeByTJobPeriodList(List<PMS_TJobPeriod> tjobPeriodList)
        {
            // Periods without a counter type are skipped, and ids are made distinct before the
            // query.
            List<int> counterTypeIdList = tjobPeriodList.Where(i=>i.IdCounterType.HasValue).Select(i => i.IdCounterType.Value).Distinct().ToList();

            List<PMS_CounterType> list = new List<PMS_CounterType>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<pms_CounterType> querry = context.pms_CounterTypes.Where(i => counterTypeIdList.Contains(i.Id));

                foreach (pms_CounterType x in querry)
                {
                    PMS_CounterType item = new PMS_CounterType(x);

                    list.Add(item);
                }
            }

            return list;
        }

        public static List<PMS_JobType> GetJobTypeByTJobPeriodList(List<PMS_TJob> tjobList)
        {
            // Takes the job list, not periods. Job type ids come from IdJobType of each TJob that
            // has one.
            List<int> jobTypeIdList = tjobList.Where(i=>i.IdJobType.HasValue).Select(i => i.IdJobType.Value).Distinct().ToList();

            List<PMS_JobType> list = new List<PMS_JobType>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<pms_JobType> querry = context.pms_JobTypes.Where(i => jobTypeIdList.Contains(i.Id));

                foreach (pms_JobType x in querry)
                {
                    PMS_JobType item = new PMS_JobType(x);

                    list.Add(item);
                }
            }

            return list;
        }

        public static List<Rank> GetRankByTJobPeriodList(List<PMS_TJob> tjobList)
        {
            // Rank ids come from IdResponsibleRank of the jobs. Rows are read from C_Ranks and
            // wrapped as Rank.
            List<int> rankIdList = tjobList.Where(i=>i.IdResponsibleRank.HasValue).Select(i => i.IdResponsibleRank.Value).Distinct().ToList();

            List<Rank> list = new List<Rank>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<C_Rank> querry = context.C_Ranks.Where(i => rankIdList.Contains(i.Id));

                foreach (C_Rank x in querry)
                {
                    Rank item = new Rank(x);

                    list.Add(item);
                }
            }

            return list;
        }

        public static List<PMS_Partition> GetAllPartitionList()
        {
            List<PMS_Partition> list = new List<PMS_Partition>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Not limited by the template chain, so every partition is returned.
                DbSet<pms_Partition> querry = context.pms_Partitions;

                foreach (pms_Partition x in querry)
                {
                    PMS_Partition item = new PMS_Partition(x);

                    list.Add(item);
                }
            }

            return list;
        }

        public static List<PMS_TObject_Spare> GetTObject_SpareByTObjectList(List<PMS_TObject> tobjectList)
        {
            List<int> tobjIdList = tobjectList.Select(i => i.Id).ToList();

            List<PMS_TObject_Spare> list = new List<PMS_TObject_Spare>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Links between TObjects and spare libraries. Their IdSpareLib values are the
                // first input of GetSpareLibByRefWithTObjectAndTJobList.
                IQueryable<pms_TObject_Spare> querry = context.pms_TObject_Spares.Where(i => tobjIdList.Contains(i.IdTObject));

                foreach (pms_TObject_Spare x in querry)
                {
                    PMS_TObject_Spare item = new PMS_TObject_Spare(x);

                    list.Add(item);
                }
            }

            return list;
        }

        public static List<PMS_TJob_Spare> GetTJob_SpareByTJobList(List<PMS_TJob> tjobList)
        {
            List<int> tjobIdList = tjobList.Select(i => i.Id).ToList();

            List<PMS_TJob_Spare> list = new List<PMS_TJob_Spare>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Links between jobs and spare libraries. They supply the second id list of
                // GetSpareLibByRefWithTObjectAndTJobList.
                IQueryable<pms_TJob_Spare> querry = context.pms_TJob_Spares.Where(i => tjobIdList.Contains(i.IdTJob));

                foreach (pms_TJob_Spare x in querry)
                {
                    PMS_TJob_Spare item = new PMS_TJob_Spare(x);

                    list.Add(item);
                }
            }

            return list;
        }

        public static List<PMS_SpareLib> GetSpareLibByRefWithTObjectAndTJobList(List<PMS_TObject_Spare> tobj_spareList, List<PMS_TJob_Spare> tjob_spareList)
        {
            List<int> sparelib1IdList = tobj_spareList.Select(i => i.IdSpareLib).Distinct().ToList();
            List<int> sparelib2IdList = tjob_spareList.Select(i => i.IdSpareLib).Distinct().ToList();
            // Merges the ids from both kinds of link, so a library linked from both a TObject and
            // a TJob is read once. Example: [3, 4] and [4, 6] give [3, 4, 6].
            List<int> spareIdList = sparelib1IdList.Concat(sparelib2IdList).Distinct().ToList();

            List<PMS_SpareLib> list = new List<PMS_SpareLib>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<pms_SpareLib> querry = context.pms_SpareLibs.Where(i => spareIdList.Contains(i.Id));

                foreach (pms_SpareLib x in querry)
                {
                    PMS_SpareLib item = new PMS_SpareLib(x);

                    list.Add(item);
                }
            }

            return list;
        }

        public static List<PMS_FileLibInfo> GetFileLibByRefWithSpareList(List<PMS_SpareLib_File> spare_fileList)
        {
            // File library ids come from IdFileLib of the spare-file links, such as those returned
            // by GetSpareLib_FileBySpareLibList.
            List<int> fileIdList = spare_fileList.Select(i => i.IdFileLib).Distinct().ToList();
            // spareIdList refers to the same list object, so the query below filters
            // pms_FileLibInfos by these file ids.
            List<int> spareIdList = fileIdList;

            List<PMS_FileLibInfo> list = new List<PMS_FileLibInfo>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<pms_FileLibInfo> querry = context.pms_FileLibInfos.Where(i => spareIdList.Contains(i.Id));

                foreach (pms_FileLibInfo x in querry)
                {
                    PMS_FileLibInfo item = new PMS_FileLibInfo(x);

                    list.Add(item);
                }
            }

            return list;
        }

        public static List<PMS_SpareLib_File> GetSpareLib_FileBySpareLibList(List<PMS_SpareLib> spareList)
        {
            List<int> spareIdList = spareList.Select(i => i.Id).ToList();

            List<PMS_SpareLib_File> list = new List<PMS_SpareLib_File>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Links are matched on IdSpareLib, and their IdFileLib values are what
                // GetFileLibByRefWithSpareList reads next.
                IQueryable<pms_SpareLib_File> querry = context.pms_SpareLib_Files.Where(i => spareIdList.Contains(i.IdSpareLib));

                foreach (pms_SpareLib_File x in querry)
                {
                    PMS_SpareLib_File item = new PMS_SpareLib_File(x);

                    list.Add(item);
                }
            }

            return list;
        }
    }
}

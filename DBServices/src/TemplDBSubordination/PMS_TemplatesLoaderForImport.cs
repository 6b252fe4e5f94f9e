using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace DBServices.TemplDBSubordination {

    /// <summary>
    /// Loaders that find template entities by their template-database code (templdb_Code) and save
    /// and add imported templates. Each add method runs inside one TransactionScope and then also
    /// creates the ship objects that use the new templates.
    /// </summary>
    public static class PMS_TemplatesLoaderForImport {
        /// <summary>
        /// Returns null when no counter type has this code. The context is not disposed here
        /// because the returned wrapper is built on it and keeps using it. If several rows share
        /// the code, FirstOrDefault takes one without a defined order.
        /// </summary>
        public static PMS_CounterType GetCounterTypeByCode(int code) {
            MainContext context = MainContext.CreateCurrentContext();
            pms_CounterType counterTypeExternal = context.pms_CounterTypes.Where(i => i.templdb_Code == code).FirstOrDefault();
            return counterTypeExternal != null ? new PMS_CounterType(counterTypeExternal, context) : null;
        }

        public static PMS_JobType GetJobTypeByCode(int code) {
            MainContext context = MainContext.CreateCurrentContext();
            pms_JobType jobTypeExternal = context.pms_JobTypes.Where(i => i.templdb_Code == code).FirstOrDefault();
            return jobTypeExternal != null ? new PMS_JobType(jobTypeExternal, context) : null;
        }

        public static Rank GetRankByCode(int code) {
            MainContext context = MainContext.CreateCurrentContext();
            C_Rank rankExternal = context.C_Ranks.Where(i => i.templdb_Code == code).FirstOrDefault();
            return rankExternal != null ? new Rank(rankExternal, context) : null;
        }

        public static PMS_TGroup GetTGroupByCode(int code) {
            MainContext context = MainContext.CreateCurrentContext();
            pms_TGroup tGroupExternal = context.pms_TGroups.Where(i => i.templdb_Code == code).FirstOrDefault();
            return tGroupExternal != null ? new PMS_TGroup(tGroupExternal, context) : null;
        }

        public static PMS_Template GetTemplateByCode(int code) {
            MainContext context = MainContext.CreateCurrentContext();
            pms_Template templateExternal = context.pms_Templates.Where(i => i.templdb_Code == code).FirstOrDefault();
            return templateExternal != null ? new PMS_Template(templateExternal, context) : null;
        }

        /// <summary>
        /// loadTemplate adds an eager Include of the template navigation, so that the wrapper can
        /// read the template after the query has run. The context stays open for the same reason as
        /// in the other getters.
        /// </summary>
        public static PMS_TObject GetTObjectByCode(int code, bool loadTemplate = false) {
            MainContext context = MainContext.CreateCurrentContext();
            // The cast to DbQuery is done so that the string-based Include can be called on the
            // set.
            var query = context.pms_TObjects as System.Data.Entity.Infrastructure.DbQuery<pms_TObject>;
            if(loadTemplate)
                query = query.Include(PMS_Template.EntityName);

            var tObjectExternal = query.Where(i => i.templdb_Code == code).FirstOrDefault();
            return tObjectExternal != null ? new PMS_TObject(tObjectExternal, context) : null;
        }

        public static PMS_Partition GetPartitionByCode(int code) {
            MainContext context = MainContext.CreateCurrentContext();
            pms_Partition partitionExternal = context.pms_Partitions.Where(i => i.templdb_Code == code).FirstOrDefault();
            return partitionExternal != null ? new PMS_Partition(partitionExternal, context) : null;
        }

        public static PMS_SpareLib GetSpareLibByCode(int code) {
            MainContext context = MainContext.CreateCurrentContext();
            pms_SpareLib spareLibExternal = context.pms_SpareLibs.Where(i => i.templdb_Code == code).FirstOrDefault();
            return spareLibExternal != null ? new PMS_SpareLib(spareLibExternal, context) : null;
        }

        public static PMS_FileLibInfo GetFileLibByCode(int code) {
            MainContext context = MainContext.CreateCurrentContext();
            pms_FileLibInfo fileLibExternal = context.pms_FileLibInfos.Where(i => i.templdb_Code == code).FirstOrDefault();
            return fileLibExternal != null ? new PMS_FileLibInfo(fileLibExternal, context) : null;
        }

        //проверяем существует ли уже такая связь ЗИП - объекта, как будем создавать новую
        public static bool IsExistedTObjectSpareRef(int codeTObj, int codeSpareLib) {
            // The context is disposed right away, because only a bool leaves this method and no
            // entity stays attached to it.
            using(MainContext context = MainContext.CreateCurrentContext())
                return context.pms_TObject_Spares.Any(i => i.pms_TObject.templdb_Code == codeTObj && i.pms_SpareLib.templdb_Code == codeSpareLib);
        }

        //проверяем существует ли уже такая связь ЗИП - файла, как будем создавать новую
        public static bool IsExistedSpareFileRef(int codeSpareLib, int codeFileLib) {
            using(MainContext context = MainContext.CreateCurrentContext())
                return context.pms_SpareLib_Files.Any(i => i.pms_SpareLib.templdb_Code == codeSpareLib && i.pms_FileLibInfo.templdb_Code == codeFileLib);
        }

        /// <summary>
        /// With needUpdateChangeInfo, the entity's own Save is used so that its change info is
        /// refreshed. Without it, only the pending changes of the context the entity is attached to
        /// are written. An entity with no context is silently skipped.
        /// </summary>
        public static void SaveEntity<Entity>(Entity item, bool needUpdateChangeInfo) where Entity: ITemplDBSubordinateWithChangeInfo {
            if(needUpdateChangeInfo)
                item.Save(); //так как обновляем 
            else //иначе просто сохраняем контекст сущности
            {
                MainContext context = (MainContext)item.GetContext();
                context?.SaveChanges();
            }
        }

        public static void SaveEntity<Entity>(Entity item) where Entity: ITemplDBSubordinate {
            item.Save();
        }

        /// <summary>
        /// Entry point for adding imported templates of any subordinate type. The types listed
        /// below also need their using ship objects created, so they are sent on to their typed
        /// overloads. The cast to a concrete List type makes the compiler pick the more specific
        /// overload instead of calling this generic method again. A new type that needs using
        /// objects must be added here as well as given its own overload.
        /// </summary>
        public static void AddEntities<Entity>(List<Entity> list) where Entity: ITemplDBSubordinate {
            if(typeof(Entity)==typeof(PMS_TJob))
                AddEntities(list.Cast<PMS_TJob>().ToList());
            else if(typeof(Entity)==typeof(PMS_TJobPeriod))
                AddEntities(list.Cast<PMS_TJobPeriod>().ToList());
            else if(typeof(Entity)==typeof(PMS_TObject_Spare))
                AddEntities(list.Cast<PMS_TObject_Spare>().ToList());
            else if(typeof(Entity)==typeof(PMS_TJob_Spare))
                AddEntities(list.Cast<PMS_TJob_Spare>().ToList());
            else if(typeof(Entity)==typeof(PMS_SpareLib_File))
                AddEntities(list.Cast<PMS_SpareLib_File>().ToList());
            else {
                // For all other types, each entity adds itself through AddInTransact. It may open
                // contexts of its own, and it records them in listUsedContext so that they can be
                // handled together after the commit.
                using(TransactionScope scope = dbEntity.CreateTransaction()) {
                    List<UsedContext> listUsedContext = new List<UsedContext>();

                    try {
                        foreach(Entity entity in list)
                            entity.AddInTransact(ref listUsedContext);

                        // If an exception is thrown before this line, the scope is disposed
                        // without Complete and every write made in it is rolled back. The finally
                        // block still releases the contexts.
                        scope.Complete();

                        //!!!чтобы в случае, если были добавлены новые сущности, которые были сохранены в контексте
                        //!!!и остались в нем, была выполнена инициализация временных значений PrimaryKey
                        foreach(UsedContext usedContext in listUsedContext)
                            ((System.Data.Entity.Infrastructure.IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
                    } finally {
                        // This runs on success and on failure, so the contexts opened inside the
                        // transaction are always given the chance to be disposed. Each UsedContext
                        // decides whether it actually disposes.
                        foreach(UsedContext usedContext in listUsedContext)
                            usedContext.DisposeContextOnRequest();
                    }
                }

                //это надо обязательно, так как в транзакционном блоке в AddInTransact мы работаем
                //уже с новым контекстом, а если потом где-то используем этот добавленный объект, то
                //у него в контексте не будет ссылки на объединения, используюшие его, для которых
                //был создан свой временный dbEntity, котоый далее удален
                foreach(Entity entity in list)
                    entity.DetachEntityFromContext(null);
            }
        }

        /// <summary>
        /// Adds object templates. Each one that has a parent also gets the ship objects that use it
        /// created. checkTObjAsСhangeVesselCatalogues is called only for templates for which such
        /// objects were actually created, and it may be null.
        /// </summary>
        public static void AddTObjects(List<PMS_TObject> list, Action<PMS_TObject> checkTObjAsСhangeVesselCatalogues) {
            // Cache of parent templates for this call, so that a parent shared by many children is
            // loaded from the database only once.
            List<PMS_TObject> listParentTObjects = new List<PMS_TObject>();

            using(TransactionScope scope = dbEntity.CreateTransaction()) {
                List<UsedContext> listUsedContext = new List<UsedContext>();

                try {
                    foreach(PMS_TObject tObjectEntity in list) {
                        tObjectEntity.AddInTransact(ref listUsedContext); // добавляем сам шаблон объекта 

                        //если есть родитель, то создаем объекты, использующие шаблон объекта
                        if(tObjectEntity.IdParent.HasValue) {
                            // A link to a sub-template needs the main object of that template
                            // before the using objects are built. IdSubTemplate must have a value
                            // whenever IsLinkOnSubTempl is true.
                            if(tObjectEntity.IsLinkOnSubTempl)
                                tObjectEntity.TObjectOfSubTemplate = getMainObjectOfTempl(tObjectEntity.IdSubTemplate.Value);

                            //ищем родителя шаблона среди ранее загруженных
                            PMS_TObject parent = listParentTObjects.Where(i => i.Id==tObjectEntity.IdParent.Value).FirstOrDefault();
                            if(parent==null) {
                                // The parent is loaded in a separate short-lived context, together
                                // with information on its sub-template object.
                                parent = getByIdWithSubTemplInfo(tObjectEntity.IdParent.Value);
                                listParentTObjects.Add(parent);
                            }

                            // The parent has to be resolved before this call because it is passed
                            // in. New entities get their change info through
                            // SetChangeInfoForNewEntity.
                            if(tObjectEntity.CreateAndAddObjectsUsedTObjectInTransact(parent, ChangingEntityManager.SetChangeInfoForNewEntity, ref listUsedContext)) //если создали использующие объекты
                                checkTObjAsСhangeVesselCatalogues?.Invoke(tObjectEntity);
                        }
                    }

                    scope.Complete();

                    //!!!чтобы в случае, если были добавлены новые сущности, которые были сохранены в контексте
                    //!!!и остались в нем, была выполнена инициализация временных значений PrimaryKey
                    foreach(UsedContext usedContext in listUsedContext)
                        ((System.Data.Entity.Infrastructure.IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
                } finally {
                    foreach(UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }

            //это надо обязательно, так как в транзакционном блоке в AddInTransact мы работаем
            //уже с новым контекстом, а если потом где-то используем этот добавленный объект, то
            //у него в контексте не будет ссылки на объединения, используюшие его, для которых
            //был создан свой временный dbEntity, котоый далее удален
            foreach(var tObjectEntity in list)
                tObjectEntity.DetachEntityFromContext(null);
        }

        //метод для случая переключения существующих ОДАРА с одного шаблона на другой (импорт обновления шаблонов)
        public static void AddTObjectsLinkOnNewTemlatesBasedExistedTObjects(List<PMS_TObject> list) {
            // Only entries that link to a sub-template are processed. Every other entry is
            // skipped: it is not added and no link check is made for it. The later detach loop
            // still runs over the whole list.
            using(TransactionScope scope = dbEntity.CreateTransaction()) {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try {
                    foreach(PMS_TObject tObjectEntity in list) {
                        if(!tObjectEntity.IsLinkOnSubTempl)
                            continue;

                        tObjectEntity.AddInTransact(ref listUsedContext); // добавляем сам шаблон объекта 

                        // The main object of the new sub-template is found first, and it is then
                        // used to check the sub-links of the objects that already use this
                        // template.
                        tObjectEntity.TObjectOfSubTemplate = getMainObjectOfTempl(tObjectEntity.IdSubTemplate.Value);
                        tObjectEntity.CheckTObjectSubLinkForObjectsUsedTObjectInTransact(tObjectEntity.TObjectOfSubTemplate, ref listUsedContext);
                    }

                    scope.Complete();

                    //!!!чтобы в случае, если были добавлены новые сущности, которые были сохранены в контексте
                    //!!!и остались в нем, была выполнена инициализация временных значений PrimaryKey
                    foreach(UsedContext usedContext in listUsedContext)
                        ((System.Data.Entity.Infrastructure.IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
                } finally {
                    foreach(UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }

            //это надо обязательно, так как в транзакционном блоке в AddInTransact мы работаем
            //уже с новым контекстом, а если потом где-то используем этот добавленный объект, то
            //у него в контексте не будет ссылки на объединения, используюшие его, для которых
            //был создан свой временный dbEntity, котоый далее удален
            foreach(var tObjectEntity in list)
                tObjectEntity.DetachEntityFromContext(null);
        }

        //проставляем дочерним шаблонам ссылку на шаблон родителя после того, как он поменялся после превращения в шаблон вне вариации
        public static void AttachChildrenTObjectsToTObjParentTempl(List<KeyValuePair<int, int>> tObjParentWhichChangedTemplateList) {
            // Each pair holds Key = id of a parent object and Value = the template id that its
            // children must now point to. The whole tree is updated in one transaction.
            using(TransactionScope scope = dbEntity.CreateTransaction()) {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try {
                    attachChildrenTObjectsToTObjParentTemplInTransact(tObjParentWhichChangedTemplateList, ref listUsedContext);

                    scope.Complete();

                    //!!!чтобы в случае, если были добавлены новые сущности, которые были сохранены в контексте
                    //!!!и остались в нем, была выполнена инициализация временных значений PrimaryKey
                    foreach(UsedContext usedContext in listUsedContext)
                        ((System.Data.Entity.Infrastructure.IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
                } finally {
                    foreach(UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Recursive worker. Children that already point to the new template are filtered out. For
        /// example, with the pair (10, 7), only children of 10 whose IdTemplate is not 7 are
        /// changed. Each child that is changed then becomes a new pair (childId, 7) for the next
        /// level down, and a subtree that already matches stops the recursion. Every level uses its
        /// own context, so the depth of the tree sets how many contexts stay open until the commit.
        /// </summary>
        private static void attachChildrenTObjectsToTObjParentTemplInTransact(List<KeyValuePair<int, int>> tObjParentWhichChangedTemplateList, ref List<UsedContext> listUsedContext) {
            foreach(KeyValuePair<int, int> parent in tObjParentWhichChangedTemplateList) {
                List<KeyValuePair<int, int>> childListParentWhichChangedTemplate = new List<KeyValuePair<int, int>>();

                // This context is saved inside the transaction and handed over through
                // listUsedContext, so it is not disposed here.
                MainContext context = MainContext.CreateCurrentContext();//временный контекст
                var childListParent = context.pms_TObjects.Where(i => i.IdParent==parent.Key && i.IdTemplate!=parent.Value).ToList();
                foreach(var item in childListParent) {
                    PMS_TObject childObject = new PMS_TObject(item, context);
                    childObject.IdTemplate = parent.Value;

                    //обновляем информацию об изменениях объекта
                    ChangingEntityManager.SetChangeInfoImitatorToEntityAndUpdate(childObject, context);

                    // The pair is recorded after IdTemplate has been set, so that the next level
                    // receives the new template id.
                    childListParentWhichChangedTemplate.Add(new KeyValuePair<int, int>(childObject.Id, childObject.IdTemplate));
                }

                ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext.SaveChanges(System.Data.Entity.Core.Objects.SaveOptions.DetectChangesBeforeSave);
                // The flag passed with the context lets the cleanup in the caller's finally block
                // dispose it.
                listUsedContext.Add(new UsedContext(context, true));

                //запускаем рекурсивно на выполнение для обработки вложенных элементов
                if(childListParentWhichChangedTemplate.Count>0)
                    attachChildrenTObjectsToTObjParentTemplInTransact(childListParentWhichChangedTemplate, ref listUsedContext);
            }
        }

        //подгружаем шаблон элемента с информацией об ОДАРке его шаблона (используется в процедурах импорта)
        private static PMS_TObject getByIdWithSubTemplInfo(int id) {
            // Returns null when no object has this id. The wrappers are built without a context
            // because this context is disposed on return. For that reason the sub-template path is
            // included eagerly, since lazy loading would fail after disposal.
            using(MainContext context = MainContext.CreateCurrentContext()) {
                pms_TObject entityExternal = context.pms_TObjects.Include($"{PMS_Template.EntityNameSubTempl}.{PMS_TObject.EntitySetName}").Where(i => i.Id==id).FirstOrDefault();
                if(entityExternal==null)
                    return null;

                PMS_TObject tObject = new PMS_TObject(entityExternal);
                // When the sub-template has several objects, the first loaded one is taken as its
                // object. When it has none, TObjectOfSubTemplate stays unset.
                if(entityExternal.pms_TemplateSub!=null && entityExternal.pms_TemplateSub.pms_TObjects.Count>0)
                    tObject.TObjectOfSubTemplate = new PMS_TObject(entityExternal.pms_TemplateSub.pms_TObjects.First());

                return tObject;
            }
        }

        /// <summary>
        /// Returns some object whose IdTemplate equals idTempl, or null if there is none. The
        /// wrapper is built without a context, which is disposed on return.
        /// </summary>
        private static PMS_TObject getMainObjectOfTempl(int idTempl) {
            using(MainContext context = MainContext.CreateCurrentContext()) {
                pms_TObject entityExternal = context.pms_TObjects.Where(i => i.IdTemplate==idTempl).FirstOrDefault();
                return entityExternal!=null ? new PMS_TObject(entityExternal) : null;
            }
        }


        //специализация на случай TJob
        public static void AddEntities(List<PMS_TJob> list) {
            //!!! к сожалению, метод AddInTransact для других сущностей, которые могут иметь использующие их объекты
            // на основе шаблонов, где используется один и тот же шаблон (шаблон задачи, шаблон ЗИП, 
            // шаблоны каталогов ЗИП)  требует, чтобы не создавались объекты ОДАР на основе ОДАРа данного шаблона
            // для этого мы сразу сохраняем загружаемый шаблон и его можно вне транзакции получить в
            // AddInTransact и указать в его свойствах, что он уже загружен (IsLoaded = true)

            List<PMS_TObject> listParentTObjects = new List<PMS_TObject>();

            // The job template is added first, and then the object template that owns it
            // (IdTObject) is resolved. That object is cached for the call and used to create the
            // jobs of the ship objects built on it.
            using(TransactionScope scope = dbEntity.CreateTransaction()) {
                List<UsedContext> listUsedContext = new List<UsedContext>();

                try {
                    foreach(PMS_TJob tObjectEntity in list) {
                        tObjectEntity.AddInTransact(ref listUsedContext); // добавляем сам шаблон объекта 

                        //ищем родителя шаблона среди ранее загруженных
                        PMS_TObject tObjectOfJobTempl = listParentTObjects.Where(i => i.Id==tObjectEntity.IdTObject).FirstOrDefault();
                        if(tObjectOfJobTempl==null) {
                            tObjectOfJobTempl = getByIdWithSubTemplInfo(tObjectEntity.IdTObject);
                            listParentTObjects.Add(tObjectOfJobTempl);
                        }

                        tObjectEntity.CreateAndAddJobsUsedTJobInTransact(tObjectOfJobTempl, ChangingEntityManager.SetChangeInfoForNewEntity, ref listUsedContext);
                    }

                    scope.Complete();

                    //!!!чтобы в случае, если были добавлены новые сущности, которые были сохранены в контексте
                    //!!!и остались в нем, была выполнена инициализация временных значений PrimaryKey
                    foreach(UsedContext usedContext in listUsedContext)
                        ((System.Data.Entity.Infrastructure.IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
                } finally {
                    foreach(UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }

            //это надо обязательно, так как в транзакционном блоке в AddInTransact мы работаем
            //уже с новым контекстом, а если потом где-то используем этот добавленный объект, то
            //у него в контексте не будет ссылки на объединения, используюшие его, для которых
            //был создан свой временный dbEntity, котоый далее удален
            foreach(var tObjectEntity in list)
                tObjectEntity.DetachEntityFromContext(null);
        }

        /// <summary>
        /// Adds periodic job templates and creates the periodic jobs of the ship objects that do
        /// not use this period yet.
        /// </summary>
        public static void AddEntities(List<PMS_TJobPeriod> list) {
            using(TransactionScope scope = dbEntity.CreateTransaction()) {
                List<UsedContext> listUsedContext = new List<UsedContext>();

                try {
                    foreach(PMS_TJobPeriod tJobPeriodEntity in list) {
                        tJobPeriodEntity.AddInTransact(ref listUsedContext); // добавляем сам шаблон объекта 

                        //в случае шаблона периодических задач по сути создается пустой
                        //объект шаблона задачи для того чтобы можно было в цикли запускать процедуру, которая
                        //для каждого ОДАРка шаблона объекта, далее проверит использует ли его ОДАРка этой периодики и
                        //если нет, то создаст использующую ОДАРку объекта на основе ОДАРка шаблона периодической задачи
                        tJobPeriodEntity.TJob = new PMS_TJob() { Id = tJobPeriodEntity.IdTJob };
                        // The job passed in is a placeholder that carries only the Id of the
                        // owning job template.
                        tJobPeriodEntity.CreateAndAddPeriodJobsUsedTJobPeriodInTransact(tJobPeriodEntity.TJob, ref listUsedContext);
                    }

                    scope.Complete();

                    //!!!чтобы в случае, если были добавлены новые сущности, которые были сохранены в контексте
                    //!!!и остались в нем, была выполнена инициализация временных значений PrimaryKey
                    foreach(UsedContext usedContext in listUsedContext)
                        ((System.Data.Entity.Infrastructure.IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
                } finally {
                    foreach(UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }

            //это надо обязательно, так как в транзакционном блоке в AddInTransact мы работаем
            //уже с новым контекстом, а если потом где-то используем этот добавленный объект, то
            //у него в контексте не будет ссылки на объединения, используюшие его, для которых
            //был создан свой временный dbEntity, котоый далее удален
            foreach(var tJobPeriodEntity in list)
                tJobPeriodEntity.DetachEntityFromContext(null);
        }


        //специализация на случай TObject_Spare
        public static void AddEntities(List<PMS_TObject_Spare> list) {
            //!!! к сожалению, метод AddInTransact для других сущностей, которые могут иметь использующие их объекты
            // на основе шаблонов, где используется один и тот же шаблон (шаблон задачи, шаблон ЗИП, 
            // шаблоны каталогов ЗИП)  требует, чтобы не создавались объекты ОДАР на основе ОДАРа данного шаблона
            // для этого мы сразу сохраняем загружаемый шаблон и его можно вне транзакции получить в
            // AddInTransact и указать в его свойствах, что он уже загружен (IsLoaded = true)

            List<PMS_TObject> listParentTObjects = new List<PMS_TObject>();

            // Same pattern as for job templates. Here the owner looked up and cached is the object
            // template with id IdSpareOwner.
            using(TransactionScope scope = dbEntity.CreateTransaction()) {
                List<UsedContext> listUsedContext = new List<UsedContext>();

                try {
                    foreach(PMS_TObject_Spare tObjectEntity in list) {
                        tObjectEntity.AddInTransact(ref listUsedContext); // добавляем сам шаблон объекта 

                        //ищем родителя шаблона среди ранее загруженных
                        PMS_TObject tObjectOfJobTempl = listParentTObjects.Where(i => i.Id==tObjectEntity.IdSpareOwner).FirstOrDefault();
                        if(tObjectOfJobTempl==null) {
                            tObjectOfJobTempl = getByIdWithSubTemplInfo(tObjectEntity.IdSpareOwner);
                            listParentTObjects.Add(tObjectOfJobTempl);
                        }

                        tObjectEntity.CreateAndAddRefSparesUsedTRefSpareInTransact(tObjectOfJobTempl, ChangingEntityManager.SetChangeInfoForNewEntity, ref listUsedContext);
                    }

                    scope.Complete();

                    //!!!чтобы в случае, если были добавлены новые сущности, которые были сохранены в контексте
                    //!!!и остались в нем, была выполнена инициализация временных значений PrimaryKey
                    foreach(UsedContext usedContext in listUsedContext)
                        ((System.Data.Entity.Infrastructure.IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
                } finally {
                    foreach(UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }

            //это надо обязательно, так как в транзакционном блоке в AddInTransact мы работаем
            //уже с новым контекстом, а если потом где-то используем этот добавленный объект, то
            //у него в контексте не будет ссылки на объединения, используюшие его, для которых
            //был создан свой временный dbEntity, котоый далее удален
            foreach(var tObjectEntity in list)
                tObjectEntity.DetachEntityFromContext(null);
        }

        //специализация на случай TJob_Spare
        public static void AddEntities(List<PMS_TJob_Spare> list) {
            //!!! к сожалению, метод AddInTransact для других сущностей, которые могут иметь использующие их объекты
            // на основе шаблонов, где используется один и тот же шаблон (шаблон задачи, шаблон ЗИП, 
            // шаблоны каталогов ЗИП)  требует, чтобы не создавались объекты ОДАР на основе ОДАРа данного шаблона
            // для этого мы сразу сохраняем загружаемый шаблон и его можно вне транзакции получить в
            // AddInTransact и указать в его свойствах, что он уже загружен (IsLoaded = true)

            using(TransactionScope scope = dbEntity.CreateTransaction()) {
                List<UsedContext> listUsedContext = new List<UsedContext>();

                try {
                    foreach(PMS_TJob_Spare tObjectEntity in list) {
                        tObjectEntity.AddInTransact(ref listUsedContext); // добавляем сам шаблон объекта 

                        // For job spares, the owner is a job template, and it is passed as a
                        // placeholder that carries only its Id.
                        tObjectEntity.TJob = new PMS_TJob() { Id = tObjectEntity.IdSpareOwner };
                        tObjectEntity.CreateAndAddRefSparesUsedTRefSpareInTransact(tObjectEntity.TJob, ChangingEntityManager.SetChangeInfoForNewEntity, ref listUsedContext);
                    }

                    scope.Complete();

                    //!!!чтобы в случае, если были добавлены новые сущности, которые были сохранены в контексте
                    //!!!и остались в нем, была выполнена инициализация временных значений PrimaryKey
                    foreach(UsedContext usedContext in listUsedContext)
                        ((System.Data.Entity.Infrastructure.IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
                } finally {
                    foreach(UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }

            //это надо обязательно, так как в транзакционном блоке в AddInTransact мы работаем
            //уже с новым контекстом, а если потом где-то используем этот добавленный объект, то
            //у него в контексте не будет ссылки на объединения, используюшие его, для которых
            //был создан свой временный dbEntity, котоый далее удален
            foreach(var tObjectEntity in list)
                tObjectEntity.DetachEntityFromContext(null);
        }

        //специализация библиотеки ЗИП
        public static void AddEntities(List<PMS_SpareLib_File> list) {
            // For each new file link of a spare library, a matching file link is created for every
            // ship spare that uses that library. The ship spares are read once per link, through a
            // read-only query.
            using(TransactionScope scope = dbEntity.CreateTransaction()) {
                List<UsedContext> listUsedContext = new List<UsedContext>();

                try {
                    foreach(PMS_SpareLib_File tSpareLibFile in list) {
                        tSpareLibFile.AddInTransact(ref listUsedContext); // добавляем сам шаблон объекта 

                        //получаем список и создаем на него обрасные файлы
                        var listSpareShip = PMS_Spare_Ship.GetSparesUsedThisSpareLibReadOnly(tSpareLibFile.IdFileOwner);
                        foreach(PMS_Spare_Ship spareShipEntity in listSpareShip)
                            PMS_Entity_File<pms_Spare_File>.CreateAndAddRefFileForOwnerByTRefFileInTransact<pms_SpareLib_File>(tSpareLibFile, spareShipEntity, ChangingEntityManager.SetChangeInfoForNewEntity, ref listUsedContext);
                    }

                    // Reached only when every link and every ship file reference was added without
                    // an exception. Otherwise none of them is kept.
                    scope.Complete();

                    //!!!чтобы в случае, если были добавлены новые сущности, которые были сохранены в контексте
                    //!!!и остались в нем, была выполнена инициализация временных значений PrimaryKey
                    foreach(UsedContext usedContext in listUsedContext)
                        ((System.Data.Entity.Infrastructure.IObjectContextAdapter)usedContext.Context).ObjectContext.AcceptAllChanges();
                } finally {
                    foreach(UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }

            //это надо обязательно, так как в транзакционном блоке в AddInTransact мы работаем
            //уже с новым контекстом, а если потом где-то используем этот добавленный объект, то
            //у него в контексте не будет ссылки на объединения, используюшие его, для которых
            //был создан свой временный dbEntity, котоый далее удален
            foreach(var tSpareLibFile in list)
                tSpareLibFile.DetachEntityFromContext(null);
        }
    }
}

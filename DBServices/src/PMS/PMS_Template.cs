using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data;
using System.Data.Objects;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.ComponentModel;
using System.Transactions;

namespace DBServices.PMS
{
    /// <summary>
    /// На данный момент, Шаблоны: отдельные, с возможностью создания вложенности другого шаблона, - т.е могут быть только "объектами-цели", но могут "вложить" т.е создать вложенность, следующий шаблон
    /// и клонировать его на него, но после данного действия объект-целевой станет недействительными и должен быть удален.
    /// Объекты следующего шаблона копируются в объекты текущего шаблона, но также имеют возможность следующую свою вложенность.
    /// с этим уточнением: объекты из обоих шаблонов: и из текущего, и из вложенного имеют одну и ту же ссылку на шаблон "создания" - т.е сам объект может находится в разных шаблонах.
    /// объекты вложенного шаблона все равно должны иметь ссылку на объект "цель" (В последующем нужно продумать возможность множественного выбора для объекта-цели)
    /// чтобы таким образом, при создании итогового документ для шаблона, сделать связь и определить пути документов дочерних объектов вложенных шаблонов.
    /// 
    /// 
    /// Обычные связи удаляем только в том случае, если уделен крайний объект из всех шаблонов. = всесто этого можно добавлять объект в удаленный шаблон!
    /// SubLinks - удаляем: сам объект-ссылку, всех наследников его и обновляем все объекты, которые ссылались на этот объект и всех наследников - сделать клонирование этих объектов
    /// 
    /// </summary>
    public class PMS_Template : MainEntity
    {
        #region Constants and Fileds

        internal static string EntitySetName { get { return "pms_Templates"; } }

        internal static string EntityName { get { return "pms_Template"; } }

        private pms_Template _entity
        {
            get { return (pms_Template)_entityObj; }
            set { _entityObj = value; }
        }

        private List<PMS_TObject> mainTObjects;

        #endregion

        #region Properties

        /// <summary>
        /// The setter is intentionally empty, because the Id comes from the entity.
        /// </summary>
        public override int Id { get { return _entity.Id; } set { } }

        public String Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        public int? IdTGroup
        {
            get { return _entity.IdTGroup; }
            set
            {
                _entity.IdTGroup = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdTGroup"));
            }
        }

        private PMS_TemplateTree _templateTree;
        public PMS_TemplateTree TemplateTree
        {
            get { return _templateTree; }
            set { _templateTree = value; }
        }

        public bool IsLoadedTree { get { return (TemplateTree != null); } }

        #endregion

        #region Constructors

        /// <summary>
        /// A new unsaved entity is created here. Its Id is assigned only when it is added to the
        /// database.
        /// </summary>
        public PMS_Template(): base(EntitySetName) { _entity = new pms_Template(); }
        public PMS_Template(int id) : base(EntitySetName, id) { }
        internal PMS_Template(pms_Template entity) : base(EntitySetName, entity) { }
        internal PMS_Template(pms_Template entity, MainContext context) : base(EntitySetName, entity, context, false) { }
        public PMS_Template(PMS_Template copyFromObj)
            : this()
        {
            this.Name = copyFromObj.Name;
        }
        #endregion

        #region Methods

        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // First throws if no template row has this Id.
            _entity = _context.pms_Templates.Where(item => item.Id == id).First();
        }

        internal override MainEntity GetNewMainEntityObject() { return new PMS_Template(); }

        public static ObservableCollection<PMS_Template> GetAll()
        {
            ObservableCollection<PMS_Template> returnValue = new ObservableCollection<PMS_Template>();
            using (var _context = CreateCurrentContext())
                foreach (var item in _context.pms_Templates.OrderBy(item => item.Name))
                    returnValue.Add(new PMS_Template(item));
            return returnValue;
        }

        public ObservableCollection<PMS_Template> GetAllForIncludeIntoCurentTmp()
        {
            ObservableCollection<PMS_Template> returnValue = new ObservableCollection<PMS_Template>();
            using (var _context = CreateCurrentContext())
            {
                #region список id текущего шаблона и всех шаблонов, где этот шаблон встречается

                // Excludes every template that already nests this one, directly or through other
                // templates, plus this template itself.
                // Offering them for inclusion would create a nesting cycle, e.g. A nests B, then B
                // nests A.
                var linksOnCurTmp = new List<int> { Id };
                var toCheck = new List<int> { Id };
                while (toCheck.Count > 0)
                {
                    var parentIds = _context.pms_TObjects.Where(item => item.IdSubTemplate != null && toCheck.Contains((int)item.IdSubTemplate)).Select(item => item.IdTemplate).Distinct().ToList();
                    toCheck = parentIds.Where(p => !linksOnCurTmp.Contains(p)).ToList();
                    linksOnCurTmp.AddRange(toCheck);
                }

                #endregion

                //возвращаем список шаблонов, кроме списка, id которого содержится выше
                foreach (var item in _context.pms_Templates.Where(item => !linksOnCurTmp.Contains(item.Id)).OrderBy(item => item.Name))
                    returnValue.Add(new PMS_Template(item));
            }
            return returnValue;
        }

        public static ObservableCollection<PMS_Template> GetAllCurentTObjCopyTo(List<PMS_Template> excludeTemplList)
        {
            ObservableCollection<PMS_Template> returnValue = new ObservableCollection<PMS_Template>();
            // A null exclude list is treated as empty, so all templates are returned.
            var excludeIdTemplList = excludeTemplList != null ? excludeTemplList.Select(i => i.Id).ToList() : new List<int>();
            using (var _context = CreateCurrentContext())
            {
                foreach (var item in _context.pms_Templates.Where(item => !excludeIdTemplList.Contains(item.Id)).OrderBy(item => item.Name))
                    returnValue.Add(new PMS_Template(item));
            }
            return returnValue;
        }

        public void LoadTemplateTree(bool IncludeSubTemplates = true)
        {
            // Passing null starts a fresh visited-Id list for this load.
            ObservableCollection<PMS_TObject> TObjectForThisTmpl = this.GetTObjects(null, IncludeSubTemplates) ;
            TemplateTree = new PMS_TemplateTree(this, TObjectForThisTmpl, IncludeSubTemplates);            
            // An empty property name raises change notification for all properties, including
            // IsLoadedTree.
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }

        public ObservableCollection<PMS_TObject> GetTObjects(List<int> AlredyLoadedIdTempl, bool IncludeSubTemplates = true)
        {
            // The list of visited template Ids is shared across the recursion and guards against
            // cycles. A template already in the list returns null, and the caller skips it.
            if (AlredyLoadedIdTempl == null) AlredyLoadedIdTempl = new List<int>();
            if (AlredyLoadedIdTempl.Contains(this.Id)) return null;
            else
            {
                var TObjForThisTmpl = PMS_TObject.GetAllForTemplate(this);
                AlredyLoadedIdTempl.Add(this.Id);
                if (IncludeSubTemplates)
                {
                    // Only sub-templates not yet visited are followed. Distinct makes each one
                    // load once, even when several TObjects link to it.
                    var AllTmplLikesId = TObjForThisTmpl.Where(i=>i.IdSubTemplate != null && !AlredyLoadedIdTempl.Contains((int)i.IdSubTemplate)).
                        Select(i => i.IdSubTemplate).Distinct().ToList();                    
                    foreach (var tmpId in AllTmplLikesId)
                    {
                        // Any TObject carrying this IdSubTemplate will do, because all of them
                        // reach the same SubTemplate. Nested calls always include their own
                        // sub-templates, whatever the flag said.
                        var tmpTObjForThisTmpl = TObjForThisTmpl.Where(tmp => tmp.IdSubTemplate == tmpId).First().SubTemplate.GetTObjects(AlredyLoadedIdTempl);                        
                        if (tmpTObjForThisTmpl == null) continue;
                        else
                        {
                            // Nested TObjects are appended to the same collection, so the result
                            // is a flat list across all nesting levels.
                            foreach (var tmpTObj in tmpTObjForThisTmpl)
                                TObjForThisTmpl.Add(tmpTObj);
                        }
                    }
                }
                return TObjForThisTmpl;
            }
        }

        public ObservableCollection<Ship> GetShipsUsedCurentTmp()
        {
            // This requires LoadTemplateTree to have run first, with at least one root node. The
            // first root node is taken as the template's main TObject.
            return (TemplateTree.RootNodes[0] as PMS_TemplateNode).TObject.GetShipsUsedCurentTObj();
        }

        /// <summary>
        /// Возможные варианты:
        /// 1. Объект уже связан со существующим шаблоном, но это новый шаблон  => создаем новый шаблон, создаем новую связь со старым связанным шаблоном, а старую связь - перенаправляем на новый шаблон и удаляем из текущего
        /// 2. Объект привязан к текущему шаблону  => создаем шаблон, переприкрепляем текущий объект к шаблону, если есть объекты у которых idObjSubLink = idTObj => переприкрепляем их на новый TObj.Id
        /// </summary>        
        public static PMS_Template CreateFromTObj(PMS_TObject TObj, int? idTGroup, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity, PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity, out PMS_TObject TObjLinkOnNewTempl)
        {
            {
                using (TransactionScope transScope = dbEntity.CreateTransaction())
                {
                    List<UsedContext> usedContext = new List<UsedContext>();
                    try
                    {
                        PMS_Template _tempTmpl = new PMS_Template()
                        {
                            Name = TObj.Name,
                            IdTGroup = idTGroup,
                        };
                        //вносим заголовок шаблона в базу до внесения изменений в объект-цели, если не внести - могут не обновиться ссылки
                        _tempTmpl.Add(SaveOptions.DetectChangesBeforeSave);
                        usedContext.Add(new UsedContext(_tempTmpl._context, true));
                        // The new link TObject takes TObj's old place in the source template: same
                        // IdTemplate and IdParent, now pointing at the new sub-template.
                        TObjLinkOnNewTempl = new PMS_TObject()
                        {
                            IdTemplate = TObj.IdTemplate,
                            IdSubTemplate = _tempTmpl.Id,
                            IdParent = TObj.IdParent,
                        };
                        setChangeInfoForEntity(TObjLinkOnNewTempl);
                        TObjLinkOnNewTempl.AddInTransact(ref usedContext);

                        //обновляем прикрепление для объекта-цели и его детей (если есть), которые могли ранее быть привязаны к вернхнему объекту в другом шаблоне                        
                        TObj.AttachToOtherTemplInTransact(_tempTmpl, updateChangeInfoForEntity, ref usedContext);
                        // After reattaching to the new template, TObj becomes a root there, so its
                        // old parent link is cleared.
                        TObj.IdParent = null;
                        TObj.Save();
                        usedContext.Add(new UsedContext(TObj._context, true));

                        var ObjectsUsedThisTObj = PMS_Object.GetObjectsUsedThisTObj(TObj, false, false, true);
                        //обновляем для всех объектов данный шаблон. Объекты лежащие в той же вложенности - здесь не обрабатываем, их обновляем при одновлении родительских объектов                                                
                        foreach (PMS_Object item in ObjectsUsedThisTObj)
                        {
                            // Objects that sub-linked to TObj are redirected to the new link
                            // TObject. This needs TObjLinkOnNewTempl.Id, which exists only after
                            // AddInTransact.
                            item.IdTObjectSubLink = TObjLinkOnNewTempl.Id;
                            updateChangeInfoForEntity(item);
                        }

                        // All these objects share one context, taken from the first item, so a
                        // single SaveChanges covers them. If the list is empty, nothing is saved.
                        if (ObjectsUsedThisTObj.Count > 0)
                        {
                            var _tempContext = ObjectsUsedThisTObj[0]._currentContext;
                            _tempContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                            usedContext.Add(new UsedContext(_tempContext, true));
                        }

                        transScope.Complete();
                        foreach (var item in usedContext) item.Context.AcceptAllChanges();

                        return _tempTmpl;
                    }
                    finally
                    {
                        foreach (UsedContext item in usedContext)
                            item.DisposeContextOnRequest();
                    }
                }
            }
        }

        public static PMS_Template CreateFromObj(PMS_Object Obj, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity, PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity)
        {
            {
                using (TransactionScope transScope = dbEntity.CreateTransaction())
                {
                    List<UsedContext> usedContext = new List<UsedContext>();
                    try
                    {
                        PMS_Template _tempTmpl = new PMS_Template()
                        {
                            Name = Obj.Name,
                        };
                        //вносим заголовок шаблона в базу до внесения изменений в объект-цели, если не внести - могут не обновиться ссылки
                        _tempTmpl.Add(SaveOptions.DetectChangesBeforeSave);
                        usedContext.Add(new UsedContext(_tempTmpl._context, true));

                        // The template Id must already be assigned, since the TObjects built from
                        // Obj reference it.
                        Obj.CreateTObjForTemplBaseOnCurrentObjInTransact(_tempTmpl.Id, null, updateChangeInfoForEntity, setChangeInfoForEntity, ref usedContext);

                        Obj.Save();
                        usedContext.Add(new UsedContext(Obj._context, true));

                        transScope.Complete();
                        foreach (var item in usedContext) item.Context.AcceptAllChanges(); 

                        return _tempTmpl;
                    }
                    finally
                    {
                        foreach (UsedContext item in usedContext)
                            item.DisposeContextOnRequest();
                    }
                }                
            }
        }

        /// <summary>
        /// 1. Выделяем в новый контект ключевой шаблон, отключаем, сохраняем - чтобы не мешал при удалении объектов, которые его используют.
        /// Далее удаляем объекты. Их учет при удалении. Что будет если объекты из других шаблонов ссылаются на текущий шаблон
        /// 2. Позволитьт удалить шаблон, но из всех объеков, которые ссылались на шаблон - обновить их, чтобы ссылались на большой шаблон.
        /// </summary>        
        public void DeleteWithObjects(List<PMS_Object> objects, PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity,
            PMS_ChangingEntity.CreateRemovingCommandIfRequired<PMS_Object> createRemovingCommand)
        {
            // Moves this template's entity into a fresh context first, so the objects deleted
            // below do not collide with an entity still tracked in the old context. The final
            // CheckForDelete and Save then run on that context.
            AttachEntityToNewContext();
            {
                using (TransactionScope transScope = dbEntity.CreateTransaction())
                {
                    List<UsedContext> usedContext = new List<UsedContext>();
                    try
                    {
                        // Deletes only the given objects, and only where they are used by this
                        // template alone. This must run before the root TObject is deleted, or
                        // rows that still refer to it would block the delete.
                        PMS_Object.DeleteObjListOnlyUsedTempInTransact(this, objects, updateChangeInfoForEntity, createRemovingCommand, ref usedContext);

                        //обнуляем у всех дочерних, чтобы кототкие связи не мешали удалять текущий объект родителя
                        (TemplateTree.RootNodes[0] as PMS_TemplateNode).TObject.AttachEntityToNewContext();
                        (TemplateTree.RootNodes[0] as PMS_TemplateNode).TObject.DeleteInTransact(ref usedContext);

                        // A separate context collects the sub-link TObjects that point at this
                        // template. They are saved before the template row itself is removed,
                        // because the template row cannot go while they still reference it.
                        var _tmpContext = CreateCurrentContext();
                        foreach (var item in PMS_TObject.GetAllSubLinksForTemplate(this, _tmpContext))
                            item.CheckForDelete_AddRemoveCommand(ref usedContext, _tmpContext);
                        _tmpContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                        usedContext.Add(new UsedContext(_tmpContext, true));

                        // The template row is marked and saved last, after every TObject and
                        // sub-link that refers to it is gone. Reordering these steps breaks the
                        // referential chain inside the transaction.
                        CheckForDelete(_context);
                        Save(SaveOptions.DetectChangesBeforeSave);
                        usedContext.Add(new UsedContext(_context, true));
                        // AcceptAllChanges is called on each context only after Complete. If any
                        // step throws, no context has accepted its changes, and the scope rolls
                        // everything back.
                        transScope.Complete();

                        foreach (var item in usedContext) item.Context.AcceptAllChanges();
                    }
                    finally
                    {
                        // The finally block disposes only the contexts flagged in UsedContext.
                        // This happens whether the transaction completed or not.
                        foreach (UsedContext item in usedContext)
                            item.DisposeContextOnRequest();
                    }
                }
            }
        }

        /// <summary>
        /// 1. Выделяем в новый контект ключевой шаблон, отключаем, сохраняем - чтобы не мешал при удалении объектов, которые его используют.
        /// 2. Отвязываем заходящие связи и удаляем все объекты
        /// </summary>
        public void DeleteAndReleaseObjectsFromTempl(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity)
        {
            // The context is switched as in DeleteWithObjects. Here objects are released from the
            // template instead of being deleted.
            AttachEntityToNewContext();
            {
                using (TransactionScope transScope = dbEntity.CreateTransaction())
                {
                    List<UsedContext> usedContext = new List<UsedContext>();
                    try
                    {
                        (TemplateTree.RootNodes[0] as PMS_TemplateNode).TObject.AttachEntityToNewContext();
                        (TemplateTree.RootNodes[0] as PMS_TemplateNode).TObject.FreeObjectsFromTemplInTransact(updateChangeInfoForEntity, ref usedContext);
                        //обнуляем у всех родительских, чтобы кототкие связи не мешали удалять текущий объект родителя
                        (TemplateTree.RootNodes[0] as PMS_TemplateNode).TObject.DeleteInTransact(ref usedContext);

                        var _tmpContext = CreateCurrentContext();
                        foreach (var item in PMS_TObject.GetAllSubLinksForTemplate(this, _tmpContext))
                            item.CheckForDelete_AddRemoveCommand(ref usedContext, _tmpContext);
                        _tmpContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                        usedContext.Add(new UsedContext(_tmpContext, true));

                        CheckForDelete(_context);
                        Save(SaveOptions.DetectChangesBeforeSave);
                        usedContext.Add(new UsedContext(_context, true));

                        transScope.Complete();
                        foreach (var item in usedContext) item.Context.AcceptAllChanges();
                    }
                    finally
                    {
                        foreach (UsedContext item in usedContext)
                            item.DisposeContextOnRequest();
                    }
                }
            }
        }

        /// <summary>
        /// Удаляет только шаблон. Если есть объекты, используяшие данный шаблон - выдает исключение.
        /// </summary>
        public void Delete()
        {
            // This path neither frees nor deletes objects, so any remaining references make the
            // delete fail inside the transaction.
            AttachEntityToNewContext();
            {
                using (TransactionScope transScope = dbEntity.CreateTransaction())
                {
                    List<UsedContext> usedContext = new List<UsedContext>();
                    try
                    {
                        //обнуляем у всех родительских, чтобы кототкие связи не мешали удалять текущий объект родителя
                        (TemplateTree.RootNodes[0] as PMS_TemplateNode).TObject.AttachEntityToNewContext();
                        (TemplateTree.RootNodes[0] as PMS_TemplateNode).TObject.DeleteInTransact(ref usedContext);
                        var _tmpContext = CreateCurrentContext();
                        foreach (var item in PMS_TObject.GetAllSubLinksForTemplate(this, _tmpContext))
                            item.CheckForDelete_AddRemoveCommand(ref usedContext, _tmpContext);
                        _tmpContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                        usedContext.Add(new UsedContext(_tmpContext, true));

                        CheckForDelete(_context);
                        Save(SaveOptions.DetectChangesBeforeSave);
                        usedContext.Add(new UsedContext(_context, true));

                        transScope.Complete();
                        foreach (var item in usedContext) item.Context.AcceptAllChanges();
                    }
                    finally
                    {
                        foreach (UsedContext item in usedContext)
                            item.DisposeContextOnRequest();
                    }
                }
            }
        }

        public PMS_Template CreateCopy()
        {
            PMS_Template returnValue = new PMS_Template(this);
            // The tree is reloaded with sub-templates so the copy covers nested TObjects. Only
            // root nodes are copied here; their children come through TObject.CreateCopy.
            this.LoadTemplateTree();
            // mainTObjects is set only on copies. PasteCopy relies on it, so PasteCopy must only
            // be called on an instance returned by CreateCopy.
            returnValue.mainTObjects = new List<PMS_TObject>();
            foreach (PMS_TemplateNode node in this.TemplateTree.RootNodes)
                returnValue.mainTObjects.Add(node.TObject.CreateCopy(true, true));
            return returnValue;
        }

        public void PasteCopy()
        {
            // The name gets a " Copy" suffix, e.g. "Pump" becomes "Pump Copy".
            this.Name = String.Format("{0} {1}", this.Name, "Copy");
            // The template is added before its TObjects are pasted, so that they can reference its
            // Id.
            this.AddComplex();
            foreach (PMS_TObject pmsTObj in this.mainTObjects)
                pmsTObj.PasteCopyTo(this, null, true, true);
        }

        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}

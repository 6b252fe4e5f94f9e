/*
 * Wraps checklist rows (EDM.prs_CheckList) as change-tracked objects whose items are exposed
 * through ItemList. Static loaders open a short-lived context, materialize the matching rows and
 * wrap each one; only GetByIdWithItems can leave the context open for editing. Each write
 * operation (AddComplex, SaveComplex, DeleteWithClearContractBindings) runs in one transaction
 * from dbEntity.CreateTransaction and gathers every context it touches in listUsedContext. It
 * completes the scope, then accepts changes on each gathered context, and finally disposes them on
 * request even if a step threw. Deleting a checklist removes its items first through the
 * overridden DeleteInTransact.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;

namespace DBServices.PERSONAL
{
  public class PRS_CheckList : ChangingEntity<EDM.prs_CheckList>
  {
    internal static string EntitySetName { get { return "prs_CheckLists"; } }
    internal static string EntityName { get { return "prs_CheckList"; } }
    public string Name { get { return _entity.Name; } set { _entity.Name = value; } }
    public int? IdShipType { get { return _entity.IdShipType; } set { _entity.IdShipType = value; } }
    public bool IsNotUsed { get { return _entity.IsNotUsed; } set { _entity.IsNotUsed = value; } }
    private List<PRS_CheckListItem> _ItemList;
    /// <summary>
    /// Built once on first read from the entity's prs_CheckListItems collection and cached
    /// afterwards, so later changes to that collection are not reflected. When this checklist holds
    /// a context, each item wrapper shares it so its edits go through the same context; otherwise
    /// items are detached wrappers. The setter replaces the cache; assigning null makes the next
    /// read rebuild it.
    /// </summary>
    public List<PRS_CheckListItem> ItemList
    {
      get
      {
        if (_ItemList == null)
        {
          _ItemList = new List<PRS_CheckListItem>();
          foreach (EDM.prs_CheckListItem item in _entity.prs_CheckListItems)
          {
            if (_context != null)
              _ItemList.Add(new PRS_CheckListItem(item, _context));
            else
              _ItemList.Add(new PRS_CheckListItem(item));
          }
        }
        return _ItemList;
      }
      set { _ItemList = value; }
    }


    #region Constructors
    public PRS_CheckList() { }
    public PRS_CheckList(int id) : base(id) { }
    internal PRS_CheckList(EDM.prs_CheckList entity) : base(entity) { }
    internal PRS_CheckList(EDM.prs_CheckList entity, EDM.MainContext context) : base(entity, context) { }
    /// <summary>
    /// First throws InvalidOperationException when no row has this id.
    /// </summary>
    protected override void loadEntityById(int id)
    {
      _entity = _context.prs_CheckLists.Where(item => item.Id == id).First();
    }
    /// <summary>
    /// With onlyActive, rows flagged IsNotUsed are skipped; both branches sort by Name. The context
    /// is disposed when the using block ends, so wrappers are built without it.
    /// </summary>
    public static List<PRS_CheckList> GetAll(bool onlyActive)
    {
      List<PRS_CheckList> result = new List<PRS_CheckList>();

      using (var context = EDM.MainContext.CreateCurrentContext())
      {
        List<EDM.prs_CheckList> dbItems = onlyActive ?
                                          context.prs_CheckLists.Where(item => !item.IsNotUsed).OrderBy(item => item.Name).ToList() :
                                          context.prs_CheckLists.OrderBy(item => item.Name).ToList();
        foreach (EDM.prs_CheckList dbItem in dbItems)
          result.Add(new PRS_CheckList(dbItem));
      }

      return result;
    }
    /// <summary>
    /// IdShipType is nullable, so rows with no ship type never match; the result is not sorted.
    /// </summary>
    public static List<PRS_CheckList> GetByShipType(int shipTypeId)
    {
      List<PRS_CheckList> result = new List<PRS_CheckList>();

      using (var context = EDM.MainContext.CreateCurrentContext())
      {
        List<EDM.prs_CheckList> dbItems = context.prs_CheckLists.Where(item => item.IdShipType == shipTypeId).ToList();
        foreach (EDM.prs_CheckList dbItem in dbItems)
          result.Add(new PRS_CheckList(dbItem));
      }

      return result;
    }

    /// <summary>
    /// Include eager-loads the prs_CheckListItems navigation, so ItemList can later be built from
    /// rows that are already loaded after this context is disposed.
    /// </summary>
    public static List<PRS_CheckList> GetAllWithItems(bool onlyActive)
    {
      List<PRS_CheckList> result = new List<PRS_CheckList>();

      using (var context = EDM.MainContext.CreateCurrentContext())
      {
        List<EDM.prs_CheckList> dbItems = onlyActive ?
                                          context.prs_CheckLists.Include(PRS_CheckListItem.EntitySetName).Where(item => !item.IsNotUsed).OrderBy(item => item.Name).ToList() :
                                          context.prs_CheckLists.Include(PRS_CheckListItem.EntitySetName).OrderBy(item => item.Name).ToList();
        foreach (EDM.prs_CheckList dbItem in dbItems)
        {
          PRS_CheckList item = new PRS_CheckList(dbItem);
          result.Add(item);
        }
      }

      return result;
    }
    /// <summary>
    /// With useForEdit, the context stays open and is handed to the checklist and to every item, so
    /// the returned objects own it. Otherwise it is disposed once the items are loaded. Returns
    /// null when no row has the id, disposing the context first; SingleOrDefault throws if several
    /// rows share it.
    /// </summary>
    public static PRS_CheckList GetByIdWithItems(int id, bool useForEdit)
    {
      EDM.MainContext context = EDM.MainContext.CreateCurrentContext();
      EDM.prs_CheckList dbItem = context.prs_CheckLists.SingleOrDefault(i => i.Id == id);

      if (dbItem == null)
      {
        context.Dispose();
        return null;
      }
      PRS_CheckList result = useForEdit ? new PRS_CheckList(dbItem, context) : new PRS_CheckList(dbItem);
      // Assigning ItemList here fills the cache, so the lazy getter never rebuilds it from the
      // navigation collection.
      result.ItemList = PRS_CheckListItem.GetItemsForCheckListInContext(id, context, useForEdit);

      if (!useForEdit) context.Dispose();

      return result;
    }
    #endregion


    public override ChangingEntitySpecificity Specificity
    {
      get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false); }
    }


    public override EntityTypeVariant EntityType
    {
      get { return EntityTypeVariant.prs_CheckList; }
    }


    internal override ChangingEntity<EDM.prs_CheckList> GetNewChangingIC_EntityObject()
    {
      return new PRS_CheckList();
    }


    /// <summary>
    /// The checklist is added before its items because AddItemsInTransact copies this object's Id
    /// into each item's IdCheckList.
    /// </summary>
    public virtual void AddComplex(List<PRS_CheckListItem> itemsForAdding)
    {
      using (var scope = dbEntity.CreateTransaction())
      {
        List<UsedContext> listUsedContext = new List<UsedContext>();

        try
        {
          AddInTransact(ref listUsedContext);
          AddItemsInTransact(itemsForAdding, ref listUsedContext);
          // AcceptAllChanges runs only after scope.Complete. If any step throws first, the scope
          // is disposed without completing and the contexts keep their pending changes.
          scope.Complete();
          foreach (UsedContext ctx in listUsedContext)
            ((IObjectContextAdapter)ctx.Context).ObjectContext.AcceptAllChanges();
        }
        finally
        {
          // Runs on success and failure alike, so no context collected in the list is left open.
          foreach (UsedContext ctx in listUsedContext)
            ctx.DisposeContextOnRequest();
        }
      }
    }


    /// <summary>
    /// Returns true when SaveInTransact reports a change or at least one item was added. For
    /// example, an unchanged checklist with two new items returns true.
    /// </summary>
    public virtual bool SaveComplex(List<PRS_CheckListItem> itemsForAdding, List<PRS_CheckListItem> itemsForDeleting)
    {
      UpdateChangeInfo();
      // Reading ItemList builds the cache if needed; cached items whose Id appears in
      // itemsForDeleting are dropped, e.g. cached Ids {1,2,3} with {2} to delete leave {1,3}.
      if (ItemList != null)
      {
        if (itemsForDeleting != null)
          ItemList.RemoveAll(f => itemsForDeleting.Select(i => i.Id).Contains(f.Id));
      }

      bool isModifiedAll = false;
      List<UsedContext> listUsedContext;
      using (var scope = dbEntity.CreateTransaction())
      {
        listUsedContext = new List<UsedContext>();

        try
        {
          // Order inside the transaction: items to delete are checked, then the checklist is
          // saved, then new items are added with this checklist's Id.
          CheckForDeleteItemsInTransact(itemsForDeleting, ref listUsedContext);
          isModifiedAll |= SaveInTransact(ref listUsedContext);
          AddItemsInTransact(itemsForAdding, ref listUsedContext);
          if (itemsForAdding != null) isModifiedAll |= itemsForAdding.Count > 0;
          scope.Complete();
          foreach (UsedContext ctx in listUsedContext)
            ((IObjectContextAdapter)ctx.Context).ObjectContext.AcceptAllChanges();
        }
        finally
        {
          foreach (UsedContext ctx in listUsedContext)
            ctx.DisposeContextOnRequest();
        }
      }

      return isModifiedAll;
    }


    /// <summary>
    /// True when at least one contract bound to this checklist has no ContractEndDate.
    /// </summary>
    public bool ExistNotClosedContracts()
    {
      using (var context = EDM.MainContext.CreateCurrentContext())
        return context.prs_PersonContracts.Where(item => item.IdCheckList == Id)
                                          .Any(i => !i.ContractEndDate.HasValue);
    }


    /// <summary>
    /// Every contract bound to this checklist has its IdCheckList cleared and is saved in the same
    /// transaction before the checklist is deleted, so no contract still points at it when the row
    /// goes.
    /// </summary>
    public void DeleteWithClearContractBindings()
    {
      using (var scope = dbEntity.CreateTransaction())
      {
        List<UsedContext> listUsedContext = new List<UsedContext>();

        try
        {
          List<PRS_PersonContract> contracts = PRS_PersonContract.GetContractsForCheckListInContext(Id, _currentContext , true);
          foreach (PRS_PersonContract contract in contracts)
          {
            contract.IdCheckList = null;
            contract.SaveInTransact(ref listUsedContext);
          }

          DeleteInTransact(ref listUsedContext);
          
          scope.Complete();

          foreach (UsedContext ctx in listUsedContext)
            ((IObjectContextAdapter)ctx.Context).ObjectContext.AcceptAllChanges();
        }
        finally
        {
          foreach (UsedContext ctx in listUsedContext)
            ctx.DisposeContextOnRequest();
        }
      }
    }

    #region Transact Operations


    /// <summary>
    /// A null list does nothing; otherwise each item is passed to CheckForDelete with a null
    /// argument.
    /// </summary>
    internal void CheckForDeleteItemsInTransact(List<PRS_CheckListItem> items, ref List<UsedContext> listUsedContext)
    {
      if (items != null)
        foreach (PRS_CheckListItem item in items)
        {
          item.CheckForDelete(null);
        }
    }


    /// <summary>
    /// A null list does nothing. Each item is bound to this checklist's Id before it is added, so
    /// the Id must already be set.
    /// </summary>
    internal void AddItemsInTransact(List<PRS_CheckListItem> items, ref List<UsedContext> listUsedContext)
    {
      if (items != null)
        foreach (PRS_CheckListItem item in items)
        {
          item.IdCheckList = Id;
          item.AddInTransact(ref listUsedContext);
        }
    }


    /// <summary>
    /// Items are read through a separate short-lived context and each is deleted before the base
    /// call removes the checklist row, so child rows go first.
    /// </summary>
    internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
    {
      List<PRS_CheckListItem> items = PRS_CheckListItem.GetItemsForCheckList(Id);
      foreach (PRS_CheckListItem itemInternal in items)
      {
        itemInternal.DeleteWithImitatorInTransact(ref listUsedContext);
      }
      base.DeleteInTransact(ref listUsedContext);
    }
    #endregion

  }
}

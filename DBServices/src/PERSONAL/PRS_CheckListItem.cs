/*
 * Wraps checklist item rows, each tying a checklist to a document type and a rank. The document
 * type is exposed as a lazily built wrapper over the entity's navigation property. Static queries
 * return the items of one checklist, either in a context supplied by the caller or in their own
 * disposed context; one also filters by rank and eager-loads each item's document type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.PERSONAL
{
  public class PRS_CheckListItem : ChangingEntity<EDM.prs_CheckListItem>
  {
    internal static string EntitySetName { get { return "prs_CheckListItems"; } }
    internal static string EntityName { get { return "prs_CheckListItem"; } }
    public int IdCheckList { get { return _entity.IdCheckList; } set { _entity.IdCheckList = value; } }
    public int IdDocumentType { get { return _entity.IdDocumentType; } set { _entity.IdDocumentType = value; } }
    public int IdRank { get { return _entity.IdRank; } set { _entity.IdRank = value; } }
    private PRS_DocumentType _DocumentType;
    /// <summary>
    /// Wrapped once from the entity's prs_DocumentType navigation when that is loaded, otherwise
    /// null. The setter replaces only the cached wrapper and raises a change notification;
    /// IdDocumentType is left as it is.
    /// </summary>
    public PRS_DocumentType DocumentType
    {
      get
      {
        if (_DocumentType == null && _entity.prs_DocumentType != null)
          _DocumentType = new PRS_DocumentType(_entity.prs_DocumentType);
        return _DocumentType;
      }
      set
      {
        _DocumentType = value;
        RaisePropertyChanged(() => DocumentType);
      }
    }


    #region Constructors
    public PRS_CheckListItem() { }
    public PRS_CheckListItem(int id) : base(id) { }
    internal PRS_CheckListItem(EDM.prs_CheckListItem entity) : base(entity) { }
    internal PRS_CheckListItem(EDM.prs_CheckListItem entity, EDM.MainContext context) : base(entity, context) { }
    /// <summary>
    /// First throws InvalidOperationException when no row has this id.
    /// </summary>
    protected override void loadEntityById(int id)
    {
      _entity = _context.prs_CheckListItems.Where(item => item.Id == id).First();
    }
    #endregion


    public override ChangingEntitySpecificity Specificity
    {
      get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false); }
    }


    public override EntityTypeVariant EntityType
    {
      get { return EntityTypeVariant.prs_CheckListItem; }
    }


    internal override ChangingEntity<EDM.prs_CheckListItem> GetNewChangingIC_EntityObject()
    {
      return new PRS_CheckListItem();
    }


    /// <summary>
    /// Uses the caller's context and does not dispose it, so the caller keeps ownership. With
    /// useForEdit, each wrapper is bound to that context; otherwise it is detached.
    /// </summary>
    internal static List<PRS_CheckListItem> GetItemsForCheckListInContext(int idCheckList, EDM.MainContext context, bool useForEdit)
    {
      List<EDM.prs_CheckListItem> dbItems = context.prs_CheckListItems
                                                   .Where(i => i.IdCheckList == idCheckList)
                                                   .ToList();
      List<PRS_CheckListItem> result = new List<PRS_CheckListItem>();
      foreach (EDM.prs_CheckListItem dbItem in dbItems)
      {
        PRS_CheckListItem item = useForEdit ? new PRS_CheckListItem(dbItem, context) : new PRS_CheckListItem(dbItem);
        result.Add(item);
      }

      return result;
    }


    /// <summary>
    /// Opens and disposes its own context, so the returned wrappers carry no context.
    /// </summary>
    public static List<PRS_CheckListItem> GetItemsForCheckList(int idCheckList)
    {
      List<PRS_CheckListItem> result = new List<PRS_CheckListItem>();
      using (var context = EDM.MainContext.CreateCurrentContext())
      {
        List<EDM.prs_CheckListItem> dbItems = context.prs_CheckListItems
                                                     .Where(i => i.IdCheckList == idCheckList)
                                                     .ToList();
        foreach (EDM.prs_CheckListItem dbItem in dbItems)
          result.Add(new PRS_CheckListItem(dbItem));
      }
      return result;
    }


    /// <summary>
    /// Both the checklist Id and the rank must match. Include loads each item's prs_DocumentType
    /// navigation, so the DocumentType getter still returns a value after the context is disposed.
    /// </summary>
    public static List<PRS_CheckListItem> GetItemsForCheckListByRank(int idCheckList, int idRank)
    {
      List<PRS_CheckListItem> result = new List<PRS_CheckListItem>();
      using (var context = EDM.MainContext.CreateCurrentContext())
      {
        List<EDM.prs_CheckListItem> dbItems = context.prs_CheckListItems
                                                     .Include(PRS_DocumentType.EntityName)
                                                     .Where(i => i.IdCheckList == idCheckList && i.IdRank == idRank)
                                                     .ToList();
        foreach (EDM.prs_CheckListItem dbItem in dbItems)
          result.Add(new PRS_CheckListItem(dbItem));
      }
      return result;
    }
  }
}

/*
 * Wraps document type rows, which carry English and Russian names, a notification value, a
 * partition, an optional special type code and a flag for the IMO crew list. The static queries
 * list every type, test whether a type is referenced, fetch the single IMO or special-code type,
 * and find the types a contract's checklist requires but the person's documents lack. Each query
 * opens its own context and disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.PERSONAL
{
  public class PRS_DocumentType : ChangingEntity<EDM.prs_DocumentType>
  {
    internal static string EntitySetName { get { return "prs_DocumentTypes"; } }
    internal static string EntityName { get { return "prs_DocumentType"; } }
    public string Name_EN { get { return _entity.Name_EN; } set { _entity.Name_EN = value; } }
    public string Name_RU { get { return _entity.Name_RU; } set { _entity.Name_RU = value; } }
    public int? Notification { get { return _entity.Notification; } set { _entity.Notification = value; } }
    public int Partition { get { return _entity.Partition; } set { _entity.Partition = value; } }
    public int? SpecialType { get { return _entity.SpecialType; } set { _entity.SpecialType = value; } }
    public bool IsShowInCrewListIMO { get { return _entity.IsShowInCrewListIMO; } set { _entity.IsShowInCrewListIMO = value; } }

    #region Constructors


    public PRS_DocumentType() { }
    public PRS_DocumentType(int id) : base(id) { }
    internal PRS_DocumentType(EDM.prs_DocumentType entity) : base(entity) { }
    internal PRS_DocumentType(EDM.prs_DocumentType entity, EDM.MainContext context) : base(entity, context) { }
    /// <summary>
    /// First throws InvalidOperationException when no row has this id.
    /// </summary>
    protected override void loadEntityById(int id)
    {
      _entity = _context.prs_DocumentTypes.Where(item => item.Id == id).First();
    }
    #endregion


    public override ChangingEntitySpecificity Specificity
    {
      get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false); }
    }


    public override EntityTypeVariant EntityType
    {
      get { return EntityTypeVariant.prs_DocumentType; }
    }


    internal override ChangingEntity<EDM.prs_DocumentType> GetNewChangingIC_EntityObject()
    {
      return new PRS_DocumentType();
    }


    /// <summary>
    /// Returns every row, unsorted.
    /// </summary>
    public static List<PRS_DocumentType> GetAll()
    {
      List<PRS_DocumentType> result = new List<PRS_DocumentType>();
      using (var context = EDM.MainContext.CreateCurrentContext())
      {
        List<EDM.prs_DocumentType> dbItems = context.prs_DocumentTypes.ToList<EDM.prs_DocumentType>();
        foreach (EDM.prs_DocumentType dbItem in dbItems)
          result.Add(new PRS_DocumentType(dbItem));
      }
      return result;
    }


    /// <summary>
    /// True when any person document or any checklist item references the type. The ||
    /// short-circuits, so the checklist query runs only when no document matches.
    /// </summary>
    public static bool IfDocTypeUsedInDocsAndCheckLists(int docTypeId)
    {
      bool result;
      using (var context = EDM.MainContext.CreateCurrentContext())
      {
        result = context.prs_PersonDocuments.Where(p => p.IdDocumentType == docTypeId).Any() ||
                 context.prs_CheckListItems.Where(p => p.IdDocumentType == docTypeId).Any();
      }
      return result;
    }


    /// <summary>
    /// Single throws InvalidOperationException for zero rows and for several flagged rows. Both
    /// cases are caught and return null, so a caller cannot tell them apart.
    /// </summary>
    public static PRS_DocumentType GetIMODocumentType()
    {
      PRS_DocumentType result;
      using (var context = EDM.MainContext.CreateCurrentContext())
      {
        try
        {
          EDM.prs_DocumentType documentTypeEntity = context.prs_DocumentTypes.Where(p => p.IsShowInCrewListIMO == true).Single();
          result = new PRS_DocumentType(documentTypeEntity);
        }
        catch (InvalidOperationException)
        {
          result = null;
        }
      }
      return result;
    }


    /// <summary>
    /// Same handling as GetIMODocumentType: null when no type, or more than one, has this special
    /// code.
    /// </summary>
    public static PRS_DocumentType GetSpecialDocumentType(int specialTypeCode)
    {
      PRS_DocumentType result;
      using (var context = EDM.MainContext.CreateCurrentContext())
      {
        try
        {
          EDM.prs_DocumentType documentTypeEntity = context.prs_DocumentTypes.Where(p => p.SpecialType.Value == specialTypeCode).Single();
          result = new PRS_DocumentType(documentTypeEntity);
        }
        catch (InvalidOperationException)
        {
          result = null;
        }
      }
      return result;
    }


    /// <summary>
    /// Takes the document type Ids that the contract's checklist requires for the contract's rank
    /// and removes those already present among the person's documents. For example, required
    /// {3,5,8} and held {5} give {3,8}. Except also removes duplicate Ids. A contract with no
    /// checklist yields an empty list.
    /// </summary>
    public static List<PRS_DocumentType> GetMissedDocTypesForContractAndCheckList(PRS_PersonContract contract)
    {
      List<PRS_DocumentType> result = new List<PRS_DocumentType>();

      using (var context = EDM.MainContext.CreateCurrentContext())
      {
        if (contract.IdCheckList.HasValue)
        {
          List<int> gr = context.prs_CheckListItems
                                .Where(i => i.IdRank == contract.IdRank && i.IdCheckList == contract.IdCheckList)
                                .Select(j => j.IdDocumentType)
                                .Except(context.prs_PersonDocuments
                                               .Where(k => k.IdPersonCard == contract.IdPersonCard)
                                               .Select(m => m.IdDocumentType))
                                .ToList();


          foreach (int docTypeId in gr)
          {
            // Each result is built through the id constructor rather than from this context's
            // rows.
            PRS_DocumentType documentType = new PRS_DocumentType(docTypeId);
            result.Add(documentType);
          }
        }
      }
      return result;
    }
  }
}

/*
 * Wraps qualification rows, which carry English and Russian names. GetAll returns every row as a
 * detached wrapper. IsUsedInPersonCards reports whether any person card references a given
 * qualification; each call opens its own context and disposes it.
 */
using System.Collections.Generic;
using System.Linq;

namespace DBServices.PERSONAL
{
  public class PRS_Qualification : ChangingEntity<EDM.prs_Qualification>
  {
    internal static string EntitySetName { get { return "prs_Qualifications"; } }
    internal static string EntityName { get { return "prs_Qualification"; } }
    public string Name_EN { get { return _entity.Name_EN; } set { _entity.Name_EN = value; } }
    public string Name_RU { get { return _entity.Name_RU; } set { _entity.Name_RU = value; } }


    #region Constructors


    public PRS_Qualification() { }
    public PRS_Qualification(int id) : base(id) { }
    internal PRS_Qualification(EDM.prs_Qualification entity) : base(entity) { }
    internal PRS_Qualification(EDM.prs_Qualification entity, EDM.MainContext context) : base(entity, context) { }
    internal override ChangingEntity<EDM.prs_Qualification> GetNewChangingIC_EntityObject()
    {
      return new PRS_Qualification();
    }
    /// <summary>
    /// First throws InvalidOperationException when no row has this id.
    /// </summary>
    protected override void loadEntityById(int id)
    {
      _entity = _context.prs_Qualifications.Where(item => item.Id == id).First();
    }
    #endregion


    public override ChangingEntitySpecificity Specificity
    {
      get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false); }
    }


    public override EntityTypeVariant EntityType
    {
      get { return EntityTypeVariant.prs_Qualification; }
    }

    /// <summary>
    /// Returns every row, unsorted; the context is disposed before return, so wrappers carry none.
    /// </summary>
    public static List<PRS_Qualification> GetAll()
    {
      List<PRS_Qualification> result = new List<PRS_Qualification>();
      using (var context = EDM.MainContext.CreateCurrentContext())
      {
        List<EDM.prs_Qualification> dbItems = context.prs_Qualifications.ToList<EDM.prs_Qualification>();
        foreach (EDM.prs_Qualification dbItem in dbItems)
          result.Add(new PRS_Qualification(dbItem));
      }

      return result;
    }


    /// <summary>
    /// True when at least one person card has this IdQualification; the query runs as an existence
    /// test in the disposed-at-return context.
    /// </summary>
    public static bool IsUsedInPersonCards(int idQualification)
    {
      using (var context = EDM.MainContext.CreateCurrentContext())
        return context.prs_PersonCards.Where(i => i.IdQualification == idQualification).Any();
    }
  }

}

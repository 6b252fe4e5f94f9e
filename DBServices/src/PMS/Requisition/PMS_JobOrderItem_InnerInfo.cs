/*
 * Wraps a pms_JobOrderItem_InnerInfo row, which holds supply text for one job-order item, as a
 * change-logged entity. Its setters write to the row and raise change notifications. The entity is
 * managed at company level with no export/import. The constructors either load the row by id or
 * wrap a given row, with or without a context. CreateSelfImitator produces a stripped copy that
 * keeps only the identifying values.
 */
using System;
using System.Linq.Expressions;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.PMS.Requisition
{
  public class PMS_JobOrderItem_InnerInfo : ChangingEntityLogRecord<EDM.pms_JobOrderItem_InnerInfo>
  {
    internal static string EntitySetName
    {
      get
      {
        return "pms_JobOrderItem_InnerInfos";
      }
    }

    internal static string EntityName
    {
      get
      {
        return "pms_JobOrderItem_InnerInfo";
      }
    }


    public string SupplyInfo
    {
      get { return _entity.SupplyInfo; }
      set
      {
        _entity.SupplyInfo = value;
        RaisePropertyChanged(() => SupplyInfo);
      }
    }

    public int IdJobOrderItem
    {
      get { return _entity.IdJobOrderItem; }
      set
      {
        _entity.IdJobOrderItem = value;
        RaisePropertyChanged(() => IdJobOrderItem);
      }
    }

    public override EntityTypeVariant EntityType
    {
      get { return EntityTypeVariant.RequisitionInnerInfo; }
    }

    internal override ChangingEntitySpecificity Specificity
    {
      get
      {
        // The entity is managed at company level, and its export/import type is None.
        return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company,
          ChangingEntitySpecificity.ExportImportType.None, true);
      }
    }


    public PMS_JobOrderItem_InnerInfo()
      : base(PMS_JobOrderItem_InnerInfo.EntitySetName)
    {
    }

    public PMS_JobOrderItem_InnerInfo(int id)
      : base(PMS_JobOrderItem_InnerInfo.EntitySetName, id)
    {
    }

    internal PMS_JobOrderItem_InnerInfo(EDM.pms_JobOrderItem_InnerInfo entity)
      : base(PMS_JobOrderItem_InnerInfo.EntitySetName, entity)
    {
    }

    internal PMS_JobOrderItem_InnerInfo(EDM.pms_JobOrderItem_InnerInfo entity, MainContext context)
      : base(PMS_JobOrderItem_InnerInfo.EntitySetName, entity, context)
    {
    }

    protected override void createContextAndEntity(int id)
    {
      _context = MainEntity.CreateCurrentContext();
      // The change info record is loaded together with the row. Single throws if no row has this
      // id.
      _entity = _context.pms_JobOrderItem_InnerInfos.Include(ChangeInfoRecord.EntityName).Single(item => item.Id == id);
    }

    internal override ChangingEntity GetNewChangingEntityObject()
    {
      return new PMS_JobOrderItem_InnerInfo();
    }

    /// <summary>
    /// The copy gets only Id and IdChangeInfo. It points at the same record and change info, and
    /// SupplyInfo and IdJobOrderItem are left unset.
    /// </summary>
    internal override Entity<EDM.MainContext> CreateSelfImitator()
    {
      var clone = GetNewEntityObject() as ChangingEntity;
      clone.Id = Id;
      clone.IdChangeInfo = IdChangeInfo;
      return clone;
    }

  }
}

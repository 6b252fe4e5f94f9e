/*
 * Wraps a pms_Requisition_InnerInfo EDM row as a change-logged entity and exposes its SupplyInfo
 * and IdRequisition columns as properties that write through to the wrapped row. Each constructor
 * hands the entity set name to the base class, together with an id, an existing row, or a row plus
 * its context. Loading by id opens a new context and fetches the row together with its change-info
 * record.
 */
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.PMS.Requisition
{
    public class PMS_Requisition_InnerInfo : ChangingEntityLogRecord<pms_Requisition_InnerInfo>
    {
        internal static string EntitySetName
        {
            get { return "pms_Requisition_InnerInfos"; }
        }
        internal static string EntityName
        {
            get { return "pms_Requisition_InnerInfo"; }
        }
        public string SupplyInfo
        {
            get { return _entity.SupplyInfo; }
            set
            {
                _entity.SupplyInfo = value;
                // The value is stored before the notification, so listeners that read the property
                // see the new value.
                RaisePropertyChanged(() => SupplyInfo);
            }
        }
        public int IdRequisition
        {
            get { return _entity.IdRequisition; }
            set
            {
                _entity.IdRequisition = value;
                RaisePropertyChanged(() => IdRequisition);
            }
        }
        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.RequisitionInnerInfo; }
        }
        internal override ChangingEntitySpecificity Specificity
        {
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.None, true); }
        }

        public PMS_Requisition_InnerInfo()
            : base(EntitySetName)
        { }
        public PMS_Requisition_InnerInfo(int id)
            : base(EntitySetName, id)
        { }
        internal PMS_Requisition_InnerInfo(pms_Requisition_InnerInfo entity)
            : base(EntitySetName, entity)
        { }
        internal PMS_Requisition_InnerInfo(pms_Requisition_InnerInfo entity, MainContext context)
            : base(EntitySetName, entity, context)
        { }
        
		protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // Single throws if no row, or more than one row, has this id; Include eagerly loads
            // the navigation named by ChangeInfoRecord.EntityName.
            _entity = _context.pms_Requisition_InnerInfos.Include(ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }

        /// <summary>
        /// Returns a blank instance made by the parameterless constructor, with no id loaded.
        /// </summary>
        internal override ChangingEntity GetNewChangingEntityObject()
        {
            return new PMS_Requisition_InnerInfo();
        }
    }
}

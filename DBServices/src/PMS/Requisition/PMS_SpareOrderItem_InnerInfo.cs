/*
 * Wraps a pms_SpareOrderItem_InnerInfo data-model entity as a change-logged business object
 * holding supply text tied to a spare order item by id. Both properties read and write straight
 * through to the wrapped _entity and raise a property-change notification on each set. The
 * constructors pass the entity set name to the base class, and createContextAndEntity loads a
 * record by id into a freshly created context.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using System.Transactions;
using DBServices.UsualEntity;

namespace DBServices.PMS.Requisition
{
    public class PMS_SpareOrderItem_InnerInfo : ChangingEntityLogRecord<DBServices.EDM.pms_SpareOrderItem_InnerInfo>
    {
        internal static string EntitySetName { get { return "pms_SpareOrderItem_InnerInfos"; } }
        internal static string EntityName { get { return "pms_SpareOrderItem_InnerInfo"; } }

        
                public string SupplyInfo
        {
            get
            {
                return _entity.SupplyInfo;
            }
            set
            {
                _entity.SupplyInfo = value;
                RaisePropertyChanged(() => SupplyInfo);    
            }
        }            
                                
        public int IdSpareOrderItem
        {
            get
            {
                return _entity.IdSpareOrderItem;
            }
            set
            {
                _entity.IdSpareOrderItem = value;
                RaisePropertyChanged(() => IdSpareOrderItem);    
            }
        }            
                                
               public override EntityTypeVariant EntityType { get { return EntityTypeVariant.RequisitionInnerInfo; } }
        /// <summary>
        /// Company-level management with no export/import type; a new specificity object is built
        /// on every read.
        /// </summary>
        internal override ChangingEntitySpecificity Specificity { get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.None, true); } }
        #region Constructors

        public PMS_SpareOrderItem_InnerInfo() : base(EntitySetName) { }

        public PMS_SpareOrderItem_InnerInfo(int id) : base(EntitySetName, id) { }
        
        /// <summary>
        /// Wraps an already loaded entity, optionally together with the context it came from.
        /// </summary>
        internal PMS_SpareOrderItem_InnerInfo(DBServices.EDM.pms_SpareOrderItem_InnerInfo entity) : base (EntitySetName, entity) { }
        internal PMS_SpareOrderItem_InnerInfo(DBServices.EDM.pms_SpareOrderItem_InnerInfo entity, DBServices.EDM.MainContext context) : base (EntitySetName, entity, context) { }

        #endregion

        protected override void createContextAndEntity(int id)       
        {           
            // Opens a new context, then loads the row with its change-info record included; Single
            // throws if no row or several rows match the id.
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_SpareOrderItem_InnerInfos            
                .Include(ChangeInfoRecord.EntityName)                
                .Single(item => item.Id == id);            
        }
        
        /// <summary>
        /// Returns a new instance of this same wrapper type, built with the parameterless
        /// constructor.
        /// </summary>
        internal override ChangingEntity GetNewChangingEntityObject()
        {
            return new PMS_SpareOrderItem_InnerInfo();
        }
        
    }
}

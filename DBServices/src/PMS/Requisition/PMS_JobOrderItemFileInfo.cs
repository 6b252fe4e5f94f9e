/*
 * File info for files attached to job order items. It binds the generic PMS_OwnerFileInfo to
 * pms_JobOrderItem_File rows, which are reached either through the context's
 * pms_JobOrderItem_Files set or through the collection of the same name on a loaded pms_FileInfo.
 */
using DBServices.EDM;
using DBServices.PMS.FileInfo;
using System.Collections.Generic;
using System.Linq;
using DBServices.PMS.Requisition;

namespace DBServices.PMS.Requisition
{
    public class PMS_JobOrderItemFileInfo : PMS_OwnerFileInfo<pms_JobOrderItem_File>
    {
        #region Constants
        /// <summary>
        /// These names match the set and collection that getCollection returns.
        /// </summary>
        internal static string RefEntitySetName => "pms_JobOrderItem_Files";
        internal static string RefEntityName => "pms_JobOrderItem_File";
        #endregion
        #region Properties
        /// <summary>
        /// Gives the outer id of the job order item behind refFile, or null when refFile or its
        /// item is missing.
        /// </summary>
        public override int? IDOuterOwner => refFile != null && refFile._entity.pms_JobOrderItem != null && refFile._entity.pms_JobOrderItem != null ? refFile._entity.pms_JobOrderItem.IDOuter : default(int?);
        public override EntityTypeVariant EntityType => EntityTypeVariant.JobOrderItemFileInfo;
        /// <summary>
        /// Built from Manager.Both, ExportImportType.TwoWay and true each time it is read.
        /// </summary>
        public override ChangingEntitySpecificity Specificity => new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Both, ChangingEntitySpecificity.ExportImportType.TwoWay, true);
        #endregion
        #region Constructors
        public PMS_JobOrderItemFileInfo() : base() { }
        public PMS_JobOrderItemFileInfo(int id) : base(id) { }
        internal PMS_JobOrderItemFileInfo(pms_FileInfo entity) : base(entity) { }
        internal PMS_JobOrderItemFileInfo(pms_FileInfo entity, MainContext context) : base(entity, context) { }
        /// <summary>
        /// Gives the base a blank instance of this exact type.
        /// </summary>
        internal override ChangingEntity<pms_FileInfo> GetNewChangingIC_EntityObject()
        {
            return new PMS_JobOrderItemFileInfo();
        }
        #endregion
        protected internal override IQueryable<pms_JobOrderItem_File> getCollection(MainContext context) => context.pms_JobOrderItem_Files;
        protected internal override ICollection<pms_JobOrderItem_File> getCollection(pms_FileInfo entityFileInfo) => entityFileInfo.pms_JobOrderItem_Files;

    } 
}

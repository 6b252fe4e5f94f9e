/*
 * File info for files attached to spare order items. It ties PMS_OwnerFileInfo to
 * pms_SpareOrderItem_File rows, which are read either from the context's pms_SpareOrderItem_Files
 * set or from the collection of that name on a loaded pms_FileInfo.
 */
using DBServices.EDM;
using DBServices.PMS.FileInfo;
using System.Collections.Generic;
using System.Linq;
using DBServices.PMS.Requisition;

namespace DBServices.PMS.Requisition
{
    public class PMS_SpareOrderItemFileInfo: PMS_OwnerFileInfo<pms_SpareOrderItem_File>
    {
        #region Constants
        /// <summary>
        /// These names match the set and collection that getCollection returns.
        /// </summary>
        internal static string RefEntitySetName => "pms_SpareOrderItem_Files";
        internal static string RefEntityName => "pms_SpareOrderItem_File";
        #endregion
        #region Properties
        /// <summary>
        /// Gives the outer id of the spare order item behind refFile, or null when refFile or its
        /// item is absent.
        /// </summary>
        public override int? IDOuterOwner => refFile != null && refFile._entity.pms_SpareOrderItem != null && refFile._entity.pms_SpareOrderItem != null ? refFile._entity.pms_SpareOrderItem.IDOuter : default(int?);
        public override EntityTypeVariant EntityType => EntityTypeVariant.SpareOrderItemFileInfo;
        /// <summary>
        /// Built from Manager.Both, ExportImportType.TwoWay and true each time it is read.
        /// </summary>
        public override ChangingEntitySpecificity Specificity => new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Both, ChangingEntitySpecificity.ExportImportType.TwoWay, true);
        #endregion
        #region Constructors
        public PMS_SpareOrderItemFileInfo() : base() { }
        public PMS_SpareOrderItemFileInfo(int id) : base(id) { }
        internal PMS_SpareOrderItemFileInfo(pms_FileInfo entity) : base(entity) { }
        internal PMS_SpareOrderItemFileInfo(pms_FileInfo entity, MainContext context) : base(entity, context) { }
        /// <summary>
        /// Gives the base a blank instance of this exact type.
        /// </summary>
        internal override ChangingEntity<pms_FileInfo> GetNewChangingIC_EntityObject()
        {
            return new PMS_SpareOrderItemFileInfo();
        }
        #endregion
        protected internal override IQueryable<pms_SpareOrderItem_File> getCollection(MainContext context) => context.pms_SpareOrderItem_Files;
        protected internal override ICollection<pms_SpareOrderItem_File> getCollection(pms_FileInfo entityFileInfo) => entityFileInfo.pms_SpareOrderItem_Files;

    }
}

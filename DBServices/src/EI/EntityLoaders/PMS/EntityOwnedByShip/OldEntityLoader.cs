/*
 * Finds one PMS file record by its id or outer id, optionally limited to one ship, and reports
 * which file-info type its links belong to: requisition, spare order item or job order item. The
 * query eagerly includes the three link sets, so the checks after SingleOrDefault use data loaded
 * before the context is disposed. It returns null when no record matches or when the record has no
 * links.
 */
using System;
using System.Linq;
using System.Data.Entity;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.PMS.Requisition;
using DBServices.PMS;
using BaseLib;

namespace DBServices.EI.EntityLoaders.PMS.EntityOwnedByShip
{
    public class OldEntityLoader
    {
        /// <summary>
        /// id takes precedence: when id has a value, idOuter is ignored; otherwise idOuter must
        /// have a value to build the filter.
        /// </summary>
        public static Type GetFileTypeForRequsitionFiles(int? id, int? idOuter, int? idShip)
        {
            //Open context
            using (MainContext db = MainContext.CreateCurrentContext())
            {
                //Get all requisition files
                IQueryable<pms_FileInfo> files = db.pms_FileInfos
                    .Include(PMS_RequisitionFileInfo.RefEntitySetName)
                    .Include(PMS_SpareOrderItemFileInfo.RefEntitySetName)
                    .Include(PMS_JobOrderItemFileInfo.RefEntitySetName);

                //Get only query for id
                if (id.HasValue)
                    files = files.Where(i => i.Id == id.Value);
                //Get only query for idOuter
                else
                    files = files.Where(i => i.IDOuter == idOuter.Value);

                //Get only query for idShip
                if (idShip.HasValue)
                    files = files.Where(item =>
                    //Query for requisition
                    item.pms_Requisition_Files.Any() && item.pms_Requisition_Files.FirstOrDefault().pms_Requisition.IdShip == idShip ||
                    //Query for job order item
                    item.pms_JobOrderItem_Files.Any() && item.pms_JobOrderItem_Files.FirstOrDefault().pms_JobOrderItem.IdRequisition != null && item.pms_JobOrderItem_Files.FirstOrDefault().pms_JobOrderItem.pms_Requisition.IdShip == idShip ||
                    //Query for spare order item
                    item.pms_SpareOrderItem_Files.Any() && item.pms_SpareOrderItem_Files.FirstOrDefault().pms_SpareOrderItem.IdRequisition != null && item.pms_SpareOrderItem_Files.FirstOrDefault().pms_SpareOrderItem.pms_Requisition.IdShip == idShip
                    );

                // SingleOrDefault throws if more than one record matches, for example two files
                // that share one idOuter.
                var file = files.SingleOrDefault();

                if (file == null)
                    return null;

                // Checks run in this order, so a file linked to both a requisition and a spare
                // order item is reported as a requisition file.
                if (file.pms_Requisition_Files.Count() > 0)
                    return typeof(PMS_RequisitionFileInfo);

                if (file.pms_SpareOrderItem_Files.Count() > 0)
                    return typeof(PMS_SpareOrderItemFileInfo);

                if (file.pms_JobOrderItem_Files.Count() > 0)
                    return typeof(PMS_JobOrderItemFileInfo);

                return null;
            }
        }
    }
}

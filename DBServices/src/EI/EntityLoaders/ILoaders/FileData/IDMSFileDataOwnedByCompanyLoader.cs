/*
 * Supplies the DMS file tables to a company-owned file loader. It builds the per-ship filter that
 * picks which file records to export, reads a file's bytes through the DMS file-data helper, and
 * returns the record that tracks a file's export to one ship. That record is either the stored one
 * or a new one created in memory.
 */
using System;
using DBServices.EDM;
using DBServices.EI.Services;
using DBServices.Files;
using DBServices.UsualEntity;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.EI.EntityLoaders.ILoaders.FileData
{
    /// <summary> Базовый класс для имеющих ChangeInfo и FileInfo сущностей, принадлежащих Компании </summary>
    /// <typeparam name="ChEntity">Класс загрузчика </typeparam>
    abstract class IDMSFileDataOwnedByCompanyLoader<ChEntity> : IFileDataOwnedByCompanyLoader<ChEntity, dms_FileInfo>
                                                                            where ChEntity : IChangingEntityFileInfo<dms_FileInfo>
    {
        protected override List<Expression<Func<dms_FileInfo, bool>>> GetConditionsForExport(EIArgs args)
        {
            var conditions = new List<Expression<Func<dms_FileInfo, bool>>>();
            // In recovery mode no condition is added, so the returned list is empty.
            if(!args.IsRecovering)
            {
                // A file passes when the target ship has no export record for it, or when that
                // ship's LastExportDate is earlier than the file data's ModifyDate. For example, a
                // file exported at time T1 and modified at a later T2 is selected again.
                conditions.Add(item => !item.dms_FileDataExportInfos.Any(i => i.IdShip == args.IdShip) ||
                                       item.dms_FileDataExportInfos.Where(i => i.IdShip == args.IdShip).FirstOrDefault().LastExportDate < item.C_ChangeInfoFileData.ModifyDate);
            }
            return conditions;
        }

        public override byte[] GetFileData(int idFileInfo)
        {
            return DBServices.DMS.FileInfo.DMS_FileInfoData.GetFileData(idFileInfo);
        }

        public override IFileDataExportInfo CollectExportInfoOfExportedEntity(EIArgs args, ChEntity exportedEntity)
        {
            // args.IdShip must be set here; reading Value on an empty nullable throws
            // InvalidOperationException.
            var exportinfo = DBServices.DMS.FileInfo.DMS_FileDataExportInfo.GetExportInfo(exportedEntity.Id, args.IdShip.Value);

            if(exportinfo != null) return exportinfo;

            // When the file has never been exported to this ship, a new record is made with the
            // file id and ship id; this method does not store it.
            return new DBServices.DMS.FileInfo.DMS_FileDataExportInfo() { IdFileInfo = exportedEntity.Id,  IdShip = args.IdShip.Value };
        }
    }
}

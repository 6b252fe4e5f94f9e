/*
 * Supplies the PMS file tables to a company-owned file loader. It builds the per-ship filter that
 * chooses file records for export, reads a file's bytes through the PMS file-data helper, and
 * returns the record that tracks a file's export to one ship. That record is either found in
 * storage or created in memory.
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
    abstract class IPMSFileDataOwnedByCompanyLoader<ChEntity> : IFileDataOwnedByCompanyLoader<ChEntity, pms_FileInfo>
                                                                            where ChEntity : IChangingEntityFileInfo<pms_FileInfo>
    {
        protected override List<Expression<Func<pms_FileInfo, bool>>> GetConditionsForExport(EIArgs args)
        {
            var conditions = new List<Expression<Func<pms_FileInfo, bool>>>();
            // When recovering, no condition is added and the list stays empty.
            if (!args.IsRecovering)
            {
                // Selects files with no export record for args.IdShip, or whose record for that
                // ship has a LastExportDate earlier than C_ChangeInfoFileData.ModifyDate. For
                // example, a file exported at T1 and changed at a later T2 is picked again.
                conditions.Add(item => !item.pms_FileDataExportInfos.Any(i => i.IdShip == args.IdShip) ||
                                       item.pms_FileDataExportInfos.Where(i => i.IdShip == args.IdShip).FirstOrDefault().LastExportDate < item.C_ChangeInfoFileData.ModifyDate);
            }
            return conditions;
        }

        public override byte[] GetFileData(int idFileInfo)
        {
            return DBServices.PMS.FileInfo.PMS_FileInfoData.GetFileData(idFileInfo);
        }

        public override IFileDataExportInfo CollectExportInfoOfExportedEntity(EIArgs args, ChEntity exportedEntity)
        {
            // Needs args.IdShip to have a value; Value on an empty nullable throws
            // InvalidOperationException.
            var exportinfo = DBServices.PMS.FileInfo.PMS_FileDataExportInfo.GetExportInfo(exportedEntity.Id, args.IdShip.Value);

            if (exportinfo != null) return exportinfo;

            // For a file never sent to this ship, a new in-memory record keyed by file id and ship
            // id is returned instead.
            return new DBServices.PMS.FileInfo.PMS_FileDataExportInfo() { IdFileInfo = exportedEntity.Id, IdShip = args.IdShip.Value };
        }
    }
}

/*
 * Loader contract that adds reading raw file bytes by id and collecting export info for an
 * exported entity.
 */
using DBServices.EDM;
using DBServices.Files;
using System;

namespace DBServices.EI.EntityLoaders.ILoaders.FileData
{
    interface IFileDataLoader<ChEntity>: ILoader<ChEntity> where ChEntity : IChangingEntity
    {
        byte[] GetFileData(Int32 id);
        IFileDataExportInfo CollectExportInfoOfExportedEntity(EIArgs args, ChEntity exportedEntity);
    }
}

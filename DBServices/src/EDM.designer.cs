using System;
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace DBServices
{
    public enum SpecialUnitValue
    {
        ////00:00:00 - часы:минуты:секунды
        HourMinuteSecond = 2,
        ////00:00 - часы:минуты
        HourMinute = 1
    }

    public enum SpecialUnitPartValue
    {
        ////Часы - 12:00:00
        Hour = 1,
        ////Минуты - 00:12:00
        Minute = 2,
        ////Секунды - 00:00:12
        Second = 3
    }
}

namespace DBServices.PMS
{
    public interface IPMS_EntityObeyTemplate
    {
        bool IsUseTemplate { get; }
        PMS_TEntity TEntity { get; }
    }

    public interface PMS_IHasTransformerChangeInfo
    {
        TransformerChangeInfo ChangeInfoTransformer { get; set; }
        bool IsUsingChangeInfoCommon { get; }

        List<PMS_ChangingEntity> SecondaryChangingEntitiesForMerging { get; }
    }

    public interface PMS_IRefFile
    {
        Int32 Id { get; set; }
        int IdFileLib { get; }
        int IdFileOwner { get; set; }
        PMS_FileLibInfo File { get; set; }
        PMS_ChangingEntity Owner { get; set; }
        UsualEntity.EntityState? State { get; }

        bool CanBeUse { get; }
        bool WasPropertiesValuesChanged { get; }

        void ComplateFileInfoBeforAdding(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod);
        void ComplateFileInfoBeforAdding(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod, ref List<PMS_FileInfo_Ship> goingToAdd);

        void SetChangeInfo(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod);
                
        void Delete();
        void LoadFullChangeInfo(bool loadLastExImPackageInfo);
    }

    public interface PMS_IRefSpare
    {
        Int32 Id { get; set; }
        int IdSpareLib { get; }
        int IdSpareOwner { get; set; }
        PMS_SpareLib SpareLib { get; set; }
        PMS_ChangingEntity Owner { get; set; }
        decimal RequiredNumber { get; set; }

        UsualEntity.EntityState? State { get; }
        bool CanBeUse { get; }
        bool IsUseTemplate { get; }
        bool WasPropertiesValuesChanged { get; }

        void ComplateSpareLibBeforAdding(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod);
        void ComplateSpareLibBeforAdding(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod, ref List<PMS_Spare_Ship> loadingOrgoingToAddSpares, ref List<PMS_FileInfo_Ship> loadingOrgoingToAddFiles);

        void SetChangeInfo(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod);

        bool Save();
        void Delete();

        void LoadFullChangeInfo(bool loadLastExImPackageInfo);
    }
}

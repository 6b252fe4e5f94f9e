/*
 * Declares interfaces for entity data model classes that link to a change-info record. Each one
 * exposes that link in three forms: an integer key, a navigation property and an Entity Framework
 * EntityReference. One interface covers change info for file data. The other covers a log record,
 * with its own Id and change info.
 */
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace DBServices.EDM {
    #region TERMs
    public interface IC_FileInfoWithChangeInfoFileData {
        int IdChangeInfoFileData { get; set; }
        /// <summary>
        /// 1:0..1 Navigation property C_FileInfoWithChangeInfoFileData.C_ChangeInfoFileData
        /// </summary> 
        C_ChangeInfo C_ChangeInfoFileData { get; set; }
        /// <summary>
        /// 1:0..1 EntityReference for C_FileInfoWithChangeInfoFileData.C_ChangeInfoFileData
        /// </summary>
        EntityReference<C_ChangeInfo> C_ChangeInfoFileDataReference { get; set; }
    }
    
    public interface IC_LogRecordWithChangeInfo {
        /// <summary>
        /// Log record's own key, separate from IdChangeInfo below.
        /// </summary>
        int Id { get; set; }
        int IdChangeInfo { get; set; }
        /// <summary>
        /// 1:0..1 Navigation property C_LogRecordWithChangeInfo.C_ChangeInfo
        /// </summary> 
        C_ChangeInfo C_ChangeInfo { get; set; }
        /// <summary>
        /// 1:0..1 EntityReference for C_LogRecordWithChangeInfo.C_ChangeInfo
        /// </summary>
        EntityReference<C_ChangeInfo> C_ChangeInfoReference { get; set; }
    }
    #endregion

}

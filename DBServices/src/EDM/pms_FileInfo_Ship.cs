namespace DBServices.EDM
{
    /// <summary>
    /// The ship's file link carries the file-data change info, so its file data is exported by
    /// PMS_FileDataLoader like the other file infos.
    /// </summary>
    public partial class pms_FileInfo_Ship : IC_FileInfoWithChangeInfo
    {
    }
}

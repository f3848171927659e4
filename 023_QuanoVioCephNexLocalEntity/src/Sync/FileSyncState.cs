/*
 * Names the numeric states a file sync record moves through. FileSyncRecord.SyncState holds them
 * as a plain int, so the numbers themselves are what gets stored and must keep their values. Codes
 * 0 to 2 cover waiting and success, the teens mostly upload failures and the twenties download
 * failures. 31 marks data with no index, 98 and 99 mark cancel and failure, and 100 upward mark
 * further outcomes.
 */
namespace QuanoVio.CephNex.LocalEntity.Sync
{
    /// <summary>
    /// 文件同步状态
    /// </summary>
    public enum FileSyncState
    {
        /// <summary>
        /// 等待同步
        /// </summary>
        WaitingSync = 0,

        /// <summary>
        /// 文件已经同步，但是数据反写失败（失败次数没有达到失败最大次数）
        /// </summary>
        UploadedAndBackFail = 1,

        /// <summary>
        /// 文件和数据都同步成功
        /// </summary>
        Success = 2,

        /// <summary>
        /// 本地目录为空解决办法：
        /// 1、如果文件记录同步方式为上传，则查看数据继承的Data_Table表类型，并获取对应索引字段的值。查询语句用Return_NullLocalpath_Data_Fix方法，
        /// 2、如果文件记录同步方式为下载，则查询Return_NullLocalpath_Data_Add_Fix语句，存储格式见JSet_Data_AddList方法，
        /// 3、执行存储过程JSet_Data_AddList,插入数据，
        /// 4、如果文件同步方式为下载，则修改同步记录中的本地路径，如果修改记录中的条数失败，则重新执行存储，直到成功或者超过失败次数。
        /// </summary>
        LocalPathNull = 11,

        /// <summary>
        /// 上传过程中，找不到同步文件
        /// 如果是在第一次下载的时候，则执行Return_Download_NullLocalFile_Data_Fix语句，修改同步记录，按照N条同步记录还原为一条同步记录，如果文件记录同步方式为下载，则修改备份记录，按照N条同步记录还原为一条同步记录，如果是库中不存在这条同步记录，则执行Delete语句，删除这条同步记录，存储格式见JUpdate_Data_SyncFailed方法。
        /// </summary>
        UploadAndLocalFileNull = 12,

        /// <summary>
        /// 文件上传超过最大次数
        /// </summary>
        UploadOverNum = 13,

        /// <summary>
        /// 上传失败次数超过最大次数后，并且数据反写失败
        /// </summary>
        UploadOverNumBackFail = 14,

        /// <summary>
        /// 上传时云端空间不足
        /// </summary>
        UploadLackCloudSpace = 15,

        /// <summary>
        /// 文件记录同步方式为下载，文件下载成功后，插入记录失败（数据找不到，验证条件使用Return_Cloud_Data_Exit_Count方法）情况2
        /// 执行Return_Update_Data_Fix_State_Fail语句把另外的条数改为失败，失败备注为“数据反写失败”。
        /// </summary>
        DownloadedBackFail = 21,

        /// <summary>
        /// 下载过程中，云端同步文件为空（在下载过程中需要对文件夹类型的文件进行特殊处理），执行Return_Download_NullLocalFile_Data_Fix语句，修改同步记录，按照N条同步记录还原为一条同步记录，如果文件记录同步方式为下载，则修改备份记录，按照N条同步记录还原为一条同步记录，如果是库中不存在这条同步记录，则执行Delete语句，删除这条同步记录，存储格式见JUpdate_Data_SyncFailed方法。
        /// </summary>
        DownloadCloudFileNull = 23,
        /// <summary>
        /// 文件下载超过最大次数（根据系统设置的失败次数）
        /// </summary>
        DownloadOverNum = 24,
        /// <summary>
        ///  下载失败次数超过最大次数后，并且插入数据失败
        /// </summary>
        DownloadOverNumBackFail = 25,
        /// <summary>
        /// 上传文件成功后，后面的数据处理过程中发现数据在数据库里没有任何索引，比如在下载采集数据的过程中，通过判断Studyid和PatientId都为空，则认为数据在数据库里没有任何的索引
        /// </summary>
        UploadedNoStruct = 31,

        /// <summary>
        /// 同步取消
        /// </summary>
        SyncCancel = 98,

        /// <summary>
        /// 同步失败
        /// </summary>
        SyncFail = 99,
        /// <summary>
        /// Members from here to 用户容量不足 reuse earlier values, so they are aliases: Synced, 回写成功,
        /// 文件上传完成回写成功 and 已上传云端 all equal 2. Comparisons treat them as equal, and ToString on 2
        /// returns only one of those names, so printed or parsed names can't be relied on to pick a
        /// particular alias.
        /// </summary>
        EmptyLocalPath = LocalPathNull,
        InitialAcquisition = WaitingSync,
        OutOfCloudSpace = UploadLackCloudSpace,
        Synced = Success,
        /// <summary>
        /// The Chinese-named aliases follow the same rule; for example 准备同步或者等待中 equals
        /// WaitingSync, which is 0.
        /// </summary>
        准备同步或者等待中 = WaitingSync,
        回写异常 = UploadedAndBackFail,
        回写成功 = Success,
        文件上传完成回写成功 = Success,
        已上传云端 = Success,
        用户容量不足 = UploadLackCloudSpace,
        /// <summary>
        /// From 100 upward each member has its own value. The run skips 122, so casting 122 gives a
        /// value that Enum.IsDefined rejects.
        /// </summary>
        Adding = 100,
        CephError = 101,
        CloudDeficiency = 102,
        CloudDelete = 103,
        CloudDownloadCompleted = 104,
        CloudDownloadFailure = 105,
        CloudPathIsNull = 106,
        CloudUploadCompleted = 107,
        CloudUploadFailure = 108,
        DownLoadError = 109,
        EtagAndServerIsZero = 110,
        EtagIsDiffierent = 111,
        FileNotFound = 112,
        LocalDbRollback = 113,
        LocalDelete = 114,
        NoPermissions = 115,
        OperationFailed = 116,
        OtherFailure = 117,
        UploadError = 118,
        云端路径不存在 = 119,
        任务中心数据回写次数过多 = 120,
        同步次数过多 = 121,
        文件上传完成 = 123,
        本地不存在 = 124,
        本地已存在 = 125,
        没有配置路径 = 126,
    }
}

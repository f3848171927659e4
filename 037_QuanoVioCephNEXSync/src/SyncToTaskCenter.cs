/*
 * Turns FileSyncRecord batches into upload and download tasks for a separate task-center process,
 * and handles the results when that process calls back. SyncFile is the entry point. It drops
 * cancelled records, then filters and space-checks the rest under HandleFileLock. It asks the
 * gateway which uploads already exist in the cloud, builds one TaskInfo per record or per
 * BusinessGroupRelation group, links files to tasks in the static caches, and submits every task
 * in one AddTask call. The callbacks registered in _taskCenter read the records back from
 * Transmit, clear the caches, release reserved space, write results to the gateway or local
 * database and notify the UI through Messenger.
 */
using FileServer.SDK.Config;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using Common.FileTools;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.RESTResult;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar.Sync;
using QuanoVio.CephNex.LocalEntity.Sync;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.CephPro.Utility;
using MessageCenter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using TaskCenter;
using TaskCenter.Data.Enum;
using TaskCenter.Data.Tasks;
using TaskCenter.Data.Tasks.BaseInfo;
using TaskCenterAPI;
using TaskCenterAPI.CenterClient;

namespace QuanoVio.CephNEX.Sync
{
    /// <summary>
    /// 同步数据分发到任务器处理
    /// </summary>
    public class SyncToTaskCenter
    {

        /// <summary>
        /// Both loggers resolve to the same class logger. The task-center callbacks log through the
        /// instance _logger, and the other methods log through this static one.
        /// </summary>
        private static readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();

        private readonly NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Shared HTTP helper whose GetToken supplies the authorization token for every gateway
        /// call made here.
        /// </summary>
        private static readonly HttpHelper httpHelper = new HttpHelper();

        /// <summary>
        /// Read once when the type loads. File library and shared-folder settings, the current
        /// user, the storage path and the authority mode all come from this object.
        /// </summary>
        static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        /// <summary>
        /// Base for locating TaskCenter\TaskCenter.exe when the task-center client is requested.
        /// </summary>
        static readonly string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Supplies VerifyCloudSpace. It checks a requested size against the remaining quota, and
        /// with a final true argument it is called after the gateway reports a space error.
        /// </summary>
        static readonly SyncCommon syncCommon = new SyncCommon();

        readonly FileSyncRecordDao fileSyncRecordDao = new FileSyncRecordDao();

        /// <summary>
        /// Data access used for the server clock, task names, sync-state write-backs and the local
        /// write-back of downloaded files.
        /// </summary>
        readonly SyncGeneralDao syncGeneralDao = new SyncGeneralDao();

        readonly CloudFileTransfer cloudFileTransfer = new CloudFileTransfer();

        /// <summary>
        /// Captured at type load. The cloud quota is checked in HandleFileSyncToTaskCenter only
        /// when this equals AuthorityManagementType.阿里云OSS.
        /// </summary>
        static readonly AuthorityManagementType jurisdictionManagementType = config.AuthorityManagement;

        /// <summary>
        /// 基础访问
        /// </summary>
        static readonly string baseUri = ConfigurationManager.AppSettings["GatewayAddress"];

        /// <summary>
        ///  文件上传完成后回写Api
        /// </summary>
        static readonly string UpdateFileInfoApi = "syncApi/CephNEXClientSyncService/UpdateFileInfo";

        /// <summary>
        /// 文件上传完成后回写Api
        /// </summary>
        static readonly string UpdateFileInfoMultipleApi = "syncApi/CephNEXClientSyncService/UpdateFileInfoMultiple";

        /// <summary>
        /// 查询云端文件是否存在Api
        /// </summary>
        static readonly string QueryFileMD5Api = "api/CephNEXService/QueryFileMD5";

        /// <summary>
        /// 病例PDF文件上传成功后回写Api
        /// </summary>
        static readonly string UpdateFileDataApi = "api/CephNEXService/UpdateFileData";

        /// <summary>
        /// 获取文件夹名称云端和本地组合Api
        /// </summary>
        static readonly string GetCombinationNameApi = "api/CephNEXService/GetCombinationName";

        /// <summary>
        /// 文件上传或下载失败后删除Api
        /// </summary>
        static readonly string DeleteFileInfoApi = "syncApi/CephNEXClientSyncService/DeleteFileInfo";

        /// <summary>
        /// 正在同步的所有文件的缓存信息（任务ID/文件同步记录Id，文件同步记录信息）
        /// </summary>
        public static ConcurrentDictionary<string, FileSyncRecord> TaskCenterSyncFileCache = new ConcurrentDictionary<string, FileSyncRecord>();

        /// <summary>
        /// 正在同步的所有文件的缓存信息（文件Id，任务ID）
        /// </summary>
        public static Dictionary<string, string> FileAndTaskRelationCache = new Dictionary<string, string>();

        /// <summary>
        /// 取消同步的文件数量Id。在外层用来取消已添加进任务器的同步任务，或者内部自动查询。
        /// </summary>
        public static List<string> CancelSyncFileIdCache = new List<string>();

        /// <summary>
        /// 任务中心任务执行中累计使用的云端空间容量
        /// </summary>
        public static decimal AdvanceCloudSpace = 0;

        /// <summary>
        /// 共享文件夹,上/下载文件时使用
        /// </summary>
        public static ClientConfig ShareFolderClientConfig = null;

        /// <summary>
        /// 处理文件上传下载的锁
        /// </summary>
        private static object HandleFileLock = new object();

        /// <summary>
        /// Public lock that guards FileAndTaskRelationCache and GlobalVariable.SynchingFilesDatas
        /// in the InsertSyncCache overloads, RemoveTaskCenterSyncCache and CancelAllTask.
        /// </summary>
        public static object CacheLock = new object();

        /// <summary>
        /// 已占用预留云端空间的文件同步记录（文件同步记录Id，预留大小）
        /// </summary>
        private static readonly ConcurrentDictionary<string, decimal> AdvanceSpaceRecordCache = new ConcurrentDictionary<string, decimal>();

        /// <summary>
        /// 同步写入数据资料类，实际使用的是和Helper一样的实例
        /// </summary>
        /// <returns></returns>
        private TaskCenterAPI.CenterClient.TaskCenterClientOneProcess _taskCenter()
        {
            // A new ClientConfig is built from FileLibraryConfig on every call. Remark1 and
            // Remark3 are blank, and only Remark2 is copied from the settings.
            ClientConfig clientConfig = new ClientConfig
            {
                Id = config.FileLibraryConfig.Id,
                LibraryName = config.FileLibraryConfig.LibraryName,
                LibraryRoot = config.FileLibraryConfig.LibraryRoot,
                LibraryBucket = config.FileLibraryConfig.LibraryBucket,
                LibraryType = (LibraryEnum)config.FileLibraryConfig.LibraryType,
                Username = config.FileLibraryConfig.Username,
                Password = config.FileLibraryConfig.Password,
                Remark1 = "",
                Remark2 = config.FileLibraryConfig.Remark2,
                Remark3 = ""
            };

            // mainWindow is static, so the App is created at most once per process. If creation
            // failed and left null, the next call tries again.
            if (mainWindow == null)
            {
                mainWindow = CreateApp(clientConfig);
            }

            // The three nulls leave the first three callback slots unset. Success, failure and
            // deletion of tasks route to this instance's TaskSuccessCallBack, TaskFailCallBack and
            // TaskDeleteCallBack.
            return TaskCenterManager.CreateMessageClientOneProcess(
                Path.Combine(BaseDirectory, "TaskCenter", "TaskCenter.exe"), clientConfig,
                null, null, null, TaskSuccessCallBack, TaskFailCallBack, TaskDeleteCallBack);
        }

        /// <summary>
        /// 任务中心
        /// </summary>
        public static object mainWindow = null;

        /// <summary>
        /// 创建任务中心（WPF App）
        /// </summary>
        // mainWindow holds the App as object and only NewApp names its type: Mono has no WPF, and a
        // field or inlined use of App would keep it from loading SyncToTaskCenter at all. There the
        // App can't be made (no PresentationFramework) and the task center's window is not started.
        private static object CreateApp(ClientConfig clientConfig)
        {
            // Only FileNotFoundException and TypeLoadException are absorbed. Any other failure
            // from NewApp propagates to the constructor or to SyncFile.
            try
            {
                return NewApp(clientConfig);
            }
            catch (Exception ex) when (ex is FileNotFoundException || ex is TypeLoadException)
            {
                logger.Error(ex, "任务中心无法启动");
                // Returning null leaves mainWindow empty. The next _taskCenter call or SyncFile
                // call then attempts the creation again.
                return null;
            }
        }

        /// <summary>
        /// NoInlining keeps the App reference confined to this method, so a load failure surfaces
        /// as an exception that CreateApp can catch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object NewApp(ClientConfig clientConfig)
        {
            // clientConfig is null when this is reached from SyncFile through CreateApp(null).
            return new App { _clientConfig = clientConfig };
        }

        /// <summary>
        /// 构造函数，实际使用的是和Helper一样的实例
        /// </summary>
        public SyncToTaskCenter()
        {
            // The returned client is discarded. The call is made so that the App and the callback
            // registration exist before any task is added.
            _taskCenter();

            // ShareFolderClientConfig is static, so every new instance overwrites it. It stays
            // null while no shared folder is configured.
            if (config.SharedFolderConfig != null)
            {
                ShareFolderClientConfig = new ClientConfig
                {
                    Id = config.SharedFolderConfig.Id,
                    LibraryName = config.SharedFolderConfig.LibraryName,
                    LibraryRoot = config.SharedFolderConfig.LibraryRoot,
                    LibraryBucket = config.SharedFolderConfig.LibraryBucket,
                    LibraryType = (LibraryEnum)config.SharedFolderConfig.LibraryType,
                    Username = config.SharedFolderConfig.Username,
                    Password = config.SharedFolderConfig.Password,
                    Remark1 = "",
                    Remark2 = "",
                    Remark3 = ""
                };
            }
        }

        /// <summary>
        /// 处理同步文件等信息
        /// </summary>
        /// <param name="fileSyncRecords"></param>
        /// <param name="syncDateTime"></param>
        private List<FileSyncRecord> HandleFileSyncToTaskCenter(List<FileSyncRecord> fileSyncRecords,DateTime syncDateTime)
        {
            // Serializes concurrent batches. Without the lock, the in-flight filter, the quota
            // check and the AdvanceCloudSpace update of one batch would not see those of another.
            lock (HandleFileLock)
            {
                List<FileSyncRecord> canAdd = new List<FileSyncRecord>();
                if (fileSyncRecords.Count <= 0)
                {
                    return canAdd;
                }
                //除去任务器此时执行的文件
                List<string> taskCenterIds = TaskCenterSyncFileCache.Select(t => t.Value.DataId).ToList();
                // TaskCenterSyncFileCache is keyed by record Id, but the filter compares DataId. A
                // record whose data item is already queued is dropped here without any state
                // change.
                fileSyncRecords = fileSyncRecords.Where(t => !taskCenterIds.Contains(t.DataId)).ToList();
                if (fileSyncRecords.Count <= 0)
                {
                    return canAdd;
                }

                //判断，云盘空间容量
                decimal remaining = -1;  //默认无限容量
                // remaining stays -1, meaning no limit, unless the authority mode is 阿里云OSS. In
                // that mode a null surplus result counts as 0 remaining.
                if (jurisdictionManagementType == AuthorityManagementType.阿里云OSS)
                {
                    SurplusInfo surplus = UserCenterHelper.Instance.GetSurplus(JurisdictionEnum.容量备份页签);

                    remaining = (decimal)(surplus?.Surplus ?? 0);
                }

                // tmpSize sums the upload sizes accepted in this call. Once isSpaceInsufficient is
                // set, no later upload in the call is accepted.
                var tmpSize = 0M;
                bool isSpaceInsufficient = false;

                // Only the two partitioning lines below reach the outer catch. For example, a null
                // FileGroup makes .Value throw; that error is logged and rethrown, and nothing is
                // cached or reserved.
                try
                {
                    // Records whose FileGroup passes IsFolderVerifyFileGroup are processed in
                    // groups by BusinessGroupRelation. All others are processed one by one,
                    // ordered by PatientId.
                    var doTasks = fileSyncRecords.Where(t => IsFolderVerifyFileGroup(t.FileGroup.Value)).GroupBy(t => t.BusinessGroupRelation).ToList();
                    fileSyncRecords = fileSyncRecords.Where(t => !IsFolderVerifyFileGroup(t.FileGroup.Value)).OrderBy(t => t.PatientId).ToList();

                    try
                    {
                        foreach (var doTask in doTasks)
                        {
                            try
                            {
                                var totalSize = 0M;
                                var tmpFileSyncRecords = doTask.ToList();
                                var firstRecord = tmpFileSyncRecords.First();
                                // Every record in the group gets the server time and one more
                                // attempt before validation runs, so groups rejected below still
                                // count the attempt.
                                tmpFileSyncRecords.ForEach(item =>
                                {
                                    totalSize += (decimal)item.FileSize;
                                    item.UpdateTime = syncGeneralDao.ServerDate(); item.TrySyncNumber = item.TrySyncNumber + 1;
                                });

                                var isError = tmpFileSyncRecords.Exists(t => SyncCommon.FileFailState.Contains(t.SyncState));
                                // Each record first sets isError to true, and only a record that
                                // passes its path checks resets it to false. A break on the first
                                // bad record therefore leaves it true and skips the whole group. A
                                // fully checked group ends with false.
                                foreach (var tmpFileSyncRecord in tmpFileSyncRecords)
                                {
                                    isError = true;
                                    // An empty localPath marks only that record and stops the
                                    // scan. The other records in the group keep their current
                                    // state.
                                    if (string.IsNullOrWhiteSpace(tmpFileSyncRecord.localPath))
                                    {
                                        tmpFileSyncRecord.SyncState = (int)FileSyncState.没有配置路径;
                                        break;
                                    }
                                    else if (tmpFileSyncRecord.SyncDirection == (int)SyncDirectionEnum.LocalToCloud)
                                    {
                                        //代表本地路径不存在
                                        if (tmpFileSyncRecord.IsFolder)
                                        {
                                            // Local existence is checked only for uploads. A
                                            // download only needs localPath to be non-empty.
                                            if (!Directory.Exists(tmpFileSyncRecord.localPath))
                                            {
                                                tmpFileSyncRecord.SyncState = (int)FileSyncState.本地不存在;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            if (!File.Exists(tmpFileSyncRecord.localPath))
                                            {
                                                tmpFileSyncRecord.SyncState = (int)FileSyncState.本地不存在;
                                                break;
                                            }
                                        }
                                    }
                                    isError = false;
                                }
                                if (isError) continue;

                                // After the quota runs out, later upload groups match neither
                                // branch. They are neither accepted nor given a new state.
                                if (firstRecord.SyncDirection == (int)SyncDirectionEnum.LocalToCloud && !isSpaceInsufficient)
                                {
                                    //上传
                                    //验证当前用户的剩余空间
                                    //验证本次上传是否会导致容量不足，是否设置不受总容量限制；在这段代码块后，是否执行过剩余容量加操作
                                    if (tmpFileSyncRecords.Exists(t => t.TrySyncNumber > 5))
                                    {
                                        //减少任务中心的任务状态收集压力
                                        tmpFileSyncRecords.ForEach(t => { t.SyncState = (int)FileSyncState.同步次数过多; });
                                        // TrySyncNumber has already been incremented, so attempts
                                        // 1 to 5 pass. A record that had 5 attempts reaches 6 here
                                        // and the whole group is marked 同步次数过多.
                                        continue;
                                    }
                                    else if (firstRecord.IsOccupiedSpace && remaining != -1)
                                    {
                                        // The request covers this group, the sizes already
                                        // accepted in this call, and space reserved by tasks still
                                        // in flight. Example: group 400, tmpSize 200,
                                        // AdvanceCloudSpace 300, remaining 1000 gives
                                        // VerifyCloudSpace(900, 1000).
                                        if (!syncCommon.VerifyCloudSpace(totalSize + tmpSize + AdvanceCloudSpace, remaining))
                                        {
                                            // Setting the flag blocks the remaining uploads of
                                            // this call. After the loops, it also removes uploads
                                            // that were accepted earlier in the call.
                                            isSpaceInsufficient = true;
                                            tmpFileSyncRecords.ForEach(t => { t.SyncState = (int)FileSyncState.用户容量不足; });
                                            continue;
                                        }
                                        else
                                        {
                                            tmpSize += totalSize;
                                        }
                                    }

                                    // A group whose first record has IsOccupiedSpace false, or any
                                    // group when remaining is -1, skips the quota check and adds
                                    // nothing to tmpSize.
                                    canAdd.AddRange(tmpFileSyncRecords);
                                }
                                else if (firstRecord.SyncDirection == (int)SyncDirectionEnum.CloudToLocal)
                                {
                                    //下载
                                    if (string.IsNullOrWhiteSpace(firstRecord.CloudPath))
                                    {
                                        // Only the first record of the group receives the
                                        // missing-cloud-path state.
                                        firstRecord.SyncState = (int)FileSyncState.云端路径不存在;
                                        continue;
                                    }
                           
                                    // Downloads use the same limit of more than 5 attempts, but
                                    // the whole group is marked 任务中心数据回写次数过多 instead.
                                    if (tmpFileSyncRecords.Exists(t => t.TrySyncNumber > 5))
                                    {
                                        //减少任务中心的任务状态收集压力
                                        tmpFileSyncRecords.ForEach(t => { t.SyncState = (int)FileSyncState.任务中心数据回写次数过多; });
                                    }
                                    else
                                    {
                                        canAdd.AddRange(tmpFileSyncRecords);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure in one group logs that group's record Ids, and the
                                // loop continues with the next group.
                                logger.Error(ex, $"文件同步记录：{string.Join(",", doTask.ToList().Select(t => t.Id))}，文件同步失败");
                            }
                        }

                        foreach (var fileSyncRecord in fileSyncRecords)
                        {
                            try
                            {
                                // Single records count their attempt before any check, the same
                                // way as the grouped ones.
                                fileSyncRecord.UpdateTime = syncGeneralDao.ServerDate();
                                fileSyncRecord.TrySyncNumber = fileSyncRecord.TrySyncNumber + 1;
                                if (fileSyncRecord.SyncDirection == (int)SyncDirectionEnum.LocalToCloud)
                                {
                                    //代表本地路径不存在
                                    if (fileSyncRecord.IsFolder)
                                    {
                                        // There is no separate empty-path check here. An empty or
                                        // missing localPath fails the existence test and is marked
                                        // 本地不存在.
                                        if (!Directory.Exists(fileSyncRecord.localPath))
                                        {
                                            fileSyncRecord.SyncState = (int)FileSyncState.本地不存在;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (!File.Exists(fileSyncRecord.localPath))
                                        {
                                            fileSyncRecord.SyncState = (int)FileSyncState.本地不存在;
                                            continue;
                                        }
                                    }
                                }

                                if (fileSyncRecord.SyncDirection == (int)SyncDirectionEnum.LocalToCloud && !isSpaceInsufficient)
                                {
                                    //上传
                                    //验证当前用户的剩余空间
                                    if (fileSyncRecord.TrySyncNumber > 5)
                                    {
                                        fileSyncRecord.SyncState = (int)FileSyncState.同步次数过多;
                                        continue;
                                    }
                                    // The hash is computed only for files with no MD5 yet, so
                                    // every file upload reaching SyncFile has a value to send to
                                    // the QueryFileMD5 gateway call.
                                    if (!fileSyncRecord.IsFolder && string.IsNullOrWhiteSpace(fileSyncRecord.MD5))
                                    {
                                            fileSyncRecord.MD5 = MD5Helper.MD5File(fileSyncRecord.localPath);
                                        
                                    }
                                    if (fileSyncRecord.IsOccupiedSpace && remaining != -1)
                                    {
                                        // The same quota test as for groups, using this record's
                                        // FileSize in place of a group total.
                                        if (!syncCommon.VerifyCloudSpace((decimal)fileSyncRecord.FileSize + tmpSize + AdvanceCloudSpace, remaining))
                                        {
                                            isSpaceInsufficient = true;
                                            fileSyncRecord.SyncState = (int)FileSyncState.用户容量不足;
                                            continue;
                                        }
                                        else
                                        {
                                            tmpSize += (decimal)fileSyncRecord.FileSize;
                                        }
                                    }

                                    canAdd.Add(fileSyncRecord);
                                }
                                else if (fileSyncRecord.SyncDirection == (int)SyncDirectionEnum.CloudToLocal)
                                {
                                    //下载
                                    if (string.IsNullOrWhiteSpace(fileSyncRecord.CloudPath))
                                    {
                                        // A download needs a cloud path. Records without one are
                                        // marked and skipped before the attempt limit is checked.
                                        fileSyncRecord.SyncState = (int)FileSyncState.云端路径不存在;
                                        continue;
                                    }
                                    if (fileSyncRecord.TrySyncNumber > 5)
                                    {
                                        fileSyncRecord.SyncState = (int)FileSyncState.任务中心数据回写次数过多;
                                        continue;
                                    }

                                    canAdd.Add(fileSyncRecord);
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex, $"文件同步记录：{fileSyncRecord.Id}，文件同步失败");
                            }
                        }
                        // Because the flag can flip partway through the batch, every upload in
                        // canAdd is dropped here and tmpSize is reset, so nothing is reserved.
                        // Downloads are kept. The dropped uploads keep whatever state they had.
                        if (isSpaceInsufficient)
                        {
                            canAdd.RemoveAll(t => t.SyncDirection == (int)SyncDirectionEnum.LocalToCloud);
                            tmpSize = 0M;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged only. canAdd, as built up to the failure, is still cached and
                        // returned below.
                        logger.Error(ex, $"用户：{config.CurrentNexUser.UserId}，{config.CurrentNexUser.UserName}，文件同步出错，同步时间：{syncDateTime}！");
                    }

                }
                catch (Exception ex)
                {
                    // The exception is rethrown to SyncFile after logging, so that call submits no
                    // tasks.
                    logger.Error(ex, $"用户：{config.CurrentNexUser.UserId}，{config.CurrentNexUser.UserName}，文件同步出错，同步时间：{syncDateTime}！");
                    throw ex;
                }

                //这里添加任务中心成功后回调的缓存
                canAdd.ForEach(t=> TaskCenterSyncFileCache.TryAdd(t.Id, t));  
                // Per-record reservations are kept only when a quota applies. Example: uploads of
                // 30 and 70 accepted under a quota store 30 and 70 under their Ids, and
                // AdvanceCloudSpace grows by 100.
                if (remaining != -1)
                {
                    canAdd.Where(t => t.SyncDirection == (int)SyncDirectionEnum.LocalToCloud && t.IsOccupiedSpace).ToList().ForEach(t => AdvanceSpaceRecordCache.TryAdd(t.Id, (decimal)t.FileSize));
                }
                // With no quota tmpSize stays 0, so AdvanceCloudSpace is unchanged. Reservations
                // are released record by record in RemoveTaskCenterSyncCache.
                AdvanceCloudSpace += tmpSize;

                return canAdd;
            }

        }

        /// <summary>
        /// Entry point for a batch. A syncSource of 1 applies pending cancellations. Any other
        /// value clears cancellations for these files, so they are synced again.
        /// </summary>
        public void SyncFile(List<FileSyncRecord> syncFileRecords, int syncSource = 2)
        {
            if (syncFileRecords.Count <= 0)
            {
                return;
            }

            if (syncSource == 1)
            {
                syncFileRecords = HandleCancelRecord(syncFileRecords);
            }
            else
            {
                //任何任务被手动添加进任务中心进行同步，都可以时，这里可以分离开判断，免得会误删除取消自动上传下载列表
                //自动被同步的，需要判断以下是否已经被取消了(但下次轮训后还是会加入同步列表)
                List<string> fileIdsTmp = syncFileRecords.Select(t => t.ParentId).Distinct().ToList();
                CancelSyncFileIdCache.RemoveAll(t => fileIdsTmp.Contains(t));
            }
            //上面的取消可能会导致已经删除完毕，再行调用1次。

            syncFileRecords = HandleFileSyncToTaskCenter(syncFileRecords, DateTime.Now);
            // Covers both an emptied cancellation result and a batch that
            // HandleFileSyncToTaskCenter rejected entirely.
            if (syncFileRecords.Count <= 0)
            {
                return;
            }

            //处理任务信息
            Dictionary<string, List<FileSyncRecord>> taskAndFiles = new Dictionary<string, List<FileSyncRecord>>();

            //是否已存在于云端的缓存，不在添加进任务中心
            List<TaskInfo> taskInfos = new List<TaskInfo>();

            // Makes sure the App exists even if the attempt in the constructor failed. Here it is
            // created without a client config.
            if (mainWindow == null)
            {
                mainWindow = CreateApp(null);
            }

            List<FileSyncRecord> uploadFileRecords = syncFileRecords.Where(t => t.SyncDirection == (int)SyncDirectionEnum.LocalToCloud).ToList();
            // Records already in a cloud-exists state skip the gateway query and are added as
            // completed nodes.
            List<string> cloudExistFileDetailIds = uploadFileRecords.Where(t => SyncCommon.FileCloudExistStats.Contains(t.SyncState)).Select(t => t.DataId).ToList();

            //若是存在的文件，不在访问网关接口
            var dicCheck = uploadFileRecords.ToDictionary(t => t.DataId, t => t.MD5);
            // The payload maps DataId to MD5 for uploads not yet known to exist. ToDictionary
            // above needs DataId to be unique among the uploads.
            dicCheck = dicCheck.Where(t => !cloudExistFileDetailIds.Contains(t.Key)).ToDictionary(t => t.Key, t => t.Value);
            //这里存在无法继续，改为部分失败，超时模式不变前提下过长时间导致
            if (dicCheck.Count > 0)
            {
                // The gateway replies with the DataIds whose content is already stored. If the
                // call fails, the list is not extended and those files upload normally.
                ResponseResult<List<string>> responseResult = HttpWebHelper.Post<List<string>>(baseUri + QueryFileMD5Api, JsonConvert.SerializeObject(dicCheck), httpHelper.GetToken());
                if (responseResult.Success)
                {
                    cloudExistFileDetailIds.AddRange(responseResult.ResultInfo);
                }
            }

            // Upload task names come from the local database through GetCombinationName, keyed by
            // ParentId. Downloads get their names from the gateway further down.
            List<string> parentIds = uploadFileRecords.Select(t => t.ParentId).Distinct().ToList();
            var parentRefIds = syncGeneralDao.GetCombinationName(parentIds);
            // Records sharing a BusinessGroupRelation become one task. Records without one get a
            // task each.
            var bGroupLists = uploadFileRecords.Where(t => !string.IsNullOrWhiteSpace(t.BusinessGroupRelation)).GroupBy(t => t.BusinessGroupRelation).ToList();
            uploadFileRecords = uploadFileRecords.Where(t => string.IsNullOrWhiteSpace(t.BusinessGroupRelation)).ToList();

            foreach (FileSyncRecord fileSyncRecord in uploadFileRecords)
            {
                var taskId = Guid.NewGuid().ToString();
                // A missing name falls back to a fresh GUID, so every task still gets a unique
                // name.
                if (!parentRefIds.TryGetValue(fileSyncRecord.ParentId, out var taskName))
                {
                    taskName = Guid.NewGuid().ToString();
                }

                List<FileSyncRecord> tmpUploadFileRecords = new List<FileSyncRecord>() { fileSyncRecord };
                // This overload only builds the TaskInfo and collects it in the ref lists.
                // Submission waits for the single AddTask call below.
                UploadFile(tmpUploadFileRecords, taskId, taskName, cloudExistFileDetailIds, ref taskInfos, ref taskAndFiles);
            }

            foreach (var bGroupList in bGroupLists)
            {
                var taskId = Guid.NewGuid().ToString();

                List<FileSyncRecord> tmpUploadFileRecords = bGroupList.ToList(); 

                // A group takes its task name from its first record's ParentId.
                if (!parentRefIds.TryGetValue(tmpUploadFileRecords.First().ParentId, out var taskName))
                {
                    taskName = Guid.NewGuid().ToString();
                }

                UploadFile(tmpUploadFileRecords, taskId, taskName, cloudExistFileDetailIds, ref taskInfos, ref taskAndFiles);
            }

            List<FileSyncRecord> downloadFileRecords = syncFileRecords.Where(t => t.SyncDirection == (int)SyncDirectionEnum.CloudToLocal).ToList();
            List<string> existFileDetailIds = new List<string>();
            foreach (FileSyncRecord fileSyncRecord in downloadFileRecords)
            {
                // A DataId counts as present locally if its state is 本地已存在 or if an existing local
                // file's MD5 equals the record's MD5. It may be added twice; later steps only test
                // membership.
                if (fileSyncRecord.SyncState == (int)FileSyncState.本地已存在)
                {
                    existFileDetailIds.Add(fileSyncRecord.DataId);
                }
                // Hashes the whole file synchronously for each download whose local path exists,
                // before any task is submitted.
                if (File.Exists(fileSyncRecord.localPath))
                {
                    //一次性(200条，预计0.3分钟)，这个操作可能回导致大文件数据时内存不足
                    string md5 = MD5Helper.MD5File(fileSyncRecord.localPath);
                    //总之:本地文件md5一致的话就不重复下载了
                    if (fileSyncRecord.MD5 == md5)
                    {
                        existFileDetailIds.Add(fileSyncRecord.DataId);
                    }
                }
            }

            Dictionary<string, string> parentIdDicRef = new Dictionary<string, string>();
            if (downloadFileRecords.Count > 0)
            {
                List<string> downParentIds = downloadFileRecords.Select(t => t.ParentId).Distinct().ToList();
                // Task names for downloads come from the gateway. If the call fails, the map stays
                // empty and every download task is named with a GUID.
                ResponseResult<Dictionary<string, string>> responseResult = HttpWebHelper.Post<Dictionary<string, string>>(baseUri + GetCombinationNameApi, JsonConvert.SerializeObject(downParentIds), httpHelper.GetToken());
                if (responseResult.Success)
                {
                    parentIdDicRef = responseResult.ResultInfo;
                }
            }

            var bGroupLists1 = downloadFileRecords.Where(t => !string.IsNullOrWhiteSpace(t.BusinessGroupRelation)).GroupBy(t => t.BusinessGroupRelation).ToList();
            downloadFileRecords = downloadFileRecords.Where(t => string.IsNullOrWhiteSpace(t.BusinessGroupRelation)).ToList();

            foreach (FileSyncRecord fileSyncRecord in downloadFileRecords)
            {
                var taskId = Guid.NewGuid().ToString();
                if (!parentIdDicRef.TryGetValue(fileSyncRecord.ParentId, out var taskName))
                {
                    taskName =Guid.NewGuid().ToString();
                }

                List<FileSyncRecord> tmpDownloadFileRecords = new List<FileSyncRecord>() { fileSyncRecord };
                DownloadFile(tmpDownloadFileRecords, taskId, taskName, existFileDetailIds, ref taskInfos, ref taskAndFiles);
            }

            foreach (var bGroupList in bGroupLists1)
            {
                var taskId = Guid.NewGuid().ToString();

                List<FileSyncRecord> tmpDownloadFileRecords = bGroupList.ToList();

                if (!parentIdDicRef.TryGetValue(tmpDownloadFileRecords.First().ParentId, out var taskName))
                {
                    taskName = Guid.NewGuid().ToString();
                }

                DownloadFile(tmpDownloadFileRecords, taskId, taskName, existFileDetailIds, ref taskInfos, ref taskAndFiles);
            }

            //将任务和文件添加到本地缓存
            InsertSyncCache(taskAndFiles);

            // The file-task links are cached before submission. If AddTask throws, the catch
            // removes them again, releases reserved space through RemoveTaskCenterSyncCache and
            // refreshes the affected files.
            try
            {
                // All upload and download tasks of this batch are submitted in one call.
                _taskCenter().AddTask(taskInfos);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "任务添加失败");

                // 从任务中心自己发送消息没效果
                RemoveTaskCenterSyncCache(syncFileRecords);
                RefreshInterface(syncFileRecords);

                // The user sees one alert for the whole batch. No per-record state is changed
                // here.
                ShowAlertMsg("（警告）任务添加失败，请重试！");
            }
        }

        /// <summary>
        /// 此处表示文件上传或者下载完成后记录写入
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="json"></param>
        /// <param name="transmit"></param>
        /// <returns></returns>
        private bool TaskSuccessCallBack(string clientId, string json, string transmit)
        {
            // The payload is deserialized outside the try, so a malformed json reaches the caller
            // instead of being reported to the task center as an error.
            TaskBaseInfo taskBaseInfo = JsonConvert.DeserializeObject<TaskBaseInfo>(json);

            try
            {
                _logger.Info("任务成功后回调，" + clientId + "，" + taskBaseInfo.TaskId + "，" + transmit);
                // A callback can arrive before a task finishes. Only Current equal to Total is
                // processed; anything else returns true with no change.
                if (taskBaseInfo.Total != taskBaseInfo.Current)
                {
                    return true;
                }
                //因为是子进程调用，写数据到本地缓存没问题，所有这里不会导致调用的卡顿问题
                List<FileSyncRecord> fileSyncRecords = JsonConvert.DeserializeObject<List<FileSyncRecord>>(transmit);
                //移除缓存数据
                RemoveTaskCenterSyncCache(fileSyncRecords);

                bool isSuccess = false;
                string msg = "";
                // Task types other than Upload and Download leave isSuccess false, so the task is
                // reported as an error.
                if (taskBaseInfo.TaskType == TaskType.Upload)
                {
                    isSuccess = TaskUploadCallBack(taskBaseInfo, transmit, out msg);
                }
                else if (taskBaseInfo.TaskType == TaskType.Download)
                {
                    isSuccess = TaskDownloadCallBack(taskBaseInfo, transmit, out msg);
                }

                if (isSuccess)
                {
                    // The first record's ParentId is passed as the folder argument, and every
                    // DataId in the task is written back together. The message returned by the
                    // write-back is not used.
                    var isFolderChildFile = fileSyncRecords.First().ParentId;
                    var dataIds = fileSyncRecords.Select(t => t.DataId).ToList();
                    string writeBackMsg = null;
                    syncGeneralDao.WriteBackFileSyncState(dataIds, isFolderChildFile, out writeBackMsg);
                }

                //refresh
                _logger.Info("任务成功后回调，通知刷新界面，" + clientId + "，" + taskBaseInfo.TaskId + "，" + transmit);
                RefreshInterface(fileSyncRecords);

                // The task center is told Success only when the write-back succeeded. Otherwise it
                // is told Error, even though the transfer itself completed.
                DataStatus dataStatus = isSuccess ? DataStatus.Success : DataStatus.Error;
                _logger.Info(string.Format("任务成功后回调，通知任务中心：{0}，{1}，{2}，{3}", dataStatus, clientId, taskBaseInfo.TaskId, transmit));
                _taskCenter().TaskDataWriteSuccess(taskBaseInfo.TaskId, (int)dataStatus);

                // msg is filled only by the upload and download handlers when their write-back
                // fails.
                if (!string.IsNullOrWhiteSpace(msg))
                {
                    ShowAlertMsg(msg);
                }

                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "任务成功后回调异常");
                // Even after an exception the task center receives an Error status, and false is
                // returned to the caller. Caches removed earlier in the method stay removed.
                _taskCenter().TaskDataWriteSuccess(taskBaseInfo.TaskId, (int)DataStatus.Error);
                return false;
            }

        }

        /// <summary>
        /// json is parsed outside the try, as in the success callback. Caches are cleared, the user
        /// is alerted, and the task center is always told Error.
        /// </summary>
        private bool TaskFailCallBack(string clientId, string json, string transmit)
        {
            TaskBaseInfo taskBaseInfo = JObject.Parse(json).ToObject<TaskBaseInfo>();

            try
            {
                _logger.Info("任务失败后回调，" + clientId + "，" + taskBaseInfo.TaskId + "，" + transmit);
                List<FileSyncRecord> fileSyncRecords = JsonConvert.DeserializeObject<List<FileSyncRecord>>(transmit);
                //移除缓存数据
                RemoveTaskCenterSyncCache(fileSyncRecords);

                // Both branches only show an alert. No write-back to the gateway or the local
                // database is made here.
                if (taskBaseInfo.TaskType == TaskType.Upload)
                {
                    TaskUploadFailCallBack(taskBaseInfo, transmit);
                }
                else if (taskBaseInfo.TaskType == TaskType.Download)
                {
                    TaskDownloadFailCallBack(taskBaseInfo, transmit);
                }

                _logger.Info("任务失败后回调，" + clientId + "，" + taskBaseInfo.TaskId + "，" + transmit);
                _taskCenter().TaskDataWriteSuccess(taskBaseInfo.TaskId, (int)DataStatus.Error);

                //refresh
                _logger.Info("任务失败后回调，通知刷新界面，" + clientId + "，" + taskBaseInfo.TaskId + "，" + transmit);
                RefreshInterface(fileSyncRecords);

                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "任务失败后回调异常");
                _taskCenter().TaskDataWriteSuccess(taskBaseInfo.TaskId, (int)DataStatus.Error);
                return false;
            }
        }

        /// <summary>
        /// Here the json is parsed inside the try, so a bad payload returns false instead of
        /// throwing to the caller.
        /// </summary>
        private bool TaskDeleteCallBack(string clientId, string json, string transmit)
        {
            try
            {
                TaskBaseInfo taskBaseInfo = JObject.Parse(json).ToObject<TaskBaseInfo>();
                //将本地的删除时机应优先于结果回调onerror
                //除非任务是完成或者失败后，用户执行删除的Case下导致冲突，不然不用担心回调时判断进行删除中心不存在数据从而导致报错
                _logger.Info($"任务删除后回调，删除前状态：{taskBaseInfo.OldDataStatus}，{clientId}，{taskBaseInfo.TaskId}，{transmit}");
                // Tasks deleted in any prior state other than Waiting return at once. Their caches
                // and space reservations are left as they are.
                if (taskBaseInfo.OldDataStatus != DataStatus.Waiting)
                {
                    return true;
                }
                //因为是子进程调用，写数据到本地缓存没问题，所有这里不会导致调用的卡顿问题
                List<FileSyncRecord> fileSyncRecords = JsonConvert.DeserializeObject<List<FileSyncRecord>>(transmit);
                //移除缓存数据
                RemoveTaskCenterSyncCache(fileSyncRecords);

                if (taskBaseInfo.TaskType == TaskType.Upload)
                {
                    TaskUploadDeleteCallBack(taskBaseInfo, transmit);
                }
                else if (taskBaseInfo.TaskType == TaskType.Download)
                {
                    TaskDownloadDeleteCallBack(taskBaseInfo, transmit);
                }

                _logger.Info("任务删除后回调，" + clientId + "，" + taskBaseInfo.TaskId + "，" + transmit);

                // Refreshes every file of the deleted task, so the UI no longer shows it as
                // syncing.
                RefreshInterface(fileSyncRecords);

                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "任务删除后回调异常");
                return false;
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        public void UploadFile(List<FileSyncRecord> uploadFileRecords, string taskId,string taskName, List<string> existFileDetailIds)
        {
            // Builds one upload task, caches its file links and submits it at once. The ref
            // overload below instead collects tasks for SyncFile.
            TaskInfo taskInfo = new TaskInfo();
            taskInfo.TaskId = taskId;
            taskInfo.TaskName = taskName;
            taskInfo.TaskType = TaskType.Upload;
            taskInfo.Children = new List<NodeInfo>();
            // Transmit carries the records as JSON. The callbacks rebuild the records from it, so
            // they see the values as serialized at this point.
            taskInfo.Transmit = JsonConvert.SerializeObject(uploadFileRecords);

            foreach (var uploadFileRecord in uploadFileRecords)
            {
                string physicalPath = uploadFileRecord.localPath;
                long currentSize = 0;
                long lastSize = 0;
                // FileInfo.Length throws if localPath is not an existing file, which ends the
                // whole call before AddTask.
                long totalSize = new FileInfo(physicalPath).Length;
                TaskInfoStatus taskInfoStatus = TaskInfoStatus.Waiting;
                // Content already in the cloud is added as a finished node, with current, last and
                // total all equal to the file size.
                if (existFileDetailIds.Contains(uploadFileRecord.DataId))
                {
                    currentSize = totalSize;
                    lastSize = totalSize;
                    taskInfoStatus = TaskInfoStatus.Success;
                }
               
                NodeInfo nodeInfo = new NodeInfo();
                nodeInfo.NodeId = Guid.NewGuid().ToString();
                
                nodeInfo.NodeName = Path.GetFileName(physicalPath);
                nodeInfo.NodeType = NodeType.File;
                nodeInfo.SetNodeStatus(taskInfoStatus);
                nodeInfo.SetCurrent(currentSize);
                nodeInfo.SetLast(lastSize);
                nodeInfo.SetTotal(totalSize);
                nodeInfo.PhysicalPath = physicalPath;
                nodeInfo.CloudPath = uploadFileRecord.CloudPath;
                taskInfo.Children.Add(nodeInfo);

                // A thumbnail node follows its file node. Only an already-stored record reads the
                // thumbnail's own length; otherwise the size values from the main file are reused.
                if (IsMustHandleThumbnail(uploadFileRecord))
                {
                    if (taskInfoStatus == TaskInfoStatus.Success)
                    {
                        totalSize = new FileInfo(uploadFileRecord.LocalThumbnail).Length;
                        currentSize = totalSize;
                        lastSize = totalSize;
                    }
                    NodeInfo thumbnailNodeInfo = new NodeInfo();
                    thumbnailNodeInfo.NodeId = Guid.NewGuid().ToString();
                    thumbnailNodeInfo.NodeName = Path.GetFileName(uploadFileRecord.LocalThumbnail);
                    thumbnailNodeInfo.NodeType = NodeType.File;
                    thumbnailNodeInfo.SetNodeStatus(taskInfoStatus);
                    thumbnailNodeInfo.SetCurrent(currentSize);
                    thumbnailNodeInfo.SetLast(lastSize);
                    thumbnailNodeInfo.SetTotal(totalSize);
                    thumbnailNodeInfo.PhysicalPath = uploadFileRecord.LocalThumbnail;
                    thumbnailNodeInfo.CloudPath = uploadFileRecord.CloudThumbnail;
                    taskInfo.Children.Add(thumbnailNodeInfo);
                }
            }
            // The file links are cached before AddTask. A failed AddTask here leaves them in
            // place.
            InsertSyncCache(uploadFileRecords, taskId);

            TaskCenterAPI.CenterClient.TaskCenterClientOneProcess taskCenter = _taskCenter();
            taskCenter.AddTask(taskInfo);
        }

        /// <summary>
        /// Same node construction as the overload above, but nothing is cached or submitted. The
        /// task goes into taskInfos, and its records go into taskAndFiles under taskId.
        /// </summary>
        public void UploadFile(List<FileSyncRecord> uploadFileRecords, string taskId, string taskName, List<string> existFileDetailIds, ref List<TaskInfo> taskInfos, ref Dictionary<string, List<FileSyncRecord>> taskAndFiles)
        {
            TaskInfo taskInfo = new TaskInfo();
            taskInfo.TaskId = taskId;
            taskInfo.TaskName = taskName;
            taskInfo.TaskType = TaskType.Upload;
            taskInfo.Children = new List<NodeInfo>();
            taskInfo.Transmit = JsonConvert.SerializeObject(uploadFileRecords);

            foreach (var uploadFileRecord in uploadFileRecords)
            {
                string physicalPath = uploadFileRecord.localPath;
                long currentSize = 0;
                long lastSize = 0;
                long totalSize = new FileInfo(physicalPath).Length;
                TaskInfoStatus taskInfoStatus = TaskInfoStatus.Waiting;
                if (existFileDetailIds.Contains(uploadFileRecord.DataId))
                {
                    currentSize = totalSize;
                    lastSize = totalSize;
                    taskInfoStatus = TaskInfoStatus.Success;
                }

                NodeInfo nodeInfo = new NodeInfo();
                nodeInfo.NodeId = Guid.NewGuid().ToString();

                nodeInfo.NodeName = Path.GetFileName(physicalPath);
                nodeInfo.NodeType = NodeType.File;
                nodeInfo.SetNodeStatus(taskInfoStatus);
                nodeInfo.SetCurrent(currentSize);
                nodeInfo.SetLast(lastSize);
                nodeInfo.SetTotal(totalSize);
                nodeInfo.PhysicalPath = physicalPath;
                nodeInfo.CloudPath = uploadFileRecord.CloudPath;
                taskInfo.Children.Add(nodeInfo);

                if (IsMustHandleThumbnail(uploadFileRecord))
                {
                    if (taskInfoStatus == TaskInfoStatus.Success)
                    {
                        totalSize = new FileInfo(uploadFileRecord.LocalThumbnail).Length;
                        currentSize = totalSize;
                        lastSize = totalSize;
                    }
                    NodeInfo thumbnailNodeInfo = new NodeInfo();
                    thumbnailNodeInfo.NodeId = Guid.NewGuid().ToString();
                    thumbnailNodeInfo.NodeName = Path.GetFileName(uploadFileRecord.LocalThumbnail);
                    thumbnailNodeInfo.NodeType = NodeType.File;
                    thumbnailNodeInfo.SetNodeStatus(taskInfoStatus);
                    thumbnailNodeInfo.SetCurrent(currentSize);
                    thumbnailNodeInfo.SetLast(lastSize);
                    thumbnailNodeInfo.SetTotal(totalSize);
                    thumbnailNodeInfo.PhysicalPath = uploadFileRecord.LocalThumbnail;
                    thumbnailNodeInfo.CloudPath = uploadFileRecord.CloudThumbnail;
                    taskInfo.Children.Add(thumbnailNodeInfo);
                }
            }

            taskInfos.Add(taskInfo);
            // Dictionary.Add throws on a repeated taskId. SyncFile passes a new GUID for every
            // call.
            taskAndFiles.Add(taskId, uploadFileRecords);
        }

        /// <summary>
        /// 上传文件任务完成后回调
        /// </summary>
        private bool TaskUploadCallBack(TaskBaseInfo taskBaseInfo, string transmit, out string msg)
        {
            // The records are rebuilt from transmit. States set below apply to this method's own
            // list, not to the list held by TaskSuccessCallBack.
            List<FileSyncRecord> fileSyncRecords = JsonConvert.DeserializeObject<List<FileSyncRecord>>(transmit);

            bool isSuccess = true;
            msg = "";
            // If the first record carries BusinessData, the relation data is posted to
            // UpdateFileDataApi. Otherwise file details are sent to UpdateFileInfo or
            // UpdateFileInfoMultiple.
            try
            {
                //最后执行就是回写数据
                if (!string.IsNullOrWhiteSpace(fileSyncRecords.First().BusinessData))
                {
                    //(任务和当前文件不在一个标识下的情况)
                    fileSyncRecords.ForEach(t => { t.SyncState = (int)(FileSyncState.文件上传完成回写成功); });
                    //业务数据关联的数据表回写
                    List<string> bDatas = fileSyncRecords.Where(t => !string.IsNullOrWhiteSpace(t.BusinessData)).Select(t => t.BusinessData).ToList();
                    // The first record's BusinessData is non-blank in this branch, so the list
                    // holds at least that entry.
                    if (bDatas.Count > 0)
                    {
                        List<RelationFilesVO> relationFilesVOs = new List<RelationFilesVO>();
                        // Each BusinessData string is expected to be the JSON of a
                        // RelationFilesVO. A string that cannot be parsed throws to the catch at
                        // the end.
                        bDatas.ForEach(t => { relationFilesVOs.Add(JsonConvert.DeserializeObject<RelationFilesVO>(t)); });
                        ResponseResult<string> responseResult = HttpWebHelper.Post<string>(baseUri + UpdateFileDataApi, JsonConvert.SerializeObject(relationFilesVOs), httpHelper.GetToken());

                        if (responseResult.Success)
                        {
                            fileSyncRecords.ForEach(t => { t.SyncState = (int)FileSyncState.已上传云端; });
                        }
                        else
                        {
                            isSuccess = false;

                            // An error message of "1" is treated as a space error.
                            // VerifyCloudSpace is called with its third argument true, and the
                            // user gets the space-specific warning.
                            if (responseResult.Error.Message == "1")
                            {
                                syncCommon.VerifyCloudSpace(null, null, true);
                                msg = "（警告）空间不足，任务【" + taskBaseInfo.TaskName + "】数据上传异常，上传失败！";
                            }
                            else
                            {
                                msg = "（警告）任务【" + taskBaseInfo.TaskName + "】数据上传异常，上传失败！";
                            }
                            // Logs the gateway error details together with the record Ids of the
                            // task.
                            logger.Error(new Exception(responseResult.Error.Details), $"【{string.Join(",", fileSyncRecords.Select(t => t.Id))}】文件上传完成后，回写云端数据失败：{responseResult.Error.Message}");
                        }
                    }
                }
                else
                {
                    //文件业务数据关联的数据表回写（不在一个标识下的情况）
                    bool isFolderChildFile = fileSyncRecords.First().IsFolderChildFile;
                    // The folder flag comes from the first record only. When it is set, each entry
                    // also carries folderRoot and the multiple-record API is used.
                    List<Dictionary<string, object>> listWriteBacks = new List<Dictionary<string, object>>();
                    string tmpApi = baseUri + UpdateFileInfoApi;
                    foreach (var fileSyncRecord in fileSyncRecords)
                    {
                        fileSyncRecord.SyncState = (int)FileSyncState.文件上传完成;
                        // fileServiceId falls back to CloudPath when the record has no
                        // FileServiceId of its own.
                        Dictionary<string, object> dicTmp = new Dictionary<string, object>()
                        {
                            { "userId", config.CurrentNexUser.UserId},
                            { "tableName", fileSyncRecord.TableName},
                            { "dataId", fileSyncRecord.DataId},
                            { "fileServiceId", string.IsNullOrWhiteSpace(fileSyncRecord.FileServiceId) ? fileSyncRecord.CloudPath : fileSyncRecord.FileServiceId},
                            { "filePath", fileSyncRecord.CloudPath},
                            { "thumbnail", fileSyncRecord.CloudThumbnail},
                            { "libraryId", config.FileLibraryConfig.Id},
                            { "fileSize",fileSyncRecord.FileSize },
                            { "fileGroup", fileSyncRecord.FileGroup },
                            { "parentId", fileSyncRecord.ParentId },
                        };

                        if (isFolderChildFile)
                        {
                            dicTmp.Add("folderRoot", fileSyncRecord.FolderRoot);
                            tmpApi = baseUri + UpdateFileInfoMultipleApi;
                        }

                        listWriteBacks.Add(dicTmp);
                    }

                    // The multiple API receives the full array. The single API receives only the
                    // first entry, so any other record in the task is not sent.
                    string strJson = isFolderChildFile ? JsonConvert.SerializeObject(listWriteBacks) : JsonConvert.SerializeObject(listWriteBacks.First());

                    // A PUT with 60000 passed as the timeout argument. Only Success decides
                    // whether the records move to 已上传云端.
                    ResponseResult<string> wbRResponseResult = HttpWebHelper.Put<string>(tmpApi, strJson, httpHelper.GetToken(), 60000);
                    if (wbRResponseResult.Success)
                    {
                        fileSyncRecords.ForEach(t => { t.SyncState = (int)FileSyncState.已上传云端; });
                    }
                    else
                    {
                        isSuccess = false;
                        // The same "1" rule as above selects the space warning and calls
                        // VerifyCloudSpace.
                        if (wbRResponseResult.Error.Message == "1")
                        {
                            syncCommon.VerifyCloudSpace(null, null, true);
                            msg = "（警告）空间不足，任务【" + taskBaseInfo.TaskName + "】数据上传异常，上传失败！";
                        }
                        else
                        {
                            msg = "（警告）任务【" + taskBaseInfo.TaskName + "】的数据上传异常，上传失败！";
                        }

                        logger.Error(new Exception(wbRResponseResult.Error.Details), $"【{string.Join(",",fileSyncRecords.Select(t=>t.Id))}】文件上传完成后，回写云端数据失败：{wbRResponseResult.Error.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a parse or HTTP failure, marks the task failed with a
                // generic upload warning.
                isSuccess = false;
                msg = "（警告）任务【" + taskBaseInfo.TaskName + "】的上传文件失败！";
                logger.Error(ex, "文件上传任务成功后回调，写数据错误！");
            }
            return isSuccess;

        }

        /// <summary>
        /// 上传文件任务失败后回调
        /// </summary>
        private bool TaskUploadFailCallBack(TaskBaseInfo taskBaseInfo, string transmit)
        {
            // Only tells the user. The callers return this result but do not inspect it.
            ShowAlertMsg("（警告）任务【" + taskBaseInfo.TaskName + "】的文件上传失败！");
            return true;
        }

        private bool TaskUploadDeleteCallBack(TaskBaseInfo taskBaseInfo, string transmit)
        {
            ShowAlertMsg("（警告）文件上传的任务【" + taskBaseInfo.TaskName + "】已删除！");
            return true;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        public void DownloadFile(List<FileSyncRecord> downloadFileRecords, string taskId, string taskName, List<string> existFileDetailIds)
        {
            // Builds one download task, caches its links and submits it at once. The ref overload
            // below collects tasks for SyncFile.
            TaskInfo taskInfo = new TaskInfo();
            taskInfo.TaskId = taskId;
            taskInfo.TaskName = taskName;
            taskInfo.TaskType = TaskType.Download;
            taskInfo.Children = new List<NodeInfo>();
            taskInfo.Transmit = JsonConvert.SerializeObject(downloadFileRecords);

            foreach (var downloadFileRecord in downloadFileRecords)
            {
                string physicalPath = downloadFileRecord.localPath;
                TaskInfoStatus taskInfoStatus = TaskInfoStatus.Waiting;
                // taskInfoStatus only affects the thumbnail node. The main node below is always
                // queued as Waiting with progress 0 and total -1.
                if (existFileDetailIds.Contains(downloadFileRecord.DataId))
                {
                    taskInfoStatus = TaskInfoStatus.Success;
                }
            
                NodeInfo nodeInfo = new NodeInfo();
                nodeInfo.NodeId = Guid.NewGuid().ToString();
                nodeInfo.NodeName = PathHelper.GetFileName(physicalPath);
                nodeInfo.NodeType = NodeType.File;
                nodeInfo.SetNodeStatus(TaskInfoStatus.Waiting);
                nodeInfo.SetCurrent(0);
                nodeInfo.SetLast(0);
                nodeInfo.SetTotal(-1);
                nodeInfo.PhysicalPath = physicalPath;
                nodeInfo.CloudPath = downloadFileRecord.CloudPath;
                // Files from the shared-folder library carry ShareFolderClientConfig on their
                // node. Other nodes leave ClientConfig unset.
                if (downloadFileRecord.FileLibraryId == config.SharedFolderConfig?.Id)
                {//采用共享文件夹，使用共享文件夹的配置类
                    nodeInfo.ClientConfig = ShareFolderClientConfig;
                }
                taskInfo.Children.Add(nodeInfo);

                if (IsMustHandleThumbnail(downloadFileRecord))
                {
                    // A missing local thumbnail resets the status to Waiting. The thumbnail node
                    // is Success only when the DataId counts as present and the thumbnail file
                    // exists.
                    if (!File.Exists(downloadFileRecord.LocalThumbnail))
                    {
                        taskInfoStatus = TaskInfoStatus.Waiting;
                    }

                    NodeInfo thumbnailNodeInfo = new NodeInfo();
                    thumbnailNodeInfo.NodeId = Guid.NewGuid().ToString();
                    thumbnailNodeInfo.NodeName = Path.GetFileName(downloadFileRecord.LocalThumbnail);
                    thumbnailNodeInfo.NodeType = NodeType.File;
                    thumbnailNodeInfo.SetNodeStatus(taskInfoStatus);
                    thumbnailNodeInfo.SetCurrent(0);
                    thumbnailNodeInfo.SetLast(0);
                    thumbnailNodeInfo.SetTotal(-1);
                    thumbnailNodeInfo.PhysicalPath = downloadFileRecord.LocalThumbnail;
                    thumbnailNodeInfo.CloudPath = downloadFileRecord.CloudThumbnail;
                    taskInfo.Children.Add(thumbnailNodeInfo);
                }
            }
            InsertSyncCache(downloadFileRecords, taskId);

            TaskCenterAPI.CenterClient.TaskCenterClientOneProcess taskCenter = _taskCenter();
            taskCenter.AddTask(taskInfo);
        }

        /// <summary>
        /// Same node construction as the overload above. The task and its records are collected in
        /// the ref lists, and SyncFile caches and submits them.
        /// </summary>
        public void DownloadFile(List<FileSyncRecord> downloadFileRecords, string taskId,string taskName, List<string> existFileDetailIds, ref List<TaskInfo> taskInfos, ref Dictionary<string, List<FileSyncRecord>> taskAndFiles)
        {
            TaskInfo taskInfo = new TaskInfo();
            taskInfo.TaskId = taskId;
            taskInfo.TaskName = taskName;
            taskInfo.TaskType = TaskType.Download;
            taskInfo.Children = new List<NodeInfo>();
            taskInfo.Transmit = JsonConvert.SerializeObject(downloadFileRecords);

            foreach (var downloadFileRecord in downloadFileRecords)
            {
                string physicalPath = downloadFileRecord.localPath;
                TaskInfoStatus taskInfoStatus = TaskInfoStatus.Waiting;
                if (existFileDetailIds.Contains(downloadFileRecord.DataId))
                {
                    taskInfoStatus = TaskInfoStatus.Success;
                }

                NodeInfo nodeInfo = new NodeInfo();
                nodeInfo.NodeId = Guid.NewGuid().ToString();
                nodeInfo.NodeName = PathHelper.GetFileName(physicalPath);
                nodeInfo.NodeType = NodeType.File;
                nodeInfo.SetNodeStatus(TaskInfoStatus.Waiting);
                nodeInfo.SetCurrent(0);
                nodeInfo.SetLast(0);
                nodeInfo.SetTotal(-1);
                nodeInfo.PhysicalPath = physicalPath;
                nodeInfo.CloudPath = downloadFileRecord.CloudPath;
                if (downloadFileRecord.FileLibraryId == config.SharedFolderConfig?.Id)
                {//采用共享文件夹，使用共享文件夹的配置类
                    nodeInfo.ClientConfig = ShareFolderClientConfig;
                }
                taskInfo.Children.Add(nodeInfo);

                if (IsMustHandleThumbnail(downloadFileRecord))
                {
                    if (!File.Exists(downloadFileRecord.LocalThumbnail))
                    {
                        taskInfoStatus = TaskInfoStatus.Waiting;
                    }

                    NodeInfo thumbnailNodeInfo = new NodeInfo();
                    thumbnailNodeInfo.NodeId = Guid.NewGuid().ToString();
                    thumbnailNodeInfo.NodeName = Path.GetFileName(downloadFileRecord.LocalThumbnail);
                    thumbnailNodeInfo.NodeType = NodeType.File;
                    thumbnailNodeInfo.SetNodeStatus(taskInfoStatus);
                    thumbnailNodeInfo.SetCurrent(0);
                    thumbnailNodeInfo.SetLast(0);
                    thumbnailNodeInfo.SetTotal(-1);
                    thumbnailNodeInfo.PhysicalPath = downloadFileRecord.LocalThumbnail;
                    thumbnailNodeInfo.CloudPath = downloadFileRecord.CloudThumbnail;
                    taskInfo.Children.Add(thumbnailNodeInfo);
                }
            }

            taskInfos.Add(taskInfo);
            // Dictionary.Add throws on a repeated taskId. SyncFile passes a new GUID for every
            // task.
            taskAndFiles.Add(taskId, downloadFileRecords);
        }

        /// <summary>
        /// Writes business data, sets every record to 已上传云端, makes thumbnails for top-level images,
        /// then writes the records locally. Any failure turns into false with a download warning.
        /// </summary>
        private bool TaskDownloadCallBack(TaskBaseInfo taskBaseInfo, string transmit, out string msg)
        {
            List<FileSyncRecord> fileSyncRecords = JsonConvert.DeserializeObject<List<FileSyncRecord>>(transmit);

            bool isSuccess = true;
            msg = "";
            try
            {
                List<string> bDatas = fileSyncRecords.Where(t => !string.IsNullOrWhiteSpace(t.BusinessData)).Select(t => t.BusinessData).ToList();
                if (bDatas.Count > 0)
                {
                    // A failed business-data write throws so that the catch sets the message. The
                    // local file write-back is then skipped.
                    isSuccess = syncGeneralDao.WriteBackFileBusinessData(bDatas);
                    if (!isSuccess)
                    {
                        throw new Exception("文件下载时文件相关的业务数据写入失败");
                    }
                }

                foreach (FileSyncRecord fileSyncRecord in fileSyncRecords)
                {
                    fileSyncRecord.SyncState = (int)FileSyncState.已上传云端;
                    // Thumbnails are made only for records that are neither folders nor folder
                    // children and whose localPath is an image.
                    if (!fileSyncRecord.IsFolderChildFile && !fileSyncRecord.IsFolder && ImageUtils.IsImage(fileSyncRecord.localPath))
                    {
                        var folderParent= Path.GetDirectoryName(fileSyncRecord.localPath);
                        if (string.IsNullOrWhiteSpace(fileSyncRecord.LocalThumbnail))
                        {
                            // Default name beside the file. Example: DataId 42 at <dir>\a.png
                            // gives <dir>\thumbnail42.jpg.
                            fileSyncRecord.LocalThumbnail = Path.Combine(folderParent, $"{"thumbnail" + fileSyncRecord.DataId}.jpg");
                        }
                        ImageUtils.GetThumbnailImage(fileSyncRecord.localPath, fileSyncRecord.LocalThumbnail);
                    }
                }

                // The final result is the local write-back result, which replaces the earlier
                // business-data result.
                isSuccess = syncGeneralDao.WritBackLocalSyncFileInfo(fileSyncRecords, config.FileLibraryConfig.Id);

            }
            catch (Exception ex)
            {
                isSuccess = false;
                msg = "（警告）任务【" + taskBaseInfo.TaskName + "】的下载文件失败！";
                logger.Error(ex, "文件下载任务成功后回调，写数据错误！");
            }
            return isSuccess;
        }

        private bool TaskDownloadFailCallBack(TaskBaseInfo taskBaseInfo, string transmit)
        {
            ShowAlertMsg("（警告）任务【" + taskBaseInfo.TaskName + "】的文件下载失败！");
            return true;
        }

        private bool TaskDownloadDeleteCallBack(TaskBaseInfo taskBaseInfo, string transmit)
        {
            ShowAlertMsg("（警告）文件下载任务【" + taskBaseInfo.TaskName + "】已删除！");
            return true;
        }

        /// <summary>
        /// Reads the DescriptionAttribute text of an enum value. A null value, an unknown member or
        /// a missing attribute throws inside the try, which is swallowed, so "" is returned.
        /// </summary>
        public string GetEnumDescriptionFromValue<T>(T val)
        {
            string str = "";
            try
            {
                MemberInfo[] info = typeof(T).GetMember(val.ToString());
                object[] attr = info?.FirstOrDefault().GetCustomAttributes(typeof(DescriptionAttribute), true);
                str = ((DescriptionAttribute)attr.FirstOrDefault()).Description;
            }
            catch (Exception)
            {

            }
            return str;
        }

        /// <summary>
        /// 显示提示框消息
        /// </summary>
        /// <param name="msg"></param>
        private void ShowAlertMsg(string msg)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { "title", "提示" },
                { "msg", msg }
            };
            // Sends a "showAlertMessage" message carrying a title and msg dictionary. Whatever
            // handler is registered for it displays the alert.
            Messenger.SendMessage("showAlertMessage", dic);
        }

        /// <summary>
        /// 根据文件同步记录判定是否需要处理文件缩略图（大多数文件是不需要缩略图的）
        /// </summary>
        /// <param name="fileSyncRecord"></param>
        /// <returns></returns>
        private bool IsMustHandleThumbnail(FileSyncRecord fileSyncRecord)
        {
            // Folder children never get a thumbnail node, whatever their extension or group.
            if (fileSyncRecord.IsFolderChildFile)
            {
                //是文件夹类型下的子文件时，则不需要封面图
                return false;
            }
            // GetHashCode of an int-backed enum is its numeric value, so this compares FileGroup
            // with the group's number.
            if(fileSyncRecord.FileGroup == ImageTypeGroupEnum.患者端客户端发送消息.GetHashCode())
            {
                return false;
            }

            //最好验证原始路径，因为转成RAW，导致无法对应全部有点不太合适
            if (Path.GetExtension(fileSyncRecord.localPath).EndsWith("raw") || Path.GetExtension(fileSyncRecord.localPath).EndsWith("dcm")||
                fileSyncRecord.FileGroup == ImageTypeGroupEnum.诊所文件.GetHashCode()
                || Path.GetExtension(fileSyncRecord.localPath).EndsWith("docx"))
            {
                // A thumbnail is required when the local extension ends in raw, dcm or docx, or
                // when the group is 诊所文件.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates the two-value list on every call. Used to split records that are synced as
        /// groups from those synced one by one.
        /// </summary>
        private bool IsFolderVerifyFileGroup(int fileGroup)
        {
            List<int> fileGroupList = new List<int>() {
                FileGroup.诊所文件.GetHashCode(),  //9
                FileGroup.文件夹.GetHashCode()      //11
            };
            return fileGroupList.Contains(fileGroup);
        }

        /// <summary>
        /// 取消同步任务
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="cancelTaskCallBack">UI业务所需的回调</param>
        public void CancelTask(string fileId, Action cancelTaskCallBack = null)
        {
            //正在同步的文件
            if (FileAndTaskRelationCache.TryGetValue(fileId, out var tmpTaskId))
            {
                // A file already linked to a task deletes that task. TaskDeleteCallBack then
                // clears the caches if the task was still Waiting.
                TaskCenterClientOneProcess taskCenter = _taskCenter();
                taskCenter.DeleteTask(tmpTaskId);
            }
            else
            {
                //还没有正式加入同步列表
                CancelSyncFileIdCache.Add(fileId);
            }
            // The UI callback runs right after the delete request or the queued cancellation,
            // without waiting for the task center.
            cancelTaskCallBack?.Invoke();

        }

        public void CancelAllTask()
        {
            //仅从任务加入任务器的任务开始结束。
            List<string> taskIds;
            // A snapshot is taken under the lock because the delete callbacks remove entries from
            // the same dictionary.
            lock (CacheLock)
            {
                taskIds = FileAndTaskRelationCache.Values.ToList();
            }
            foreach (var taskId in taskIds)
            {
                TaskCenterClientOneProcess taskCenter = _taskCenter();
                taskCenter.DeleteTask(taskId);
            }
        }

        /// <summary>
        /// Applies cancellations made before the files reached the task center. Matching is on
        /// ParentId, and every record of a cancelled file is removed from the caller's list.
        /// </summary>
        private List<FileSyncRecord> HandleCancelRecord(List<FileSyncRecord> syncFileRecords)
        {
            if (CancelSyncFileIdCache.Count > 0)
            {
                List<FileSyncRecord> cFilSyncRds = syncFileRecords.Where(t => CancelSyncFileIdCache.Contains(t.ParentId)).ToList();
                if (cFilSyncRds.Count <= 0)
                {
                    return syncFileRecords;
                }

                // Only ids actually found in this batch are consumed. Other pending cancellations
                // wait for a later batch.
                List<string> cancelFileIds = cFilSyncRds.Select(t => t.ParentId).Distinct().ToList();
                //另外一种方案是自动查询是否存在取消同步的队列，后续还需要对文件如果从同步中取消后，删除已存在的文件，现在就不进行处理了
                syncFileRecords.RemoveAll(t => cancelFileIds.Contains(t.ParentId));

                // false leaves AdvanceCloudSpace and the reservation records untouched.
                // RemoveTaskCenterSyncCache also removes these ids from CancelSyncFileIdCache, so
                // each cancellation applies once.
                RemoveTaskCenterSyncCache(cFilSyncRds,false);

                RefreshInterface(cancelFileIds);
            }
            return syncFileRecords;
        }

        /// <summary>
        /// 添加进任务中心缓存，单个添加（手动同步）；仅限任务成功添加情况下使用
        /// </summary>
        /// <param name="fileSyncRecord"></param>
        /// <param name="taskId"></param>
        private void InsertSyncCache(FileSyncRecord fileSyncRecord, string taskId)
        {
            // The first task linked to a ParentId is kept. Its id is still added to
            // SynchingFilesDatas on every call, even if already present.
            lock (CacheLock)
            {
                if (!FileAndTaskRelationCache.ContainsKey(fileSyncRecord.ParentId))
                {
                    FileAndTaskRelationCache.Add(fileSyncRecord.ParentId, taskId);
                }
                GlobalVariable.SynchingFilesDatas.Add(fileSyncRecord.ParentId);
            }
            Messenger.SendMessage("syncingFileInfos");//刷新界面
        }

        /// <summary>
        /// 添加进任务中心缓存，批量添加（自动同步）
        /// </summary>
        /// <param name="fileSyncRecords"></param>
        /// <param name="taskId"></param>
        private void InsertSyncCache(List<FileSyncRecord> fileSyncRecords, string taskId)
        {
            // Links each ParentId to taskId unless it is already linked, then appends each
            // distinct ParentId of the batch to SynchingFilesDatas.
            lock (CacheLock)
            {
                foreach (FileSyncRecord fileSyncRecord in fileSyncRecords)
                {
                    if (!FileAndTaskRelationCache.ContainsKey(fileSyncRecord.ParentId))
                    {
                        FileAndTaskRelationCache.Add(fileSyncRecord.ParentId, taskId);
                    }
                }
                GlobalVariable.SynchingFilesDatas.AddRange(fileSyncRecords.Select(t => t.ParentId).Distinct());
            }
            Messenger.SendMessage("syncingFileInfos");//刷新界面
        }

        /// <summary>
        /// 添加进任务中心缓存，文件+任务关系批量添加（不是所有都能成功添加的情况，故外部处理缓存）
        /// </summary>
        /// <param name="taskAndFilesDic"></param>
        private void InsertSyncCache(Dictionary<string, List<FileSyncRecord>> taskAndFilesDic)
        {
            // Unlike the other overloads, SynchingFilesDatas gets an id only when its file link is
            // newly created. Ids of files already linked are skipped.
            lock (CacheLock)
            {
                foreach (KeyValuePair<string, List<FileSyncRecord>> keyValue in taskAndFilesDic)
                {
                    string taskId = keyValue.Key;
                    List<FileSyncRecord> fileSyncRecords = keyValue.Value;
                    foreach (FileSyncRecord fileSyncRecord in fileSyncRecords)
                    {
                        //栏目ID:栏目本身有了，其他文件也存在于FileAndTaskRelationCache
                        //这段代码在操作文件夹下的文件时，会导致同步状态页签不粗在任务
                        if (!FileAndTaskRelationCache.ContainsKey(fileSyncRecord.ParentId))
                        {
                            FileAndTaskRelationCache.Add(fileSyncRecord.ParentId, taskId);
                            GlobalVariable.SynchingFilesDatas.Add(fileSyncRecord.ParentId);
                        }
                    }
                }
            }
            // A single UI refresh message is sent after the whole batch, outside the lock.
            Messenger.SendMessage("syncingFileInfos");//刷新界面

            //添加同步时触发病例恢复。这里的主要解决的是未处于登录状态下已经启动的客户端，实时响应病例的同步状态
            DataSync.HandleSyncPatientIds();
        }

        /// <summary>
        /// 任务中心的任务是否是被删除的或者进行中的
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        private bool IsTaskExecuting(string fileId)
        {
            // Returns true only when the file id has no entry in FileAndTaskRelationCache.
            return !FileAndTaskRelationCache.ContainsKey(fileId);
        }


        /// <summary>
        /// 文件任务要在完成状态改变后移除缓存，任务中心删除时移除缓存，也许这会导致性能低下；将一个文件上传10G的数据，可能导致上传的进度不到
        /// </summary>
        /// <param name="fileSyncRecords"></param>
        /// <param name="isHandleFileAdvanceSpace">是否同时操作总容量中添加的数值，默认操作，但在添加时是不处理的，仅操作完成、失败以及强制删除的情况下处理</param>
        private void RemoveTaskCenterSyncCache(List<FileSyncRecord> fileSyncRecords, bool isHandleFileAdvanceSpace = true)
        {
            lock (CacheLock)
            {
                try
                {
                    // The UI-facing caches are keyed by ParentId, while TaskCenterSyncFileCache
                    // and the space reservations are keyed by record Id.
                    List<string> removeFileIds = fileSyncRecords.Select(t => t.ParentId).Distinct().ToList();
                    List<string> removeDetailIds = fileSyncRecords.Select(t => t.Id).ToList();
                    // RemoveAll also clears repeated entries that the InsertSyncCache overloads
                    // may have appended for the same file.
                    GlobalVariable.SynchingFilesDatas.RemoveAll(t => removeFileIds.Contains(t));
                    foreach (var fileId in removeFileIds)
                    {
                        FileAndTaskRelationCache.Remove(fileId);
                    }

                    removeDetailIds.ForEach(t =>
                    {
                        TaskCenterSyncFileCache.TryRemove(t, out _);
                    });

                    if (CancelSyncFileIdCache.Count > 0)
                    {
                        CancelSyncFileIdCache.RemoveAll(t => removeFileIds.Contains(t));
                    }

                    //这里任务中心触发的删除不一定，最好把升级放到客户端和任务中心关联的入口
                    if (isHandleFileAdvanceSpace)
                    {
                        // Only sizes that were reserved are released. For example, if a task
                        // reserved 30 + 70, this subtracts 100 from AdvanceCloudSpace.
                        decimal released = 0M;
                        foreach (var detailId in removeDetailIds)
                        {
                            // Records never reserved, or already released, contribute 0. Calling
                            // this twice for the same records cannot release the same space twice.
                            if (AdvanceSpaceRecordCache.TryRemove(detailId, out var reservedSize))
                            {
                                released += reservedSize;
                            }
                        }
                        AdvanceCloudSpace -= released;
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is only logged. Entries removed before the failure stay
                    // removed.
                    logger.Error(ex, "移除任务中心同步记录的缓存失败");
                }

            }
        }

        /// <summary>
        /// 文件详细信息转成文件同步工具对象
        /// </summary>
        /// <param name="fileDetailInfos"></param>
        /// <param name="patienId"></param>
        /// <param name="syncDirection"></param>
        /// <returns></returns>
        public static List<FileSyncRecord> FileDetailToFileSync(List<FileDetailInfoVO> fileDetailInfos, string patienId, int syncDirection)
        {
            // Null or empty input gives an empty list without touching the config.
            if (fileDetailInfos == null || fileDetailInfos.Count <= 0)
            {
                return new List<FileSyncRecord>();
            }

            return FileDetailToFileSyncHandle(fileDetailInfos, patienId, syncDirection);
        }

        /// <summary>
        /// 文件详细信息转成文件同步工具对象
        /// </summary>
        /// <param name="fileDetailInfos"></param>
        /// <param name="patienId"></param>
        /// <param name="syncDirection"></param>
        /// <returns></returns>
        public static List<FileSyncRecord> FolderChildFileDetailToFileSync(List<FileDetailInfoVO> fileDetailInfos, string patienId, int syncDirection, string folderPath)
        {
            // Same as FileDetailToFileSync, but passes folderPath so that child paths are mapped
            // relative to the folder.
            if (fileDetailInfos == null || fileDetailInfos.Count <= 0)
            {
                return new List<FileSyncRecord>();
            }

            return FileDetailToFileSyncHandle(fileDetailInfos, patienId, syncDirection, folderPath);
        }

        //某个同步方向下的转换
        private static List<FileSyncRecord> FileDetailToFileSyncHandle(List<FileDetailInfoVO> fileDetailInfos, string patienId, int syncDirection, string folderPath = "")
        {
            List<FileSyncRecord> fileSyncRecords = new List<FileSyncRecord>();
            foreach (var fileDetail in fileDetailInfos)
            {
                FileSyncRecord fileSyncRecord = FileDetailToFileSyncHandle(fileDetail, patienId, syncDirection, folderPath);
                fileSyncRecords.Add(fileSyncRecord);
            }
            return fileSyncRecords;
        }

        //某个同步方向下的转换
        private static FileSyncRecord FileDetailToFileSyncHandle(FileDetailInfoVO fileDetail, string patienId, int syncDirection, string folderPath = "")
        {
            // FileGroup.Value throws when FileGroup is null, which aborts the whole list
            // conversion.
            var isFolderChildFile = SyncCommon.IsFolderChildFileVerifyFileGroup(fileDetail.FileGroup.Value);

            // Every record starts in the waiting state with a new SnowId and IsOccupiedSpace true.
            // Folder children store their ParentId as BusinessGroupRelation, so SyncFile submits
            // siblings as one task.
            FileSyncRecord fileSyncRecord = new FileSyncRecord
            {
                Id = SnowIdHelper.SnowId,
                BusinessData = null,
                BusinessGroupRelation = isFolderChildFile?fileDetail.ParentId:"",
                CloudPath = "",
                CloudThumbnail = "",
                CreateTime = DateTime.Now,
                CreateUserId = GlobalVariable.CerphNexUserId,
                DataId = fileDetail.Id,
                Expand = fileDetail.Expand,
                FileGroup = fileDetail.FileGroup,
                Filename = fileDetail.Filename,
                FileNameList = null,
                FileServiceId = fileDetail.FileserviceId,
                FileSize = fileDetail.FileSize,
                IsDelete = fileDetail.IsDelete,
                IsFolderChildFile = isFolderChildFile,
                IsOccupiedSpace = true,
                localPath = "",
                LocalThumbnail = "",
                MD5 = fileDetail.Md5,
                PatientId = patienId,
                SyncDirection = syncDirection,
                SyncState = (int)FileSyncState.准备同步或者等待中,
                SyncTime = DateTime.Now,
                TableName = "file_detail_info",
                UpdateTime = DateTime.Now,
                UpdateUserId = GlobalVariable.CerphNexUserId,
                UserId = GlobalVariable.CerphNexUserId,
                ParentId = fileDetail.ParentId,
                FileLibraryId = fileDetail.FileLibraryId
            };
            //重新设置相对路径的基本类型
            if (isFolderChildFile)
            {
                //凡是是文件夹下的子文件，本地路径或云端路径均至少存在一端；若云端和本地类型不一致，强制转成相同的格式。
                if (syncDirection == (int)SyncDirectionEnum.LocalToCloud)
                {
                    // The child's cloud path is its path relative to folderPath, placed under
                    // user/month/ParentId.
                    fileSyncRecord.localPath = fileDetail.Path;
                    fileSyncRecord.LocalThumbnail = fileDetail.Thumbnail;
                    //如 2/202310/66f9ab7ba7ff45cfad346bf74492e4b9
                    var tmpCloudPath = $"{config.CurrentNexUser.UserId}/{DateTime.Now:yyyyMM}/{fileDetail.ParentId}";
                    fileSyncRecord.CloudPath = CloudFileTransfer.LocalPathToCloudPath(fileDetail.Path, folderPath, tmpCloudPath);

                    fileSyncRecord.CloudThumbnail = CloudFileTransfer.LocalPathToCloudPath(fileDetail.Thumbnail, folderPath, tmpCloudPath);
                    // FolderRoot is sent as folderRoot when the upload callback uses
                    // UpdateFileInfoMultiple.
                    fileSyncRecord.FolderRoot=tmpCloudPath;
                }
                else if (syncDirection == (int)SyncDirectionEnum.CloudToLocal)
                {
                    fileSyncRecord.CloudPath = fileDetail.Path;
                    fileSyncRecord.CloudThumbnail = fileDetail.Thumbnail;

                    //如 文件路径==>[Storage]/C-Boxs/2/202310/66f9ab7ba7ff45cfad346bf74492e4b9
                    var tmpLocalPath = $"{config.DataStoragePath}/{config.CurrentNexUser.UserId}/{DateTime.Now:yyyyMM}/{fileDetail.ParentId}";
                    // The local path mirrors the cloud path relative to folderPath, under the
                    // storage root, user id, current month and ParentId.
                    fileSyncRecord.localPath = CloudFileTransfer.CloudPathToLocalPath(fileDetail.Path, folderPath, tmpLocalPath);
                    //添加处理，fileDetail.Thumbnail可能为空
                    if (string.IsNullOrWhiteSpace(fileSyncRecord.CloudThumbnail))
                    {
                        // With no cloud thumbnail, the local one defaults to thumbnail.jpg in the
                        // folder root.
                        fileSyncRecord.LocalThumbnail = Path.Combine(tmpLocalPath, "thumbnail.jpg");
                    }
                    else
                    {
                        fileSyncRecord.LocalThumbnail = CloudFileTransfer.CloudPathToLocalPath(fileDetail.Thumbnail, folderPath, tmpLocalPath);
                    }
                    fileSyncRecord.FolderRoot = tmpLocalPath;
                }
            }
            else
            {
                if(syncDirection==(int)SyncDirectionEnum.LocalToCloud)
                {
                    //上传
                    //删除非法字符
                    string extension = Path.GetExtension(fileDetail.Path);
                    // Only Filename is cleaned. The extension is taken from fileDetail.Path.
                    fileSyncRecord.Filename = SyncCommon.RemoveUnusualChar(fileSyncRecord.Filename);

                    fileSyncRecord.localPath = fileDetail.Path;
                    fileSyncRecord.LocalThumbnail = fileDetail.Thumbnail;
                    //如: 2/202310/3b24ab9ebcf34d2ab57aaa2f13c35b28
                    var tmpCloudPath = $"{config.CurrentNexUser.UserId}/{DateTime.Now:yyyyMM}/{fileDetail.Id}";
                    // The cloud file is named by MD5. Example: Md5 abc and path x.jpg give
                    // <user>/<yyyyMM>/<Id>/abc.jpg.
                    fileSyncRecord.CloudPath = tmpCloudPath + "/" + fileDetail.Md5 + extension;  //注意扩展名在客户端商，云端没有扩展名概念
                    fileSyncRecord.CloudThumbnail = tmpCloudPath + "/thumbnail" + fileSyncRecord.DataId + ".jpg";
                }
                else if (syncDirection == (int)SyncDirectionEnum.CloudToLocal)
                {
                    fileSyncRecord.CloudPath = fileDetail.Path;
                    fileSyncRecord.CloudThumbnail = fileDetail.Thumbnail;

                    //下载
                    //本地
                    var tmpLocalPath = Path.Combine(config.DataStoragePath, config.CurrentNexUser.UserId, DateTime.Now.ToString("yyyyMM"), fileDetail.Id);
                    // The local folder uses the current month, so converting the same item in
                    // another month gives a different path.
                    fileSyncRecord.localPath = Path.Combine(tmpLocalPath, Path.GetFileName(fileDetail.Path));
                    // Matches the thumbnail<DataId>.jpg name that TaskDownloadCallBack creates
                    // when LocalThumbnail is blank.
                    fileSyncRecord.LocalThumbnail = Path.Combine(tmpLocalPath, "thumbnail" + fileSyncRecord.DataId + ".jpg");
                }
            }

            return fileSyncRecord;
        }
    

        /// <summary>
        /// 上传失败后最后执行回写操作，回填数据错误，所以当前数据将会从云端删除(此处会造成还会有Fast、Conver缓存文件没有删除，网关写死了docs目录)
        /// </summary>
        /// <param name="fileSyncRecords"></param>
        /// <returns></returns>
        private bool UploadFailWritBack(List<FileSyncRecord> fileSyncRecords)
        {
            //需要删除数据结构的
            //还有一个问题，如果回调失败；当前任务中的文件状态统一被设定为若发生1次失败，则整个任务失败失败?
            fileSyncRecords = fileSyncRecords.Where(t => string.IsNullOrEmpty(t.BusinessData)).ToList();
            // Only records without BusinessData are handled. If none remain, the method returns
            // true without any call.
            if (fileSyncRecords.Count <= 0)
            {
                return true;
            }

            // The table name comes from the first record and is used for every record.
            string tableName = fileSyncRecords.First().TableName;
            List<string> dataIds = fileSyncRecords.Select(t => t.DataId).ToList();
            List<string> fileIds = fileSyncRecords.Select(t => t.ParentId).Distinct().ToList();

            Dictionary<string, object> dicDeletes = new Dictionary<string, object>()
            {
                { "tableName", tableName},
                { "dataIds", dataIds},
                { "fileIds", fileIds}
            };
            //调用网关接口去删除云端文件，若网关接口失败，可能导致云端文件没有删除，但本地数据被同步为失败
            //上传失败后的删除操作，调用网关上传接口，从而导致无法删除(具体原因不明)；所以是否考虑执行删除前校验下管理中心设置，若为阿里云则不执行
            ResponseResult<string> rResponseResult = HttpWebHelper.Delete<string>(baseUri + DeleteFileInfoApi, JsonConvert.SerializeObject(dicDeletes), httpHelper.GetToken());
            if (!rResponseResult.Success)
            {
                logger.Error(new Exception(rResponseResult.Error.Message),  "上传失败后回写，删除结构失败");
            }

            // The local state is updated whatever the gateway returned. The result reflects only
            // the gateway delete.
            syncGeneralDao.StateSyncToLocal(tableName, dataIds, fileIds,out _);

            return rResponseResult.Success;
        }

        /// <summary>
        /// Deletes the local rows for records without BusinessData. The gateway is not called, and
        /// the result is the local delete's success.
        /// </summary>
        private bool DownloadFailWritBack(List<FileSyncRecord> fileSyncRecords)
        {
            fileSyncRecords = fileSyncRecords.Where(t => string.IsNullOrEmpty(t.BusinessData)).ToList();
            if (fileSyncRecords.Count <= 0)
            {
                return true;
            }
            string tableName = fileSyncRecords.First().TableName;
            List<string> dataIds = fileSyncRecords.Select(t => t.DataId).ToList();
            List<string> fileIds = fileSyncRecords.Select(t => t.ParentId).Distinct().ToList();

            bool isSuccess = syncGeneralDao.DeleteFileInfo(tableName, dataIds, fileIds, out string msg);
            if (!isSuccess)
            {
                logger.Error(new Exception(msg),  "下载失败后回写，删除结构失败");
            }

            return isSuccess;
        }

        /// <summary>
        /// 在主线程中执行，刷新页面(带前端类)
        /// </summary>
        /// <param name="syncRecords"></param>
        public void RefreshInterface(List<FileSyncRecord> syncRecords)
        {
            // Collapses the records to distinct file ids, so each file is refreshed once.
            List<string> fileIds = syncRecords.Select(t => t.ParentId).Distinct().ToList();
            RefreshInterface(fileIds);
        }

        /// <summary>
        /// 在主线程中执行，刷新页面(带前端类)
        /// </summary>
        /// <param name="fileIds"></param>
        public void RefreshInterface(List<string> fileIds)
        {
            foreach (var fileId in fileIds)
            {
                // One "syncFileInfo" message is sent for each file id, followed by a single
                // patient-sync check.
                Messenger.SendMessage("syncFileInfo", fileId);
            }

            DataSync.HandleSyncPatientIds();
        }
    }
}

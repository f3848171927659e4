/*
 * Keeps the local database and files in step with a cloud service, in two passes that the shared
 * SyncQueue drives after StartSync binds them. StructAutoSync asks the cloud for changed rows per
 * table, matches them with local rows by id and updatetime, and posts local adds and edits in one
 * request. It then applies cloud adds and edits locally and puts a FileSyncRecord for each file
 * that must move into the static WaitSyncQueue, then queues a file pass. FileAutoSync drains that
 * queue, hands file_detail_info records to the task center, and uploads or downloads the rest in
 * batches of 30, writing finished records back. Each pass is guarded by its own Monitor and
 * re-queues itself when busy. Static patient-id lists track the patients being synced, and every
 * change to them is broadcast as syncPatientUpdate.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Threading;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.RESTResult;
using QuanoVio.CephNex.ImpSqlSugar.Sync;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.LocalEntity.Sync;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.EntityDTO;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.CephPro.Utility;
using Newtonsoft.Json;
using System.IO;
using System.Linq.Expressions;
using System.Security.Policy;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using SyncDirection = QuanoVio.CephNEX.Sync.SyncDirectionEnum;

namespace QuanoVio.CephNEX.Sync
{
    /// <summary>
    ///  数据同步
    /// </summary>
    public class DataSync
    {
        /// <summary>
        /// Shared helper: both passes call its VerifySync before doing any work, and StructAutoSync
        /// uses it to get the tables to sync, already split into a non-business list and a business
        /// list.
        /// </summary>
        private readonly SyncCommon common = new SyncCommon();
        /// <summary>
        /// Does the actual byte transfer in FileAutoSync: UploadFile for LocalSyncToCloud records
        /// and DownLoadFile for CloudSyncToLocal records, both against bucketName.
        /// </summary>
        private readonly CloudFileTransfer cloudFileTransfer = new CloudFileTransfer();
        /// <summary>
        /// The process-wide queue that StartSync binds both passes to. A pass that finds its lock
        /// taken puts its time back here, and a finished data pass queues a file pass here with its
        /// currSyncTime.
        /// </summary>
        private readonly SyncQueue syncQueue = SyncQueue.GetInstance();
        /// <summary>
        /// Reads the per-user table sync records (table name plus last SyncTime). Their times are
        /// the lower bound of each table's next comparison, and the doctor_patient record's time
        /// seeds the query sent in NetLimitedMode.
        /// </summary>
        private readonly TableSyncRecordDao syncRecordDao = new TableSyncRecordDao();
        /// <summary>
        /// Main local data access: it reads changed rows per table, applies the merged add and edit
        /// tables, checks which ids already exist locally, and writes back finished file transfers.
        /// </summary>
        private readonly SyncGeneralDao syncGeneralDao = new SyncGeneralDao();
        private readonly FileSyncRecordDao fileSyncRecordDao = new FileSyncRecordDao();
        /// <summary>
        /// Supplies the patients whose business data must be synced now, whatever the auto-upload
        /// and auto-download switches say.
        /// </summary>
        private readonly SyncExtensionInfoDao syncExtensionInfoDao = new SyncExtensionInfoDao();
        /// <summary>
        /// FileAutoSync hands file_detail_info records to this object instead of transferring them
        /// itself.
        /// </summary>
        private readonly SyncToTaskCenter syncToTaskCenter = new SyncToTaskCenter();
        /// <summary>
        /// 回写云端的空间占用大小
        /// </summary>
        private decimal writeBackCloudSpaceSize;
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// 配置全局对象
        /// </summary>
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);
        /// <summary>
        /// Http助手
        /// </summary>
        private static readonly HttpHelper httpHelper = new HttpHelper();
        /// <summary>
        /// 基础路径
        /// </summary>
        private static readonly string baseUri = ConfigurationManager.AppSettings["GatewayAddress"];
        /// <summary>
        /// 文件同步时间间隔
        /// </summary>
        private static readonly string autoSyncIntervalForFile = ConfigurationManager.AppSettings["SyncIntervalForFile"];
        /// <summary>
        /// 数据结构同步时间间隔
        /// </summary>
        private static readonly string autoSyncIntervalForData = ConfigurationManager.AppSettings["SyncIntervalForData"];
        //混合授权模式类型
        private static readonly AuthorityManagementType jurisdictionManagementType = config.AuthorityManagement;


        /// <summary>
        /// 库bucket
        /// </summary>
        private static readonly string bucketName = config.FileLibraryConfig.LibraryBucket;

        /// <summary>
        /// 数据结构同步完成回调委托集合
        /// </summary>
        private static List<Action> dataSyncCompletionCallBackList = new List<Action>();

        /// <summary>
        /// 文件同步完成回调委托集合
        /// </summary>
        private static List<Action> FileSyncCompletionCallBackList = new List<Action>();
        /// <summary>
        /// Set by the owner of this instance. It is invoked, if assigned, at the end of a data pass
        /// in which any of the six measurement tables (item, item_to_point, method, method_to_item,
        /// point, point_to_point) had rows added or edited locally.
        /// </summary>
        public Action LoadMeasurementCache;
        /// <summary>
        /// 等待文件同步队列
        /// </summary>
        public static ConcurrentQueue<FileSyncRecord> WaitSyncQueue = new ConcurrentQueue<FileSyncRecord>();

        /// <summary>
        /// 转换率
        /// </summary>
        private static readonly long ConvertRate = (long)Math.Pow(1024, 2);
        /// <summary>
        /// 数据结构同步锁对像
        /// </summary>
        private static object dataSyncLock = new object();

        /// <summary>
        /// 文件同步锁对像
        /// </summary>
        private static object fileSyncLock = new object();

        /// <summary>
        /// 处理患者同步锁对像
        /// </summary>
        private static object handlePatientSyncLock = new object();

        /// <summary>
        /// 检查云端指定ID的数据是否存在Api
        /// </summary>
        private static readonly string CheckNeedAddSyncDataApi = "syncApi/CephNEXClientSyncService/CheckNeedAddSyncData";

        /// <summary>
        /// 获取需要从云端同步的数据Api
        /// </summary>
        private static readonly string GetNeedCludSyncDataApi = "syncApi/CephNEXClientSyncService/GetNeedCludSyncData";

        /// <summary>
        /// 推送客户端数据到云端Api
        /// </summary>
        private static readonly string SyncClientToCludApi = "syncApi/CephNEXClientSyncService/SyncClientToClud";

        /// <summary>
        /// 更新云端文件信息Api
        /// </summary>
        private static readonly string UpdateFileInfoApi = "syncApi/CephNEXClientSyncService/UpdateFileInfo";

        /// <summary>
        /// 删除指定的文件信息Api
        /// </summary>
        private static readonly string DeleteFileInfoApi = "syncApi/CephNEXClientSyncService/DeleteFileInfo";

        /// <summary>
        /// 查询医生患者关系数据Api
        /// </summary>
        private static readonly string QueryDoctorPatientApi = "api/CephNEXService/QueryDoctorPatientData";

        /// <summary>
        /// 当前需要同步的
        /// </summary>
        public static List<string> CurrSyncPatientIds => currSyncPatientIds;

        /// <summary>
        /// 当前需要同步的患者Id
        /// </summary>
        private static List<string> currSyncPatientIds = new List<string>();

        /// <summary>
        /// 需要文件同步的患者Id
        /// </summary>
        private static List<string> SyncFilePatientIds = new List<string>();

        /// <summary>
        /// 需要数据结构同步的患者Id
        /// </summary>
        private static List<string> SyncStructPatientIds = new List<string>();

        /// <summary>
        /// 后台文件同步缓存（大文件例如PACS等）其它的文件会被放在优先队列缓存
        /// </summary>
        public static List<FileSyncRecord> BackgroundSyncFileCache = new List<FileSyncRecord>();

        /// <summary>
        /// 是否首次同步
        /// </summary>
        public static bool IsFirstSync = false;

        /// <summary>
        /// 是否初始化同步
        /// </summary>
        public static bool IsInitSync = false;


        /// <summary>
        ///  单个实例
        /// </summary>
        private static DataSync _Singleton = null;

        /// <summary>
        /// Guards only the creation of _Singleton in GetInstance.
        /// </summary>
        private static object Singleton_Lock = new object();
        /// <summary>
        ///  获取单个实例
        /// </summary>
        /// <returns></returns>
        public static DataSync GetInstance()
        {
            // Fast path: once the instance exists, callers get it without taking the lock.
            if (_Singleton==null)
            {
                lock (Singleton_Lock)
                {
                    // Checked again inside the lock, so that two threads which both saw null at
                    // the outer check do not create two instances.
                    if (_Singleton==null)
                    {
                        // Only the DAOs, helpers, writeBackCloudSpaceSize and LoadMeasurementCache
                        // belong to an instance. The queues, caches, callback lists and patient-id
                        // lists are static and shared by every instance.
                        _Singleton=new DataSync();
                    }
                }
            }
            // Callers such as StartSync's owner receive this one object, so both handlers bound to
            // the queue run against the same writeBackCloudSpaceSize and LoadMeasurementCache.
            return _Singleton;
        }

        /// <summary>
        /// 开始同步
        /// </summary>
        public void StartSync()
        {
            //将处理方法绑定到同步队里

            syncQueue.ProcessDataFunction += StructAutoSync;
            // Both passes are bound to the queue's delegates by +=. The queue calls StructAutoSync
            // for data items and FileAutoSync for file items, each with the DateTime that was
            // enqueued.
            syncQueue.ProcessFileFunction += FileAutoSync;
            // Receives the parsed SyncIntervalForData setting; it is applied to the queue only
            // when parsing succeeds.
            int autoSyncIntervalForDataValue;
            // A missing or non-numeric SyncIntervalForData setting fails TryParse, so the queue
            // keeps the data interval it already has. A value such as "60" replaces it.
            if (int.TryParse(autoSyncIntervalForData, out autoSyncIntervalForDataValue))
            {
                // The interval is static on SyncQueue, so it applies to the whole queue, not to
                // one instance of this class.
                SyncQueue.SyncIntervalForData = autoSyncIntervalForDataValue;
            }
            // Receives the parsed SyncIntervalForFile setting, under the same parse-or-keep rule
            // as the data interval.
            int autoSyncIntervalForFileValue;
            // The file interval is handled the same way: it is set only when SyncIntervalForFile
            // parses as an integer.
            if (int.TryParse(autoSyncIntervalForFile, out autoSyncIntervalForFileValue))
            {
                // Like the data interval, this is static on SyncQueue and shared across the
                // process.
                SyncQueue.SyncIntervalForFile = autoSyncIntervalForFileValue;
            }

            // Started last, after the handlers and intervals are in place, so the first item the
            // queue processes already sees both.
            syncQueue.Start();
        }

        #region  数据结构同步

        /// <summary>
        ///  自动同步
        /// </summary>
        /// <param name="syncDateTime">同步时间</param>
        public void StructAutoSync(DateTime syncDateTime)
        {
            // 尝试进入，同一时间只有一个线程能进入
            if (Monitor.TryEnter(dataSyncLock) == false)
            {
                //没有进入将当前数据结构同步重新加入队列尾
                syncQueue.EnqueueForData(syncDateTime);
                // The busy call does not wait: its time is put back at the end of the data queue
                // and it leaves at once. It returns before the try block on purpose, because this
                // thread does not hold dataSyncLock and the finally block's Monitor.Exit would
                // otherwise throw.
                return;
            }

            // From here on dataSyncLock is held. Every exit, whether an early return, the normal
            // end or an exception, goes through the finally block, which clears the struct-sync
            // patients and releases the lock.
            try
            {
                // When verification fails the UI gets cancelSyncLoadState so it can drop its
                // loading state. No data is touched and no file pass is queued.
                if(!common.VerifySync())
                {
                    // The message is sent with no payload; only its name tells the listener that
                    // this data pass was cancelled.
                    MessageCenter.Messenger.SendMessage("cancelSyncLoadState", null);
                    // This return still runs the finally block, so the struct patient ids are
                    // cleared and the lock is released.
                    return;
                }

                // IsInitSync turns true on the first pass that gets past verification, and nothing
                // in this class sets it back to false.
                if (IsInitSync == false)
                {
                    // IsInitSync is public static, so other code can read it and see whether a
                    // data pass has started since the process began.
                    IsInitSync = true;
                }

                // userId holds the current account id for this pass.
                string userId = config.CurrentNexUser.UserId;

                // Only in NetLimitedMode is the doctor-patient relation pulled from the cloud
                // before the main sync. A user with no doctor_patient sync record skips this step.
                if (config.AuthorityManagement == QuanoVio.CephNex.Common.Enumeration.AuthorityManagementType.NetLimitedMode)
                {
                    //查询医生患者关系表（doctor_patient）,用当前账户的最新同步时间查询同步数据
                    var syncDoctorPatientTableRecord = syncRecordDao.GetTableSyncRecord(config.CurrentNexUser.UserId, "doctor_patient");

                    // With no doctor_patient sync record there is no beginTime to send, so the
                    // relation is not pulled in this pass.
                    if (syncDoctorPatientTableRecord != null)
                    {
                        // beginTime is the table's last SyncTime formatted by DateTime.ToString(),
                        // so its text follows the current culture.
                        var requestPar = new System.Collections.Generic.Dictionary<string, string>() { { "userId", config.CurrentNexUser.UserId }, { "beginTime", syncDoctorPatientTableRecord.SyncTime.ToString() } };

                        //向云端请求登陆账户的医生患者关系表的数据，比对本地的医生患者关系表数据，比对记录是否需要上传
                        var doctorPatientGetResponse = HttpWebHelper.HttpWebRequestGet<List<TordaVan.Entity.DoctorPatient>>(baseUri + QueryDoctorPatientApi, requestPar, httpHelper.GetToken(), -1);

                        // A failed GET is ignored and the pass goes on. Only a successful GET
                        // whose rows then fail to save locally stops the pass.
                        if (doctorPatientGetResponse.Success)
                        {
                            // UpdateDoctorPatients returning false ends the pass here, before any
                            // table is compared or anything is uploaded.
                            if (!syncGeneralDao.UpdateDoctorPatients(doctorPatientGetResponse.ResultInfo))
                            {
                                // This return skips the file pass and the completion callbacks,
                                // but the finally block still runs.
                                return;
                            }
                        }
                    }
                }
                // This clears the list that currSyncPatientIds points to right now.
                // HandleSyncPatientIds later replaces that reference with a new list, so a list
                // fetched earlier from CurrSyncPatientIds is not updated after that.
                CurrSyncPatientIds.Clear();
                //获取本次同步结束时间
                DateTime currSyncTime = DateTime.Now;
                // currSyncTime, captured just above, is this pass's upper bound. Local reads stop
                // at it, it is sent to the cloud as currSyncTime, and it becomes the SyncTime of
                // the table records created at the end.
                logger.Info(string.Format("本次同步结束时间：{0:yyyy/MM/dd HH:mm:ss.fff}", currSyncTime));
                //获取需要参与同步的表记录
                var allSyncRecords = syncRecordDao.GetSyncRecordByUserId(config.CurrentNexUser.UserId);
                // A null result becomes an empty list so the LINQ below can run. An empty list
                // also marks a first sync.
                if (allSyncRecords == null) allSyncRecords = new List<TableSyncRecord>();
                // This is a deferred query. The two Except calls enumerate it before RemoveAll
                // changes allSyncRecords.
                var allSyncTableNames = allSyncRecords.Select(t => t.TableName);
                //验在第一次登录的时只有初始化同步完成，将会同步业务数据
                if (allSyncRecords.Count <= 0)
                {
                    // IsFirstSync is only ever set to true here, when the user has no table sync
                    // records at all.
                    IsFirstSync = true;
                }
                //获取需要同步的表
                common.GetNeedSyncTables(out List<string> needSyncNoBusinessTables, out List<string> needSyncBusinessTables);
                // needSyncTables is the union of both lists and is what the stored records are
                // compared against. For example, stored A,B,C and needed B,C,D give delSyncTables
                // [A] and addSyncTables [D].
                var needSyncTables = needSyncNoBusinessTables.Concat(needSyncBusinessTables).ToList();
                //需要同步的业务患者信息列表

                var mustSyncPatientBusinessInfos = syncExtensionInfoDao.GetMustSyncPatientBusinessInfo(config.CurrentNexUser.UserId, out List<string> mustSyncPatientIds);
                // Two id sources are kept apart: mustSyncPatientIds2 is read from the returned
                // info objects, while mustSyncPatientIds comes from the DAO's out parameter.
                // HandleLocalSyncData receives both.
                var mustSyncPatientIds2 = mustSyncPatientBusinessInfos.Select(t => t.PatientId).ToList();

                //要删除汇总待同步的表数据
                var delSyncTables = allSyncTableNames.Except(needSyncTables).ToList();
                //新增的数据汇总待同步表数据
                var addSyncTables = needSyncTables.Except(allSyncTableNames).ToList();

                //删除不属于需要同步的表记录 (例如某些账户类型没有的功能将取消对应功能表的同步)
                if (delSyncTables != null && delSyncTables.Count > 0)
                {
                    // Records of tables no longer needed are dropped, so those tables are neither
                    // compared nor sent. Their names still go to HandleLocalSyncData as
                    // delSyncTables.
                    allSyncRecords.RemoveAll(t => delSyncTables.Contains(t.TableName));
                }

                //要同步的表和表记录的最后同步时间(没有同步过的表将是最小时间)
                var syncTableInfo = allSyncRecords.Select(t => new KeyValuePair<string, DateTime>(t.TableName, t.SyncTime)).ToDictionary(t => t.Key, t => t.Value);
                //为需要同步的表判断是否有同步过

                for (int i = 0; i < addSyncTables.Count; i++)
                {
                    // A new table starts at DateTime.MinValue, so its first comparison covers all
                    // of its rows. Except yields distinct names that are not yet keys, so Add
                    // cannot meet a duplicate here. The ToDictionary above, however, throws if the
                    // user has two records for one table.
                    syncTableInfo.Add(addSyncTables[i], DateTime.MinValue);
                }

                // Only logs each table's lower bound so a pass can be traced. A new table shows
                // DateTime.MinValue.
                foreach (var info in syncTableInfo)
                {
                    // Each line logs one table's last sync end time, which is the lower bound of
                    // this pass for that table.
                    logger.Info(string.Format("【{0}】上次同步结束时间：{1:yyyy/MM/dd HH:mm:ss.fff}", info.Key, info.Value));
                }

                // Non-business tables carry their own time windows. A name in both the
                // non-business and business lists would land in both dictionaries.
                var syncNoBusinessTableInfo = syncTableInfo.Where(t => needSyncNoBusinessTables.Contains(t.Key)).ToDictionary(t => t.Key, t => t.Value);
                // Business tables are compared later, together with the patient ids fetched next.
                var syncBusinessTables = syncTableInfo.Where(t => needSyncBusinessTables.Contains(t.Key)).ToDictionary(t => t.Key, t => t.Value);
                //同步患者Id
                var syncPatientIds = syncGeneralDao.GetSyncPatientIds(config.CurrentNexUser.UserId);
                // The patients being synced are added to the shared list, which the UI reads
                // through CurrSyncPatientIds.
                CurrSyncPatientIds.AddRange(syncPatientIds);
                //非业务处理部分

                //一次性获取本地所有需要同步的表数据
                var param = new Dictionary<string, object>
                {
                    { "userid", config.CurrentNexUser.UserId },
                    { "currSyncTime", currSyncTime.ToString() },
                    { "syncNoBusinessTableData", syncNoBusinessTableInfo },
                    { "patientIds", syncPatientIds },
                    { "syncBusinessTableData", syncBusinessTables },
                    { "mustSyncPatientBusinessInfo", mustSyncPatientBusinessInfos }
                };
                // The whole request is logged, including each table's lower bound and the
                // must-sync patient info.
                logger.Info("获取云端同步数据的请求参数：" + Newtonsoft.Json.JsonConvert.SerializeObject(param));
                // A single POST returns a JSON object of string to string. The table names hold
                // JSON row arrays, and three extra keys hold syncPatientIds, businessRelaiton and
                // folderPathAndDetailIdRelation, which are read below.
                var allSyncTableDataResult = HttpWebHelper.Post<string>(baseUri + GetNeedCludSyncDataApi,
                    Newtonsoft.Json.JsonConvert.SerializeObject(param), httpHelper.GetToken());

                // A failed fetch only logs. No alert is shown, nothing is uploaded or written
                // locally, and no file pass is queued.
                if (!allSyncTableDataResult.Success)
                {
                    // Error.Details becomes the inner exception's message, and Error.Message is
                    // appended to the log text.
                    logger.Error(new Exception(allSyncTableDataResult.Error.Details), "获取云端同步数据失败：" + allSyncTableDataResult.Error.Message);
                    // No local or cloud data has changed at this point, and the finally block
                    // still releases dataSyncLock.
                    return;
                }

                // The raw response is logged in full before it is parsed.
                logger.Info("获取云端同步数据的结果：" + allSyncTableDataResult.ResultInfo);

                // An empty or null response object ends the pass quietly, with nothing to compare.
                var allCloudSyncTableData = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(allSyncTableDataResult.ResultInfo);
                //云端是否有同步表数据
                if (allCloudSyncTableData == null || allCloudSyncTableData.Count <= 0)
                {
                    // This return also skips the file pass; records already waiting in
                    // WaitSyncQueue stay queued.
                    return;
                }
                // The indexer throws if syncPatientIds is missing. The exception reaches the catch
                // block, which shows an alert and rethrows. The ids found are merged into the
                // struct-sync patient set and broadcast.
                var updatePatientIds = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(allCloudSyncTableData["syncPatientIds"]);
                //处理获取到的患者同步Id
                HandleSyncPatientIds(updatePatientIds, false);

                //1、分离业务和非业务的数据

                Dictionary<string, string> noBusinessCloudData = new Dictionary<string, string>();
                // Any key not in the non-business list ends up here, including the three extra
                // keys. That does no harm, because CompareBusinessTableDataV2 loops over
                // syncBusinessTables and only looks up table names in this dictionary.
                Dictionary<string, string> businessCloudData = new Dictionary<string, string>();
                // The split is by membership in the non-business list alone, so a cloud table name
                // that is in neither list goes to the business side.
                foreach (var tableName in allCloudSyncTableData)
                {
                    // Only names in the non-business list go to the non-business comparison.
                    if (needSyncNoBusinessTables.Contains(tableName.Key))
                    {
                        // The value is still the raw JSON array of rows; each comparison parses
                        // its own tables.
                        noBusinessCloudData.Add(tableName.Key, tableName.Value);
                    }
                    else
                    {
                        // The three extra keys land here too, next to the business tables.
                        businessCloudData.Add(tableName.Key, tableName.Value);
                    }
                }
                // One list collects the file records of both comparisons; each passes it by ref
                // and appends to it.
                List<FileSyncRecord> fileSyncRecords = new List<FileSyncRecord>();
                //2、比较非业务数据
                CompareNoBusinessTableDataV2(syncNoBusinessTableInfo, noBusinessCloudData, currSyncTime, out List<DataTable> localAddDataTables_NoBus, out List<DataTable> localEditDataTables_NoBus, out Dictionary<string, string> cloudAddData_NoBus, out Dictionary<string, string> cloudEditData_NoBus, ref fileSyncRecords);

                // For each table name, businessRelaiton holds a JSON string that maps data ids to
                // patient ids. CreateFileSyncRecordData and the must-download logic parse it per
                // table.
                var cloudBusinessPatienRelation = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(allCloudSyncTableData["businessRelaiton"]);

                //业务数据表Id-文件夹类本地路径【构建本地文件夹类文件数据的路径关系】
                var localFolderPathAndDetailIdRelation = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(allCloudSyncTableData["folderPathAndDetailIdRelation"]);
                //3、比较业务数据
                CompareBusinessTableDataV2(cloudBusinessPatienRelation, syncPatientIds, syncBusinessTables, businessCloudData, currSyncTime, out List<DataTable> localAddDataTables_Bus, out List<DataTable> localEditDataTables_Bus, out Dictionary<string, string> cloudAddData_Bus, out Dictionary<string, string> cloudEditData_Bus, ref fileSyncRecords, mustSyncPatientBusinessInfos, localFolderPathAndDetailIdRelation, out List<string> writeFileStateIds, out List<string> writeDetailFileStateIds);

                //4、上传客户端数据到云端
                var cloudAddData = cloudAddData_NoBus.Concat(cloudAddData_Bus).ToDictionary(t => t.Key, t => t.Value);
                // ToDictionary throws if the same table name appears in both the non-business and
                // the business outputs.
                var cloudEditData = cloudEditData_NoBus.Concat(cloudEditData_Bus).ToDictionary(t => t.Key, t => t.Value);

                // The upload carries both change sets plus writeBackCloudSpaceSize, which
                // CalculateCloudSpace adds to while HandleFileInfoRow processes file_info upload
                // edits.
                if ((cloudAddData != null && cloudAddData.Count >= 0) || (cloudEditData != null && cloudEditData.Count > 0))
                {
                    // userId names the account the uploaded rows belong to.
                    Dictionary<string, object> syncClientToCloudTableData = new Dictionary<string, object>
                    {
                        { "userId", config.CurrentNexUser.UserId },
                        { "cloudAddDatas", cloudAddData },
                        { "cloudEditDatas", cloudEditData },
                        { "cloudSpaceUsage", writeBackCloudSpaceSize }
                    };
                    // Local rows travel as per-table JSON strings, each already serialized with
                    // "yyyy-MM-dd HH:mm:ss.ff" times by the comparisons.
                    var syncUpLoadTableDataResult = HttpWebHelper.Post<string>(baseUri + SyncClientToCludApi,
                        Newtonsoft.Json.JsonConvert.SerializeObject(syncClientToCloudTableData), httpHelper.GetToken(), true);
                    // On a failed upload the pass returns before any local write. Local tables,
                    // their sync times and WaitSyncQueue stay as they were, and the completion
                    // callbacks stay pending.
                    if (!syncUpLoadTableDataResult.Success)
                    {
                        // An error message of "1" takes the space-shortage branch: cloud space is
                        // refreshed through a new SyncCommon and a space alert is shown. Any other
                        // failure gets the generic retry alert.
                        if (syncUpLoadTableDataResult.Error.Message == "1")
                        {
                            //刷新云空间
                            new SyncCommon().VerifyCloudSpace(null, null, true);
                            // Shown only on the space-shortage branch, after the cloud space
                            // figure has been refreshed.
                            ShowAlertMsg("云空间不足，同步本地数据至云端失败！");
                        }
                        else
                        {
                            // Any other upload failure gets the generic retry alert.
                            ShowAlertMsg("同步本地数据至云端失败！稍后自动重新同步！");
                        }
                        // The failure is logged in both branches before the pass returns.
                        logger.Error(new Exception(syncUpLoadTableDataResult.Error.Details), "同步本地数据至云端失败：" + syncUpLoadTableDataResult.Error.Message);
                        // writeBackCloudSpaceSize is not reset on this path, so the next pass
                        // sends the amount left over plus whatever it adds itself.
                        return;
                    }
                }
                // The space counter is reset only after the upload succeeds or when nothing needed
                // uploading.
                writeBackCloudSpaceSize = 0;
                //5、处理云端和本地同步数据
                //5.1处理要同步的表
                var handleSyncTables = new List<TableSyncRecord>();
                // Despite its name this is a DateTime, taken after the upload. It fills CreateTime
                // and UpdateTime, while currSyncTime becomes the SyncTime.
                var syncTimeStr = DateTime.Now;
                // Records are built only for tables in addSyncTables.
                foreach (var newAddTable in addSyncTables)
                {
                    // Storing currSyncTime as SyncTime makes it the lower bound of the next pass
                    // for this table.
                    handleSyncTables.Add(new TableSyncRecord()
                    {
                        Id = SnowIdHelper.SnowId,
                        UserId = config.CurrentNexUser.UserId,
                        TableName = newAddTable,
                        SyncTime = currSyncTime,
                        CreateTime = syncTimeStr,
                        UpdateTime = syncTimeStr,
                        CreateUserId = config.CurrentNexUser.UserId,
                        UpdateUserId = config.CurrentNexUser.UserId
                    });
                }
                //5.2处理要同步的数据
                List<DataTable> localAddDataTables = localAddDataTables_NoBus.Concat(localAddDataTables_Bus).ToList();
                // Non-business and business results are joined, so HandleLocalSyncData gets one
                // add list and one edit list.
                List<DataTable> localEditDataTables = localEditDataTables_NoBus.Concat(localEditDataTables_Bus).ToList();

                // The local write takes everything in one call: rows to add and edit, tables to
                // drop, new table records, file records and the must-sync patient data.
                // isSyncPatientListBusiness comes back from it.
                var syncResult = syncGeneralDao.HandleLocalSyncData(localAddDataTables, localEditDataTables, delSyncTables, handleSyncTables, fileSyncRecords, mustSyncPatientIds2, currSyncTime, config.CurrentNexUser.UserId, mustSyncPatientIds, out bool isSyncPatientListBusiness, writeFileStateIds, writeDetailFileStateIds);
                // A failed local write only logs and shows an alert. The pass goes on to refresh
                // caches, queue file records and run callbacks.
                if (!syncResult)
                {
                    // Only logs; the return value has already decided which file records are
                    // queued below.
                    logger.Error("同步数据，处理本地数据时失败！");
                    // Unlike the upload failure, this path does not return.
                    ShowAlertMsg("同步数据失败！稍后自动重新同步！");
                }
                // Names of the tables whose local changes require LoadMeasurementCache to run.
                var measurementTables = new List<string> { "item", "item_to_point", "method", "method_to_item", "point", "point_to_point" };
                // Both the add tables and the edit tables are checked by TableName, which each
                // comparison sets on every DataTable it produces.
                if(localAddDataTables.Exists(t=> measurementTables.Contains(t.TableName)) || localEditDataTables.Exists(t => measurementTables.Contains(t.TableName)))
                {
                    // Runs on this sync thread and only if a handler is assigned.
                    LoadMeasurementCache?.Invoke();
                }

                // Example: with two upload records and one download record, a successful local
                // write queues all three, while a failed one queues only the two uploads.
                if (fileSyncRecords != null && fileSyncRecords.Count > 0)
                {
                    //针对数据结构同步失败的情况处理
                    if (syncResult)
                    {
                        //处理文件同步的文件并且将文件数据放入优先队列
                        fileSyncRecords.ForEach(t => { WaitSyncQueue.Enqueue(t); });
                    }
                    else
                    {
                        //数据结构同步失败的情况下，只处理本地同步至云端的文件数据，防止冲突
                        fileSyncRecords = fileSyncRecords.Where(t => t.SyncDirection == ((int)SyncDirection.LocalSyncToCloud)).ToList();
                        //处理文件同步的文件并且将文件数据放入优先队列
                        fileSyncRecords.ForEach(t => { WaitSyncQueue.Enqueue(t); });
                    }
                }

                //当数据结构同步是患者相关业务数据列表才推送刷新(只有当开关打开或者没有开关下业务相关表的数据结构才会得到患者相关业务列表的处理)
                if (isSyncPatientListBusiness)
                {
                    // Sent only when HandleLocalSyncData reports that patient-list business data
                    // was handled.
                    MessageCenter.Messenger.SendMessage("refreshPatientList", null);
                }

                //同步完成触发数据结构同步后处理委托
                foreach (var dataSyncCompletion in dataSyncCompletionCallBackList)
                {
                    // These callbacks come from CompareNoBusinessTableDataV2, for instance a
                    // GlobalConfig reset after a config table is replaced. They run only when a
                    // pass gets this far; an earlier return keeps them for a later pass.
                    dataSyncCompletion?.Invoke();
                }
                // After clearing, a file pass is queued with currSyncTime. Queueing it is the last
                // step of a data pass that completes.
                dataSyncCompletionCallBackList.Clear();

                //数据结构同步完成后可以进行文件同步
                syncQueue.EnqueueForFile(currSyncTime);
            }
            catch (Exception ex)
            {
                // The exception is logged with the user and pass time, an alert is shown, and it
                // is rethrown to the queue. The finally block still clears the struct patients and
                // releases the lock.
                logger.Error(ex, string.Format("用户：{0}，{1}，数据同步出错，同步时间：{2}！", config.CurrentNexUser.UserId, config.CurrentNexUser.UserName, syncDateTime));
                // The same retry alert as a failed local write, so the user gets one message for
                // both cases.
                ShowAlertMsg("同步数据失败！稍后自动重新同步！");
                // Rethrown so whatever invoked the handler also sees the failure after the log and
                // the alert.
                throw ex;
            }
            finally
            {
                //处理同步的患者
                HandleSyncPatientIds(null, true);

                // 离开临界区，执行完以后一定要释放
                Monitor.Exit(dataSyncLock);
            }
        }

        /// <summary>
        ///  比较非业务表数据
        /// </summary>
        /// <param name="syncNoBusinessTableInfo">要同步的表和同步时间</param>
        /// <param name="cloudNoBusinessData">云端数据</param>
        /// <param name="currSyncTime">当前同步时间</param>
        /// <param name="localAddDataTables">客户端新增的数据</param>
        /// <param name="localEditDataTables">客户端编辑的数据</param>
        /// <param name="cloudAddData">云端新增的数据</param>
        /// <param name="cloudEditData">云端编辑的数据</param>
        /// <param name="fileSyncRecords">文件处理记录</param>
        private void CompareNoBusinessTableDataV2(Dictionary<string, DateTime> syncNoBusinessTableInfo, Dictionary<string, string> cloudNoBusinessData, DateTime currSyncTime, out List<DataTable> localAddDataTables, out List<DataTable> localEditDataTables, out Dictionary<string, string> cloudAddData, out Dictionary<string, string> cloudEditData, ref List<FileSyncRecord> fileSyncRecords)
        {
            // For each non-business table, local rows changed inside the table's window are
            // matched with the cloud rows by id. Ids on one side only are adds, and shared ids go
            // to the side with the older updatetime. Both sides are then asked whether the 'new'
            // ids already exist outside the window, and such ids become edits. Results come out as
            // DataTables for the local write and JSON strings for the upload.
            try
            {
                // All four outputs are set before anything else, so every normal exit returns
                // usable, possibly empty, collections.
                localAddDataTables = new List<DataTable>();
                localEditDataTables = new List<DataTable>();
                // cloudAddData maps each table name to a JSON array of rows to create on the
                // cloud.
                cloudAddData = new Dictionary<string, string>();
                // cloudEditData maps each table name to a JSON array of rows that overwrite the
                // cloud's copies.
                cloudEditData = new Dictionary<string, string>();

                // Returns only when both inputs are empty. The loop runs over
                // syncNoBusinessTableInfo, so a cloud table that is missing from it is never
                // visited.
                if ((syncNoBusinessTableInfo == null || syncNoBusinessTableInfo.Count <= 0) && (cloudNoBusinessData == null || cloudNoBusinessData.Count <= 0))
                {
                    // In that case the out values are the empty collections made above.
                    return;
                }

                // Each table is handled on its own; its results are added under its name.
                foreach (var syncTableInfo in syncNoBusinessTableInfo)
                {
                    // tableName and syncTableInfo.Key are the same value; the code below uses
                    // both.
                    var tableName = syncTableInfo.Key;
                    // syncTime is this table's lower bound: its last SyncTime, or
                    // DateTime.MinValue for a new table.
                    var syncTime = syncTableInfo.Value;

                    //2.1获取本地的表数据
                    var locaDataTable = syncGeneralDao.GetDataTable(tableName, config.CurrentNexUser.UserId, syncTime, currSyncTime);

                    // These are the local rows changed between the table's last sync time and
                    // currSyncTime.
                    var localTableAllData = locaDataTable.AsEnumerable();

                    // By default the cloud side is an empty clone with the local schema, so a
                    // table that the cloud returned nothing for, or "[]", is compared against no
                    // rows.
                    var cloudTableAllData = locaDataTable.Clone().AsEnumerable();
                    //2.2比较云端数据

                    if (cloudNoBusinessData.ContainsKey(syncTableInfo.Key))
                    {
                        // The key is already known to exist, so First finds it.
                        var kvp = cloudNoBusinessData.First(t => t.Key == syncTableInfo.Key);
                        // Only the exact text "[]" skips parsing; any other value is parsed as a
                        // DataTable.
                        if(kvp.Value!= "[]")
                        {
                            // After this, the cloud rows carry the schema of the JSON, not the
                            // local schema.
                            cloudTableAllData = JsonConvert.DeserializeObject<DataTable>(kvp.Value).AsEnumerable();
                        }
                    }
                    //若上传和下载的所有数据为空则继续处理下一个表，相应表将不会被添加
                    if (localTableAllData.Count() <= 0 && cloudTableAllData.Count() <= 0)
                    {
                        // A table with no rows on either side adds no entry to any output.
                        continue;
                    }
                    //云端和本地两端的数据id
                    var localIds =localTableAllData.Select(t => t["id"].ToString());
                    // Ids are compared as strings. Example: local {1,2,3} and cloud {2,3,4} give
                    // upload-add [1] and download-add [4], and 2 and 3 are compared by time.
                    var cloudIds =cloudTableAllData.Select(t => t["id"].ToString());
                    //(操作本地，云端新增的数据)
                    var needCloudAddLocalIds = localIds.Except(cloudIds).ToList();
                    // Filled with shared ids whose local copy is newer, and later with ids the
                    // cloud already has outside the window.
                    var needCloudEditLocalIds = new List<string>();
                    //(操作云端，本地新增的数据)
                    var needLocalAddCloudIds = cloudIds.Except(localIds).ToList();
                    // Filled with shared ids whose cloud copy is newer, and later with ids that
                    // already exist locally outside the window.
                    var needLocalEditCloudIds = new List<string>();
                    //将具有相同Id的两端数据进行更新时间比较
                    foreach (var sameId in cloudIds.Intersect(localIds))
                    {
                        //取得云端的数据
                        var cloudRow = cloudTableAllData.FirstOrDefault(t => t["id"].ToString() == sameId);
                        //取得本地的数据
                        var localRow = localTableAllData.FirstOrDefault(t => t["id"].ToString() == sameId);
                        // Both times pass through a string with two fractional digits, which
                        // truncates them to hundredths. For example, .123 and .129 both become .12
                        // and count as equal, so neither side is changed.
                        DateTime cloudUpdateTime = Convert.ToDateTime(Convert.ToDateTime(cloudRow["updatetime"]).ToString("yyyy/MM/dd HH:mm:ss.ff"));
                        // The local time gets the same truncation, so both sides are compared at
                        // the same precision.
                        DateTime localUpdateTime = Convert.ToDateTime(Convert.ToDateTime(localRow["updatetime"]).ToString("yyyy/MM/dd HH:mm:ss.ff"));
                        // An older cloud copy is overwritten from local, a newer one overwrites
                        // local, and equal times move nothing.
                        if (cloudUpdateTime < localUpdateTime)
                        {
                            // The local row's values will be sent as a cloud edit.
                            needCloudEditLocalIds.Add(sameId);
                        }
                        else if (cloudUpdateTime > localUpdateTime)
                        {
                            // The cloud row's values will be applied as a local edit.
                            needLocalEditCloudIds.Add(sameId);
                        }

                    }
                    //4、检查云端是否有必要新增的数据
                    var param2 = new Dictionary<string, object>
                    {
                        { "tableName", syncTableInfo.Key },
                        { "dataIds", needCloudAddLocalIds }
                    };
                    // Asks the server which of the local-only ids it already has, for example rows
                    // changed before this window. A failed call throws, which aborts the whole
                    // pass.
                    var result = HttpWebHelper.Post<string>(baseUri + CheckNeedAddSyncDataApi,
                        Newtonsoft.Json.JsonConvert.SerializeObject(param2), httpHelper.GetToken(), true);
                    // Without this answer, adds and edits could not be told apart, so the table is
                    // not processed further.
                    if (!result.Success)
                    {
                        // The error message is logged as the inner exception's text.
                        logger.Error(new Exception(result.Error.Message), "检查云端新增数据失败");
                        // The exception ends this table's loop and the whole comparison.
                        throw new Exception("检查云端新增数据失败");
                    }
                    // The response is parsed as a DataTable of the cloud rows that already exist.
                    DataTable needCloudAddDatas = JsonConvert.DeserializeObject<DataTable>(result.ResultInfo);
                    // A null or empty answer leaves the add and edit lists as they are.
                    if (needCloudAddDatas != null && needCloudAddDatas.Rows.Count > 0)
                    {
                        //合并
                        if (cloudTableAllData != null && cloudTableAllData.Count() > 0)
                        {
                            // The rows the server returned are merged into a copy of the cloud
                            // rows, so edit rows can be looked up by id later.
                            var mergeDataTable = cloudTableAllData.CopyToDataTable();
                            // The merge goes into the copy; the cloud rows as parsed earlier are
                            // not changed here.
                            SyncCommon.MergeDataTable(mergeDataTable, needCloudAddDatas);
                            // From here on the cloud side includes the rows the server returned.
                            cloudTableAllData = mergeDataTable.AsEnumerable();
                        }
                        else
                        {
                            // With no cloud rows in the window, the returned rows become the cloud
                            // side as they are.
                            cloudTableAllData = needCloudAddDatas.AsEnumerable();

                        }
                        //新增与编辑做区分
                        var cloudEditIds = needCloudAddDatas.AsEnumerable().Select(t => t["id"].ToString()).ToList();

                        // Example: upload-add [1,5] with row 5 returned gives upload-add [1] and
                        // edit [5]. Row 5 is uploaded as an edit without any time comparison.
                        needCloudAddLocalIds.RemoveAll(t => cloudEditIds.Contains(t));
                        // These ids now take the upload-edit path (updateCloudDatas) instead of
                        // upload-add.
                        needCloudEditLocalIds.AddRange(cloudEditIds);
                    }
                    //5、检查本地是否有必要新增的数据
                    var needLocalAddCloudDatas = syncGeneralDao.CheckNeedAddSyncData(syncTableInfo.Key, needLocalAddCloudIds);
                    // The mirror case: cloud-only ids that already exist locally outside the
                    // window become local edits, so the cloud copy overwrites the local one
                    // without any time comparison.
                    if (needLocalAddCloudDatas != null && needLocalAddCloudDatas.Rows.Count > 0)
                    {
                        //合并
                        if (localTableAllData != null && localTableAllData.Count() > 0)
                        {
                            // The existing local rows are merged into a copy, so both the old and
                            // the newly found rows can be looked up by id.
                            var mergeDataTable = localTableAllData.CopyToDataTable();
                            // The merged copy replaces the local side; locaDataTable itself is
                            // left as it was.
                            SyncCommon.MergeDataTable(mergeDataTable, needLocalAddCloudDatas);
                            // From here on the local side includes the rows found outside the
                            // window.
                            localTableAllData = mergeDataTable.AsEnumerable();
                        }
                        else
                        {
                            // With no local rows in the window, the found rows become the local
                            // side as they are.
                            localTableAllData = needLocalAddCloudDatas.AsEnumerable();
                        }
                        //新增与编辑做区分
                        var localEditIds = needLocalAddCloudDatas.AsEnumerable().Select(t => t["id"].ToString()).ToList();

                        // Example: download-add [4,8] with row 8 found locally gives download-add
                        // [4] and local edit [8].
                        needLocalAddCloudIds.RemoveAll(t => localEditIds.Contains(t));
                        // These ids now take the download-edit path (updateClientDatas) instead of
                        // a local add.
                        needLocalEditCloudIds.AddRange(localEditIds);

                    }
                    #region 配置表同步方式，不支持修改了，现在都是更新
                    //如果是配置文件表，保留云端最新的一条配置
                    //将原来的配置表清理，避免同步后会遗留未同步的旧配置数据表的数据
                    if (new List<string> { "system_config_ceph", "lv_ips_config" }.Contains(syncTableInfo.Key))
                    {
                        // For system_config_ceph and lv_ips_config only the newest cloud row is
                        // kept. For example, rows with update times t1<t2<t3 keep only the t3 row.
                        if (cloudTableAllData.Count() > 1)
                        {
                            // Sorting goes through a DataView on a copy, so the cloud side can be
                            // re-sorted without touching the rows parsed earlier.
                            var cloudDataView = cloudTableAllData.CopyToDataTable().DefaultView;
                            cloudDataView.Sort = "updatetime desc";
                            // ToTable materializes the rows in descending updatetime order, so
                            // Rows[0] is the newest.
                            var cloudContent = cloudDataView.ToTable();
                            // The clone gives the same columns with no rows, ready to hold the
                            // single kept row.
                            var cloudRetainData = cloudContent.Clone();
                            // ItemArray copies the newest row's values into the single-row table.
                            cloudRetainData.Rows.Add(cloudContent.Rows[0].ItemArray);
                            // The cloud side is now at most one row.
                            cloudTableAllData = cloudRetainData.AsEnumerable();
                        }
                        // The local config is replaced when there are several local rows against
                        // any cloud row, or one local row whose id differs from the kept cloud
                        // row. A single local row with the cloud's id falls through to the normal
                        // compare.
                        if ((localTableAllData.Count() > 1 && cloudTableAllData.Count() > 0) || (localTableAllData.Count() > 0 && cloudTableAllData.Count() > 0 && localTableAllData.First()["id"].ToString() != cloudTableAllData.First()["id"].ToString()))
                        {
                            //客户端切换云端，（配置文件的相应的id要成为云端的最新的id）
                            //彻底清理表所有数据
                            var deleteIds = syncGeneralDao.DeleteTableData(syncTableInfo.Key, localTableAllData.Select(t => t["id"].ToString()).ToList());
                            // DeleteTableData returning false throws, which aborts the whole pass
                            // before any upload.
                            if (!deleteIds)
                            {
                                // The message names the table that could not be cleared.
                                throw new Exception("删除表" + syncTableInfo.Key + "数据失败");
                            }
                            // The copy and Clear keep the schema with no rows. CopyToDataTable is
                            // safe here because the condition above requires at least one local
                            // row.
                            var localNoBusinessDataTable = localTableAllData.CopyToDataTable();
                            // Clear empties the copy so the local side has no rows left to upload
                            // or edit.
                            localNoBusinessDataTable.Clear();
                            // With the local side empty, only the cloud row can move.
                            localTableAllData = localNoBusinessDataTable.AsEnumerable();
                            // All four id lists are reset, so nothing from the earlier comparison
                            // is sent.
                            needCloudEditLocalIds.Clear();
                            // No local edit remains from the earlier comparison either.
                            needLocalEditCloudIds.Clear();
                            // Nothing is added to the cloud from the old local config rows.
                            needCloudAddLocalIds.Clear();
                            // The download list is cleared before the one kept id is put back.
                            needLocalAddCloudIds.Clear();
                            // Only the kept cloud row is downloaded. The download filter below
                            // requires is_delete "0", so a deleted newest row adds nothing.
                            needLocalAddCloudIds.Add(cloudTableAllData.First()["id"].ToString());
                            // The GlobalConfig reset is deferred until StructAutoSync reaches its
                            // completion callbacks, after the local write.
                            dataSyncCompletionCallBackList.Add(() =>
                            {
                                //客户端切换云端后重置全局配置
                                GlobalConfig.ResetGlobalConfig();

                            });
                        }
                    }
                    #endregion
                    //6.需要更新到云端的数据
                    var updateCloudDatas = localTableAllData.Where(t => needCloudEditLocalIds.Contains(t["id"].ToString())).ToList();
                    //处理文件类型的业务需要进行文件同步，并且文件专用的与云端存在不一样的代替路径需要替换
                    if (syncTableInfo.Key == "system_config_ceph")
                    {
                        //如果报告logo的文件的云端和本地不一致，同时替换同步文件路径
                        HandleFileSyncTableDataV2(syncTableInfo.Key, ref updateCloudDatas, cloudTableAllData.ToList(), "report_logo_path", false, false, (int)SyncDirection.LocalSyncToCloud, currSyncTime, ref fileSyncRecords, null, null, false);
                    }
                    //7.需要更新到客户端的数据
                    var updateClientDatas = cloudTableAllData.Where(t => needLocalEditCloudIds.Contains(t["id"].ToString())).ToList();
                    //处理文件类型的业务需要进行文件同步，并且文件专用的与云端存在不一样的代替路径需要替换
                    if (syncTableInfo.Key == "system_config_ceph")
                    {
                        //如果报告logo文件的云端和本地不一致使用云端的替换
                        HandleFileSyncTableDataV2(syncTableInfo.Key, ref updateClientDatas, localTableAllData.ToList(), "report_logo_path", false, false, (int)SyncDirection.CloudSyncToLocal, currSyncTime, ref fileSyncRecords, null, null, false);
                    }
                    //8.需要上传到云端的数据
                    var uploadCloudDatas = localTableAllData.Where(t => needCloudAddLocalIds.Contains(t["id"].ToString()) && t["is_delete"].ToString() == "0").ToList();
                    //处理文件类型的业务需要进行文件同步，并且文件专用的与云端存在不一样的代替路径需要替换
                    if (syncTableInfo.Key == "system_config_ceph")
                    {
                        // For system_config_ceph, report_logo_path gets four passes. Edit passes
                        // (isAdd false) create a file record only when md5 differs, then copy the
                        // other side's path back into the row. Add passes (isAdd true) create a
                        // record for every row with a path and then blank that column, so the path
                        // moves through the file record, not the row data.
                        HandleFileSyncTableDataV2(syncTableInfo.Key, ref uploadCloudDatas, null, "report_logo_path", false, true, (int)SyncDirection.LocalSyncToCloud, currSyncTime, ref fileSyncRecords, null, null, false);
                    }
                    //9.需要下载到客户端的数据
                    var downloadClientDatas = cloudTableAllData.Where(t => needLocalAddCloudIds.Contains(t["id"].ToString()) && t["is_delete"].ToString() == "0").ToList();

                    // Download-add rows use the same add rules as uploads: there are no
                    // destination rows, and the path is blanked after its record is made.
                    if (syncTableInfo.Key == "system_config_ceph")
                    {
                        // CloudSyncToLocal here builds local paths under DataStoragePath, and for
                        // these rows the file record is what fetches the logo.
                        HandleFileSyncTableDataV2(syncTableInfo.Key, ref downloadClientDatas, null, "report_logo_path", false, true, (int)SyncDirection.CloudSyncToLocal, currSyncTime, ref fileSyncRecords, null, null, false);
                    }
                    //10.整理需要被云端和本地新增或则替换的数据
                    if (downloadClientDatas != null && downloadClientDatas.Count() > 0)
                    {
                        // downloadClientDatas is known to be non-empty here, so CopyToDataTable
                        // does not throw on an empty sequence.
                        var addData = downloadClientDatas.CopyToDataTable();
                        // TableName tells HandleLocalSyncData which local table the rows belong
                        // to.
                        addData.TableName = syncTableInfo.Key;
                        // These rows are added to the local table by HandleLocalSyncData.
                        localAddDataTables.Add(addData);
                    }
                    // Edits pulled from the cloud go to the local edit list under the same table
                    // name.
                    if (updateClientDatas != null && updateClientDatas.Count > 0)
                    {

                        // The rows are copied into a new DataTable for the local write.
                        var editData = updateClientDatas.CopyToDataTable();
                        // The name must be set on each produced DataTable; the measurement-cache
                        // check in StructAutoSync also relies on it.
                        editData.TableName = syncTableInfo.Key;
                        // These rows overwrite their local copies.
                        localEditDataTables.Add(editData);
                    }
                    // Rows that will be created on the cloud.
                    if (uploadCloudDatas != null && uploadCloudDatas.Count() > 0)
                    {
                        // Rows whose create_user_id is "admin" are dropped before upload. A table
                        // whose rows are all admin-created still gets an entry, holding an empty
                        // array.
                        var addCloudData = RemoveUnsafeData(uploadCloudDatas.CopyToDataTable());
                        // Times are serialized with two fractional digits, the same precision the
                        // comparison above uses.
                        cloudAddData.Add(syncTableInfo.Key, addCloudData.SerializeToJson("yyyy-MM-dd HH:mm:ss.ff"));
                    }
                    // Rows that will overwrite the cloud's copies.
                    if (updateCloudDatas != null && updateCloudDatas.Count() > 0)
                    {
                        // The same admin filter is applied to edits before they are serialized.
                        var editCloudData = RemoveUnsafeData(updateCloudDatas.CopyToDataTable());
                        // Edits use the same date format as adds.
                        cloudEditData.Add(syncTableInfo.Key, editCloudData.SerializeToJson("yyyy-MM-dd HH:mm:ss.ff"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged here with the comparison's context and rethrown. StructAutoSync's catch
                // logs it again and shows the alert.
                logger.Error(ex, "自动同步：对比非业务数据出错");
                // Rethrowing makes StructAutoSync end the pass before any upload.
                throw ex;
            }
        }
        /// <summary>
        /// 比较业务表数据
        /// </summary>
        /// <param name="cloudBusinessPatienRelation">云端的业务表中数据Id-患者Id</param>
        /// <param name="needSyncPatientIds">需要同步的患者Id</param>
        /// <param name="syncBusinessTables">要同步的表和同步时间</param>
        /// <param name="cloudBusinessData">云端数据</param>
        /// <param name="currSyncTime">当前同步时间</param>
        /// <param name="localAddDataTables">本地新增的数据</param>
        /// <param name="localEditDataTables">本地编辑的数据</param>
        /// <param name="cloudAddData">云端新增的数据</param>
        /// <param name="cloudEditData">云端编辑的数据</param>
        /// <param name="mustSyncPatientBusinessInfos">需要立即同步的业务数据</param>
        /// <param name="cloudFolderPathAndDetailIdRelation">云端文件夹类(包括服务文件夹)里面的含子文件的本地路径</param>
        private void CompareBusinessTableDataV2(Dictionary<string, string> cloudBusinessPatienRelation, List<string> needSyncPatientIds, Dictionary<string, DateTime> syncBusinessTables, Dictionary<string, string> cloudBusinessData, DateTime currSyncTime, out List<DataTable> localAddDataTables, out List<DataTable> localEditDataTables, out Dictionary<string, string> cloudAddData, out Dictionary<string, string> cloudEditData, ref List<FileSyncRecord> fileSyncRecords, List<MustSyncPatientBusinessInfoDTO> mustSyncPatientBusinessInfos, Dictionary<string, string> cloudFolderPathAndDetailIdRelation, out List<string> writeFileStateIds, out List<string> writeDetailFileStateIds)
        {
            //本地的业务表中数据Id-患者Id
            Dictionary<string, Dictionary<string, string>> localBusinessPatienRelation = null;
            // Business tables use the same id and updatetime classification as the non-business
            // tables, but all local rows come from one patient-scoped query. IsAutoSyncUpload and
            // IsAutoSyncDownload, four always-synced tables and the must-sync patients decide
            // which rows move fully. When a switch is off, edits for other rows still move, but
            // with their file columns taken from the other side, so no file moves.
            try
            {
                //提取出要立即同步的患者所拥有的业务数据
                var mustSyncPatientIds = mustSyncPatientBusinessInfos.Select(t => t.PatientId);
                //需要强制上传云端的表（例如：患者表和医生患者信息表,阶段表,患者标签表）
                List<string> mustUploadTable = new List<string> { "patient", "doctor_patient", "stage", "patient_tags" };
                // The outputs are assigned up front, before the early return, so every normal exit
                // hands back usable collections.
                localAddDataTables = new List<DataTable>();
                localEditDataTables = new List<DataTable>();
                cloudAddData = new Dictionary<string, string>();
                cloudEditData = new Dictionary<string, string>();
                // Collects parent_id values of the file_detail_info rows that must move, for
                // HandleLocalSyncData.
                writeFileStateIds = new List<string>();
                // Collects the ids of those same file_detail_info rows.
                writeDetailFileStateIds = new List<string>();
                // Returns only when both inputs are empty. The loop visits only tables in
                // syncBusinessTables.
                if ((syncBusinessTables == null || syncBusinessTables.Count <= 0) && (cloudBusinessData == null || cloudBusinessData.Count <= 0))
                {
                    // The out values are then the empty collections made above.
                    return;
                }
                //获取本地数据
                var localBusinessTableRelatedData = new Dictionary<string, DataTable>();
                var noDataIds = new List<string>();
                var folderPathAndDetailIdRelation = new Dictionary<string, string>();
                // This inner try only adds its own log line; the exception still reaches the outer
                // catch and StructAutoSync.
                try
                {
                    // One query returns every business table's rows for the sync patients, plus
                    // the data-id to patient-id relation per table, noDataIds, and the local
                    // folder path for each folder-type detail row.
                    localBusinessTableRelatedData = syncGeneralDao.QueryPatientRelatedData(needSyncPatientIds, currSyncTime, syncBusinessTables, config.CurrentNexUser.UserId, out localBusinessPatienRelation, ref noDataIds, mustSyncPatientBusinessInfos, ref folderPathAndDetailIdRelation);
                    // The ids returned in noDataIds are merged into the struct-sync patient set
                    // and broadcast.
                    HandleSyncPatientIds(noDataIds, false);
                }
                catch (Exception ex)
                {
                    // Logged with its own message before being rethrown.
                    logger.Error(ex, "自动同步：获取需要同步的数据异常");
                    // Rethrown, so the outer catch logs it too.
                    throw ex;
                }
                // Tables are handled one by one; every output is keyed by table name.
                foreach (var syncTableInfo in syncBusinessTables)
                {

                    // The indexer throws if the query returned no entry for a table, and that
                    // aborts the pass.
                    var locaDataTable = localBusinessTableRelatedData[syncTableInfo.Key];

                    // These are the local rows of this table for the sync patients within the
                    // window.
                    var localTableAllData = locaDataTable.AsEnumerable();

                    // An empty clone with the local schema is the cloud side when the cloud sent
                    // nothing or "[]".
                    var cloudTableAllData = locaDataTable.Clone().AsEnumerable();
                    //2.2比较云端数据
                    if (cloudBusinessData.ContainsKey(syncTableInfo.Key))
                    {
                        // The key is known to exist, so the indexer does not throw.
                        var cloudDataJson = cloudBusinessData[syncTableInfo.Key];
                        // Only the exact text "[]" skips parsing.
                        if (cloudDataJson != "[]")
                        {
                            // The cloud rows replace the empty clone.
                            cloudTableAllData = JsonConvert.DeserializeObject<DataTable>(cloudDataJson).AsEnumerable();
                        }
                    }
                    //若上传和下载的所有数据为空则继续处理下一个表，相应表将不会被添加
                    if (localTableAllData.Count() <= 0 && cloudTableAllData.Count() <= 0)
                    {
                        // A table with no rows on either side adds no entry to any output.
                        continue;
                    }
                    //云端和本地两端的数据id
                    var localIds = localTableAllData.Select(t => t["id"].ToString());
                    // Ids are compared as strings, exactly as in the non-business comparison.
                    var cloudIds = cloudTableAllData.Select(t => t["id"].ToString());

                    //（操作本地，云端新增的数据）
                    var needCloudAddLocalIds = localIds.Except(cloudIds).ToList();
                    // Filled from shared ids with a newer local copy and from ids the cloud
                    // already has.
                    var needCloudEditLocalIds = new List<string>();
                    //（操作云端，本地新增的数据）
                    var needLocalAddCloudIds = cloudIds.Except(localIds).ToList();
                    // Filled from shared ids with a newer cloud copy and from ids found locally
                    // outside the window.
                    var needLocalEditCloudIds = new List<string>();
                    //将具有相同Id的两端数据进行更新时间比较
                    foreach (var sameId in cloudIds.Intersect(localIds))
                    {
                        //取得云端的数据
                        var cloudRow = cloudTableAllData.FirstOrDefault(t => t["id"].ToString() == sameId);
                        //取得本地的数据
                        var localRow = localTableAllData.FirstOrDefault(t => t["id"].ToString() == sameId);
                        // Both update times are truncated to hundredths of a second, so
                        // differences under 10 ms count as no change.
                        DateTime cloudUpdateTime = Convert.ToDateTime(Convert.ToDateTime(cloudRow["updatetime"]).ToString("yyyy/MM/dd HH:mm:ss.ff"));
                        DateTime localUpdateTime = Convert.ToDateTime(Convert.ToDateTime(localRow["updatetime"]).ToString("yyyy/MM/dd HH:mm:ss.ff"));
                        // An older cloud copy leads to an upload edit, a newer one to a download
                        // edit, and equal times to nothing.
                        if (cloudUpdateTime < localUpdateTime)
                        {
                            // The local row is newer; the upload side of the rules below decides
                            // whether it is sent.
                            needCloudEditLocalIds.Add(sameId);
                        }
                        else if (cloudUpdateTime > localUpdateTime)
                        {
                            // The cloud row is newer; the download side of the rules below decides
                            // whether it is applied.
                            needLocalEditCloudIds.Add(sameId);
                        }
                    }

                    //4、检查云端是否有必要新增的数据
                    var param2 = new Dictionary<string, object>
                    {
                        { "tableName", syncTableInfo.Key },
                        { "dataIds", needCloudAddLocalIds }
                    };
                    // Same existence check as for non-business tables; a failure here is logged
                    // only by the outer catch.
                    var result = HttpWebHelper.Post<string>(baseUri + CheckNeedAddSyncDataApi, Newtonsoft.Json.JsonConvert.SerializeObject(param2), httpHelper.GetToken(), true);
                    // The comparison cannot go on for this table without the answer.
                    if (!result.Success)
                    {
                        // The thrown exception ends the whole business comparison.
                        throw new Exception("检查云端新增数据失败");
                    }
                    var needCloudAddDatas = locaDataTable.Clone();
                    // The deserialized response replaces the clone; a null response skips the
                    // merge below.
                    needCloudAddDatas = JsonConvert.DeserializeObject<DataTable>(result.ResultInfo);
                    // Only a non-empty answer changes the add and edit lists.
                    if (needCloudAddDatas != null && needCloudAddDatas.Rows.Count > 0)
                    {
                        //合并
                        if (cloudTableAllData != null && cloudTableAllData.Count() > 0)
                        {
                            // The returned rows are merged into a copy of the cloud rows so they
                            // can be looked up by id.
                            var mergeDataTable = cloudTableAllData.CopyToDataTable();
                            // The merged copy then replaces the cloud side.
                            SyncCommon.MergeDataTable(mergeDataTable, needCloudAddDatas);
                            // From here on the cloud side includes the rows the server returned.
                            cloudTableAllData = mergeDataTable.AsEnumerable();
                        }
                        else
                        {
                            // With no cloud rows in the window, the returned rows become the cloud
                            // side as they are.
                            cloudTableAllData = needCloudAddDatas.AsEnumerable();
                        }
                        //新增与编辑做区分
                        var cloudEditIds = needCloudAddDatas.AsEnumerable().Select(t => t["id"].ToString()).ToList();

                        // Ids the cloud already has leave the add list and become edits, with no
                        // time comparison.
                        needCloudAddLocalIds.RemoveAll(t => cloudEditIds.Contains(t));
                        // These ids are now edits, subject to the upload rules below.
                        needCloudEditLocalIds.AddRange(cloudEditIds);
                    }
                    //5、检查本地是否有必要新增的数据
                    var needLocalAddCloudDatas = syncGeneralDao.CheckNeedAddSyncData(syncTableInfo.Key, needLocalAddCloudIds);
                    if (needLocalAddCloudDatas != null && needLocalAddCloudDatas.Rows.Count > 0)
                    {
                        //合并
                        if (localTableAllData != null && localTableAllData.Count() > 0)
                        {
                            // Rows already present locally outside the window are merged into a
                            // copy of the local side.
                            var mergeDataTable = localTableAllData.CopyToDataTable();
                            // The merged copy becomes the local side; locaDataTable itself is
                            // unchanged.
                            SyncCommon.MergeDataTable(mergeDataTable, needLocalAddCloudDatas);
                            // From here on the local side includes the rows found outside the
                            // window.
                            localTableAllData = mergeDataTable.AsEnumerable();
                        }
                        else
                        {
                            // With no local rows in the window, the found rows become the local
                            // side as they are.
                            localTableAllData = needLocalAddCloudDatas.AsEnumerable();
                        }
                        //新增与编辑做区分
                        var localEditIds = needLocalAddCloudDatas.AsEnumerable().Select(t => t["id"].ToString()).ToList();

                        // Ids already present locally become local edits fed from the cloud row.
                        needLocalAddCloudIds.RemoveAll(t => localEditIds.Contains(t));
                        // These ids are now download edits, subject to the download rules below.
                        needLocalEditCloudIds.AddRange(localEditIds);
                    }

                    //6.1需要更新至云端的数据

                    var localBusinessTableDataIdPatientIdRelation = new Dictionary<string, string>();
                    // It stays empty unless the must-download block below fills it, and an empty
                    // relation makes the must-only branch of the download adds select nothing.
                    var cloudBusinessTableDataIdPatientIdRelation = new Dictionary<string, string>();
                    // Edit rows sent to the cloud: the must-sync rows first, and non-must rows are
                    // appended after file handling.
                    var uploadCloudDatas = new List<DataRow>();
                    // Non-must edits whose file columns were taken from the cloud row; they skip
                    // the file handling.
                    var noMustHandleUploadRows = new List<DataRow>();
                    // Edit rows applied locally, built the same way as the upload edits.
                    var downloadClientDatas = new List<DataRow>();
                    // Non-must download edits whose file columns were taken from the local row.
                    var noMustHandleDownloadRows = new List<DataRow>();
                    // Local ids that belong to must-sync patients; they are worked out first for
                    // edits and again for adds.
                    List<string> mustUploadIds = new List<string>();//需要强制上传的数据Id
                    // Must-sync edit rows; only these go through file handling when uploads are
                    // switched off.
                    var mustHandleUploadRows = new List<DataRow>();
                    // With no must-sync patients, TryGetValue is not called and the relation stays
                    // an empty dictionary. When it is called and finds no entry for the table, the
                    // out variable becomes null, so no must-sync adds are uploaded for that table.
                    if (mustSyncPatientIds.Count() > 0 && localBusinessPatienRelation.TryGetValue(syncTableInfo.Key, out localBusinessTableDataIdPatientIdRelation))
                    {
                        //需要上传数据Id的
                        mustUploadIds = localBusinessTableDataIdPatientIdRelation.Where(t => mustSyncPatientIds.Contains(t.Value)).Select(t => t.Key).ToList();
                        // Example: relation {r1:p1, r2:p2}, must patients [p1] and edits [r1, r3]
                        // give mustUploadIds [r1].
                        mustUploadIds = mustUploadIds.Intersect(needCloudEditLocalIds).ToList();
                        //查询需要上传的数据
                        mustHandleUploadRows = localTableAllData.Where(t => mustUploadIds.Contains(t["id"].ToString())).ToList();
                    }
                    // With the upload switch on, or for a table that is always synced, every
                    // upload edit is sent and all of them go through file handling.
                    if (config.SystemConfig.IsAutoSyncUpload || mustUploadTable.Contains(syncTableInfo.Key))
                    {
                        //当开启业务数据上传同步或者是在强制要同步的表集合里，则同步所有的需要编辑同步至云端的数据
                        uploadCloudDatas = localTableAllData.Where(t => needCloudEditLocalIds.Contains(t["id"].ToString())).ToList();
                    }
                    else
                    {
                        // With the switch off, only must-sync rows get file handling. Every other
                        // edit is still sent, but with the cloud's file columns written into the
                        // local DataRow first, so no file moves for it.
                        uploadCloudDatas = mustHandleUploadRows;
                        // Both lookups below find a row, because each edit id came from the
                        // shared-id check or from server rows merged into the cloud side.
                        foreach (var editId in needCloudEditLocalIds.Except(mustUploadIds))
                        {
                            //所有不强制处理的需要更新编辑的数据行
                            var localNoMustHandleRow = localTableAllData.FirstOrDefault(t => t["id"].ToString() == editId);
                            //对应的云端数据行
                            var cloudNoMustHandleRow = cloudTableAllData.FirstOrDefault(t => t["id"].ToString() == editId);
                            //文件类型保留云端的文件字段
                            if (syncTableInfo.Key == "file_info")
                            {
                                // This writes into the local DataRow object itself, so
                                // localTableAllData sees the cloud's path, service id, thumbnail
                                // and md5 from now on.
                                localNoMustHandleRow["path"] = cloudNoMustHandleRow["path"];
                                localNoMustHandleRow["fileservice_id"] = cloudNoMustHandleRow["fileservice_id"];
                                localNoMustHandleRow["thumbnail"] = cloudNoMustHandleRow["thumbnail"];
                                localNoMustHandleRow["md5"] = cloudNoMustHandleRow["md5"];
                            }
                            else if (syncTableInfo.Key == "file_detail_info")
                            {
                                // file_detail_info keeps the same four cloud file columns as
                                // file_info.
                                localNoMustHandleRow["path"] = cloudNoMustHandleRow["path"];
                                localNoMustHandleRow["fileservice_id"] = cloudNoMustHandleRow["fileservice_id"];
                                localNoMustHandleRow["thumbnail"] = cloudNoMustHandleRow["thumbnail"];
                                localNoMustHandleRow["md5"] = cloudNoMustHandleRow["md5"];
                            }
                            else if (syncTableInfo.Key == "file_ips_expansion")
                            {
                                // file_ips_expansion keeps only the cloud history_path and md5.
                                localNoMustHandleRow["history_path"] = cloudNoMustHandleRow["history_path"];
                                localNoMustHandleRow["md5"] = cloudNoMustHandleRow["md5"];
                            }
                            // The row is appended after the file handling below, so it creates no
                            // file record.
                            noMustHandleUploadRows.Add(localNoMustHandleRow);
                        }

                    }

                    //特殊处理：文件详情数据表需要处理含子文件的业务数据关系
                    if (syncTableInfo.Key == "file_detail_info" && mustHandleUploadRows.Count > 0)
                    {
                        // Only must-sync detail rows are recorded, not rows sent because the
                        // switch is on. Their parent ids and their own ids go to
                        // HandleLocalSyncData.
                        foreach (var uploadRow in mustHandleUploadRows)
                        {
                            writeFileStateIds.Add(uploadRow["parent_id"].ToString());
                            writeDetailFileStateIds.Add(uploadRow["id"].ToString());
                        }
                    }
                    // At this point the list holds only switch-driven or must-sync rows; the
                    // non-must rows are appended afterwards.
                    if (uploadCloudDatas != null && uploadCloudDatas.Count > 0)
                    {
                        //处理文件类型的业务需要进行文件同步，并且文件专用的与云端存在不一样的代替路径需要替换
                        //进入到这里在文件同步表上传方向一定是本地同步至云端
                        if (syncTableInfo.Key == "file_info")
                        {
                            // file_info rows get no file record. Each row either has its file
                            // columns blanked (the cloud lacks the row or the md5 differs) or
                            // takes the cloud's values, and the space counter is updated.
                            HandleFileInfoRow(ref uploadCloudDatas, cloudTableAllData.ToList(), (int)SyncDirection.LocalSyncToCloud);
                        }
                        else if (syncTableInfo.Key == "file_detail_info")
                        {
                            // As an edit pass, these overrides are not applied to edits; only the
                            // fields in notSyncNotChangedFields are copied from the destination.
                            var overriteFieldVal = new Dictionary<string, object>()
                            {
                                { "fileservice_id", "" },
                                { "file_size", 0 }
                            };
                            // For rows without a file change, fileservice_id is taken from the
                            // cloud row together with path and thumbnail.
                            var notSyncNotChangedFields = new List<string>
                            {
                                "fileservice_id"
                            };
                            // Detail rows create a file record when the md5 differs from the cloud
                            // copy, are counted against cloud space, and take file_size from the
                            // row.
                            HandleFileSyncTableDataV2(syncTableInfo.Key, ref uploadCloudDatas, cloudTableAllData.ToList(), "path", true, false, (int)SyncDirection.LocalSyncToCloud, currSyncTime, ref fileSyncRecords,
                                cloudBusinessPatienRelation, localBusinessPatienRelation, true, "file_size", overriteFieldVal, notSyncNotChangedFields);
                        }
                        else if (syncTableInfo.Key == "file_ips_expansion")
                        {
                            // history_path files are not counted against cloud space, and an empty
                            // path is skipped without an error log.
                            HandleFileSyncTableDataV2(syncTableInfo.Key, ref uploadCloudDatas, cloudTableAllData.ToList(), "history_path", false, false, (int)SyncDirection.LocalSyncToCloud, currSyncTime, ref fileSyncRecords,
                                cloudBusinessPatienRelation, localBusinessPatienRelation, false);
                        }
                    }
                    // The non-must rows go in here, after the file handling above.
                    uploadCloudDatas.AddRange(noMustHandleUploadRows);

                    //6.2需要更新至本地的数据
                    List<string> mustDownloadIds = new List<string>();//需要强制下载的数据Id
                    var mustHandleDownloadRows = new List<DataRow>();
                    // The cloud's relation for this table is parsed here and used for both the
                    // must-sync download edits and the download adds below.
                    if (mustSyncPatientIds.Count() > 0 && cloudBusinessPatienRelation.TryGetValue(syncTableInfo.Key, out string cloudRelationJson))
                    {
                        // The relation is a JSON string of data id to patient id for this table.
                        cloudBusinessTableDataIdPatientIdRelation = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(cloudRelationJson);
                        //需要下载数据Id的
                        mustDownloadIds = cloudBusinessTableDataIdPatientIdRelation.Where(t => mustSyncPatientIds.Contains(t.Value)).Select(t => t.Key).ToList();
                        // Only cloud edits of must-sync patients are kept.
                        mustDownloadIds = mustDownloadIds.Intersect(needLocalEditCloudIds).ToList();
                        //查询需要下载的数据
                        mustHandleDownloadRows = cloudTableAllData.Where(t => mustDownloadIds.Contains(t["id"].ToString())).ToList();
                    }

                    // With the download switch on, or for an always-synced table, every download
                    // edit is applied and goes through file handling.
                    if (config.SystemConfig.IsAutoSyncDownload || mustUploadTable.Contains(syncTableInfo.Key))
                    {
                        //当开启业务数据下载同步或者是在强制要同步的表集合里，则同步所有的需要编辑同步至本地的数据
                        downloadClientDatas = cloudTableAllData.Where(t => needLocalEditCloudIds.Contains(t["id"].ToString())).ToList();
                    }
                    else
                    {
                        // With the switch off, only must-sync rows are applied with file handling.
                        // The other edits keep the local file columns, written into the cloud
                        // DataRow objects, so they move no files.
                        downloadClientDatas = mustHandleDownloadRows;
                        // Ids in needLocalEditCloudIds that are not must-sync are the ones handled
                        // this way.
                        foreach (var editId in needLocalEditCloudIds.Except(mustDownloadIds))
                        {
                            //对应的本地数据行
                            var localNoMustHandleRow = localTableAllData.FirstOrDefault(t => t["id"].ToString() == editId);
                            //所有不强制处理的需要更新编辑的数据行
                            var cloudNoMustHandleRow = cloudTableAllData.FirstOrDefault(t => t["id"].ToString() == editId);

                            if (syncTableInfo.Key == "file_info")
                            {
                                // These writes change the cloud DataRow objects that
                                // cloudTableAllData holds.
                                cloudNoMustHandleRow["path"] = localNoMustHandleRow["path"];
                                cloudNoMustHandleRow["fileservice_id"] = localNoMustHandleRow["fileservice_id"];
                                cloudNoMustHandleRow["thumbnail"] = localNoMustHandleRow["thumbnail"];
                                cloudNoMustHandleRow["md5"] = localNoMustHandleRow["md5"];
                            }
                            else if (syncTableInfo.Key == "file_detail_info")
                            {
                                // file_detail_info keeps the same four local file columns.
                                cloudNoMustHandleRow["path"] = localNoMustHandleRow["path"];
                                cloudNoMustHandleRow["fileservice_id"] = localNoMustHandleRow["fileservice_id"];
                                cloudNoMustHandleRow["thumbnail"] = localNoMustHandleRow["thumbnail"];
                                cloudNoMustHandleRow["md5"] = localNoMustHandleRow["md5"];

                            }
                            else if (syncTableInfo.Key == "file_ips_expansion")
                            {
                                // file_ips_expansion keeps its local history_path and md5.
                                cloudNoMustHandleRow["history_path"] = localNoMustHandleRow["history_path"];
                                cloudNoMustHandleRow["md5"] = localNoMustHandleRow["md5"];
                            }

                            // Appended after the file handling, so no file record is made for it.
                            noMustHandleDownloadRows.Add(cloudNoMustHandleRow);
                        }
                    }

                    //特殊处理：文件详情数据表需要处理含子文件的业务数据关系
                    if (syncTableInfo.Key == "file_detail_info" && mustHandleDownloadRows.Count > 0)
                    {
                        // The same bookkeeping as for uploads: parent ids and ids of must-sync
                        // detail rows being downloaded.
                        foreach (var downRow in mustHandleDownloadRows)
                        {
                            writeFileStateIds.Add(downRow["parent_id"].ToString());
                            writeDetailFileStateIds.Add(downRow["id"].ToString());
                        }
                    }
                    // Only switch-driven or must-sync rows are in the list at this point.
                    if (downloadClientDatas != null && downloadClientDatas.Count > 0)
                    {
                        //处理文件类型的业务需要进行文件同步，并且文件专用的与云端存在不一样的代替路径需要替换
                        //进入到这里在文件同步表下载方向一定是云端同步至本地
                        if (syncTableInfo.Key == "file_info")
                        {
                            // Local rows are the destination. The direction is left at its default
                            // of 0, so no cloud space is counted for downloads.
                            HandleFileInfoRow(ref downloadClientDatas, localTableAllData.ToList());
                        }
                        else if (syncTableInfo.Key == "file_detail_info")
                        {
                            var overriteFieldVal = new Dictionary<string, object>()
                            {
                                { "fileservice_id", "" },
                                { "file_size", 0 }
                            };
                            var notSyncNotChangedFields = new List<string>
                            {
                                "fileservice_id"
                            };
                            // A detail row whose md5 differs from the local copy gets a
                            // CloudSyncToLocal record with a local path under DataStoragePath.
                            HandleFileSyncTableDataV2(syncTableInfo.Key, ref downloadClientDatas, localTableAllData.ToList(), "path", true, false, (int)SyncDirection.CloudSyncToLocal, currSyncTime, ref fileSyncRecords,
                                cloudBusinessPatienRelation, localBusinessPatienRelation, true, "file_size", overriteFieldVal, notSyncNotChangedFields);
                        }
                        else if (syncTableInfo.Key == "file_ips_expansion")
                        {
                            // history_path downloads follow the same rule with no thumbnail and no
                            // space accounting.
                            HandleFileSyncTableDataV2(syncTableInfo.Key, ref downloadClientDatas, localTableAllData.ToList(), "history_path", false, false, (int)SyncDirection.CloudSyncToLocal, currSyncTime, ref fileSyncRecords,
                                cloudBusinessPatienRelation, localBusinessPatienRelation, false);
                        }
                    }
                    // The non-must rows are added after the file handling.
                    downloadClientDatas.AddRange(noMustHandleDownloadRows);

                    //需要更新至本地的已删除数据重置删除和同步标记
                    if (new List<string> { "patient", "file_info", "file_detail_info", "file_ips_expansion", "patient_files" }.Contains(syncTableInfo.Key))
                    {
                        // For these five tables, a deleted row among the download edits gets
                        // is_delete and is_synchro set to 0, and file rows also get a new
                        // file_sync_state.
                        foreach (var deletedRow in downloadClientDatas.Where(t => Convert.ToInt32(t["is_delete"]) != 0).ToList())
                        {
                            // Only download edits are affected; download adds already exclude
                            // deleted rows.
                            deletedRow["is_delete"] = 0;
                            deletedRow["is_synchro"] = 0;
                            if (syncTableInfo.Key == "file_info" || syncTableInfo.Key == "file_detail_info")
                            {
                                deletedRow["file_sync_state"] = "31";
                            }
                        }
                    }

                    //6.3上传且新增的数据
                    var addUploadCloudDatas = new List<DataRow>();
                    var addDownloadClientDatas = new List<DataRow>();
                    // Upload adds under the switch or for an always-synced table: every local-only
                    // row that is not deleted.
                    if (config.SystemConfig.IsAutoSyncUpload || mustUploadTable.Contains(syncTableInfo.Key))
                    {
                        //当开启业务数据上传同步或者是在强制要同步的表集合里，则同步所有的需要新增至云端的数据
                        addUploadCloudDatas = localTableAllData.Where(t => needCloudAddLocalIds.Contains(t["id"].ToString()) && t["is_delete"].ToString() == "0").ToList();
                    }
                    else if (localBusinessTableDataIdPatientIdRelation != null && localBusinessTableDataIdPatientIdRelation.Count > 0)
                    {
                        //需要上传数据Id的
                        mustUploadIds = localBusinessTableDataIdPatientIdRelation.Where(t => mustSyncPatientIds.Contains(t.Value)).Select(t => t.Key).ToList();
                        // Otherwise only rows of must-sync patients are added, and only when the
                        // local relation was found for this table.
                        mustUploadIds = mustUploadIds.Intersect(needCloudAddLocalIds).ToList();
                        //查询需要上传的数据
                        addUploadCloudDatas = localTableAllData.Where(t => mustUploadIds.Contains(t["id"].ToString()) && t["is_delete"].ToString() == "0").ToList();
                    }
                    //处理文件类型的业务需要进行文件同步，并且文件专用的与云端存在不一样的代替路径需要替换
                    //进入到这里在文件同步表上传方向一定是本地同步至云端
                    if (addUploadCloudDatas != null && addUploadCloudDatas.Count > 0)
                    {
                        if (syncTableInfo.Key == "file_info")
                        {
                            // Without destination rows, file_info adds have their filename cleaned
                            // and their file columns blanked. Direction 0 leaves file_sync_state
                            // unchanged.
                            HandleFileInfoRow(ref addUploadCloudDatas);
                        }
                        else if (syncTableInfo.Key == "file_detail_info")
                        {
                            // As an add pass, these overrides are written into every row after its
                            // path and thumbnail are blanked.
                            var overriteFieldVal = new Dictionary<string, object>()
                            {
                                { "fileservice_id", "" },
                                { "file_size", 0 }
                            };
                            // isAdd true: every row with a path gets a LocalSyncToCloud record,
                            // and then its path, thumbnail, fileservice_id and file_size are
                            // cleared in the uploaded data.
                            HandleFileSyncTableDataV2(syncTableInfo.Key, ref addUploadCloudDatas, null, "path", true, true, (int)SyncDirection.LocalSyncToCloud, currSyncTime, ref fileSyncRecords,
                            cloudBusinessPatienRelation, localBusinessPatienRelation, true, "file_size", overriteFieldVal);
                        }
                        else if (syncTableInfo.Key == "file_ips_expansion")
                        {
                            // history_path adds are recorded the same way and then have
                            // history_path blanked.
                            HandleFileSyncTableDataV2(syncTableInfo.Key, ref addUploadCloudDatas, null, "history_path", false, true, (int)SyncDirection.LocalSyncToCloud, currSyncTime, ref fileSyncRecords,
                                cloudBusinessPatienRelation, localBusinessPatienRelation, false);
                        }
                    }
                    //6.4下载且需要新增的数据
                    if (config.SystemConfig.IsAutoSyncDownload || mustUploadTable.Contains(syncTableInfo.Key))
                    {
                        //当开启业务数据下载同步或者是在强制要同步的表集合里，则同步所有的需要新增至本地的数据
                        addDownloadClientDatas = cloudTableAllData.Where(t => needLocalAddCloudIds.Contains(t["id"].ToString()) && t["is_delete"].ToString() == "0").ToList();
                    }
                    else if (cloudBusinessTableDataIdPatientIdRelation != null && cloudBusinessTableDataIdPatientIdRelation.Count > 0)
                    {
                        //需要下载数据Id的
                        mustDownloadIds = cloudBusinessTableDataIdPatientIdRelation.Where(t => mustSyncPatientIds.Contains(t.Value)).Select(t => t.Key).ToList();
                        // Otherwise only cloud rows of must-sync patients are added, using the
                        // relation parsed in the download-edit step. An empty relation selects
                        // none.
                        mustDownloadIds = mustDownloadIds.Intersect(needLocalAddCloudIds).ToList();
                        //查询需要下载的数据
                        addDownloadClientDatas = cloudTableAllData.Where(t => mustDownloadIds.Contains(t["id"].ToString()) && t["is_delete"].ToString() == "0").ToList();
                    }
                    //处理文件类型的业务需要进行文件同步，并且文件专用的与云端存在不一致的代替路径需要替换
                    //进入到这里在文件同步表下载方向一定是云端同步至本地
                    if (addDownloadClientDatas != null && addDownloadClientDatas.Count > 0)
                    {
                        if (syncTableInfo.Key == "file_info")
                        {
                            // Download adds of file_info have their file columns blanked and
                            // file_sync_state set to 2.
                            HandleFileInfoRow(ref addDownloadClientDatas, syncDirection: (int)SyncDirection.CloudSyncToLocal);
                        }
                        else if (syncTableInfo.Key == "file_detail_info")
                        {
                            // Detail download adds get the same blanking and file_sync_state 2
                            // through the overrides.
                            var overriteFieldVal = new Dictionary<string, object>()
                            {
                                { "fileservice_id", "" },
                                { "file_size", 0 },
                                { "file_sync_state", 2 }
                            };
                            // Each detail row with a cloud path gets a download record, and the
                            // row is stored locally with its path cleared.
                            HandleFileSyncTableDataV2(syncTableInfo.Key, ref addDownloadClientDatas, null, "path", true, true, (int)SyncDirection.CloudSyncToLocal, currSyncTime, ref fileSyncRecords,
                                cloudBusinessPatienRelation, localBusinessPatienRelation, true, "file_size", overriteFieldVal);
                        }
                        else if (syncTableInfo.Key == "file_ips_expansion")
                        {
                            // history_path download adds are recorded and then blanked.
                            HandleFileSyncTableDataV2(syncTableInfo.Key, ref addDownloadClientDatas, null, "history_path", false, true, (int)SyncDirection.CloudSyncToLocal, currSyncTime, ref fileSyncRecords,
                                cloudBusinessPatienRelation, localBusinessPatienRelation, false);
                        }
                    }
                    //6.5整理需要被云端和本地新增或则替换的数据
                    if (addDownloadClientDatas != null && addDownloadClientDatas.Count() > 0)
                    {
                        // The rows are non-empty here, so CopyToDataTable is safe to call.
                        var addData = addDownloadClientDatas.CopyToDataTable();
                        // TableName routes the rows to their local table.
                        addData.TableName = syncTableInfo.Key;
                        // These rows are inserted locally.
                        localAddDataTables.Add(addData);
                    }
                    if (downloadClientDatas != null && downloadClientDatas.Count > 0)
                    {
                        // The download edits are copied into a new table.
                        var editData = downloadClientDatas.CopyToDataTable();
                        // Same table-name rule as the other outputs.
                        editData.TableName = syncTableInfo.Key;
                        // These rows overwrite their local copies.
                        localEditDataTables.Add(editData);
                    }

                    if (addUploadCloudDatas != null && addUploadCloudDatas.Count() > 0)
                    {
                        // Adds leave out admin-created rows and use the shared two-digit time
                        // format.
                        var addCloudData = RemoveUnsafeData(addUploadCloudDatas.CopyToDataTable());
                        // Keyed by table name, to match the non-business output.
                        cloudAddData.Add(syncTableInfo.Key, addCloudData.SerializeToJson("yyyy-MM-dd HH:mm:ss.ff"));

                    }
                    if (uploadCloudDatas != null && uploadCloudDatas.Count() > 0)
                    {
                        // Edits are filtered and serialized the same way.
                        var editCloudData = RemoveUnsafeData(uploadCloudDatas.CopyToDataTable());
                        // Keyed by table name for the combined upload.
                        cloudEditData.Add(syncTableInfo.Key, editCloudData.SerializeToJson("yyyy-MM-dd HH:mm:ss.ff"));
                    }
                    //处理文件夹类子文件的路径
                    if (syncTableInfo.Key == "file_detail_info")
                    {
                        // Runs once per file_detail_info table. It walks the whole shared record
                        // list but changes only detail records of folder-type groups.
                        HandleFolderChildFilePath(folderPathAndDetailIdRelation, cloudFolderPathAndDetailIdRelation, ref fileSyncRecords);
                    }
                    //处理文件详情缓存
                    writeFileStateIds = writeFileStateIds.Distinct().ToList();
                }
            }
            catch (Exception ex)
            {
                // Logged with the business-comparison context and rethrown to StructAutoSync.
                logger.Error(ex, "自动同步：对比业务数据出错");
                // Rethrowing stops the pass before any upload.
                throw ex;
            }
        }
        /// <summary>
        /// 创建文件同步记录
        /// </summary>
        /// <param name="cloudBusinessPatientRelation">云端的业务数据患者关系</param>
        /// <param name="localBusinessPatientRelation">客户端的业务数据患者关系</param>
        /// <param name="md5">文件md5</param>
        /// <param name="localPath">本地文件存储路径</param>
        /// <param name="cloudPath">云端文件存储路径</param>
        /// <param name="fileServiceId">文件转换服务生成的Id</param>
        /// <param name="dataId">数据Id</param>
        /// <param name="tableName">表名称</param>
        /// <param name="syncDirection">本次同步方向</param>
        /// <param name="currSyncTime">当前同步时间</param>
        /// <param name="FileGroup">文件分组</param>
        /// <param name="localThumbnail">本地缩略图</param>
        /// <param name="cloudThumbnail">云端缩略图</param>
        /// <param name="isFolderChildFile">是否文件夹子文件(文件表和用户自己创建的文件夹详情表都属于含有子文件时为true,不含子文件时为false)</param>
        /// <param name="fileNameList">子文件名称列表</param>
        /// <param name="isOccupiedSpace">是否与空间占用相关</param>
        /// <param name="fileSize">文件大小</param>
        /// <param name="parentId">父Id（文件夹的Id或者患者Id）</param>
        /// <param name="folderRoot">文件夹类文件的根路径</param>
        /// <param name="businessGroupRelation">文件夹类子文件的业务关联</param>
        /// <param name="isFolder">是否文件夹</param>
        private FileSyncRecord CreateFileSyncRecordData(Dictionary<string, string> cloudBusinessPatientRelation, Dictionary<string, Dictionary<string, string>> localBusinessPatientRelation, string md5, string localPath, string cloudPath, string fileServiceId, string dataId, string tableName, int syncDirection, DateTime currSyncTime, int FileGroup, string localThumbnail = "", string cloudThumbnail = "", bool isFolderChildFile = false, string fileNameList = "", bool isOccupiedSpace = true, decimal fileSize = 0, string parentId = "", string folderRoot = "", string businessGroupRelation = "", bool isFolder = false)
        {
            // A new record is created in the InitialAcquisition state, with local paths using
            // backslashes and cloud paths using forward slashes. PatientId is taken from the cloud
            // relation first and then from the local one; if neither has the data id, it stays
            // unset.
            var sTime = DateTime.Now;
            //根据数据Id和云端的业务相关信息患者Id的关系查询出患者的Id
            var fileSyncRecord = new FileSyncRecord()
            {
                Id = SnowIdHelper.SnowId,
                UserId = config.CurrentNexUser.UserId,
                Filename = Path.GetFileName(localPath),//本地文件名称
                Expand = Path.GetExtension(localPath),//扩展名
                MD5 = md5,//文件校验
                localPath = localPath.Replace("/", "\\"),
                CloudPath = cloudPath.Replace("\\", "/"),//因为文件转换库是正斜杠的所以这里需要替换成正斜杠
                DataId = dataId,
                TableName = tableName,
                SyncDirection = syncDirection,
                SyncState = (int)FileSyncState.InitialAcquisition,//初始状态
                SyncTime = currSyncTime,
                CreateTime = sTime,
                UpdateTime = sTime,
                IsDelete = 0,
                FileServiceId = fileServiceId,//文件服务器生成的Id
                LocalThumbnail = localThumbnail.Replace("/", "\\"),
                CloudThumbnail = cloudThumbnail.Replace("\\", "/"),
                FileNameList = "",
                IsFolder = isFolder,//是否文件夹类本地文件路径
                IsFolderChildFile = isFolderChildFile,//是否含有子文件
                FileGroup = FileGroup,//文件分组
                CreateUserId = config.CurrentNexUser.UserId,//创建用户Id
                UpdateUserId = config.CurrentNexUser.UserId,//更新用户Id
                IsOccupiedSpace = isOccupiedSpace,
                FileSize = (double)fileSize,//文件大小
                ParentId = parentId,//父Id
                FolderRoot = folderRoot,
                BusinessGroupRelation = businessGroupRelation
            };
            // Example: cloud relation {"file_detail_info": "{\"d1\":\"p9\"}"} with dataId d1 gives
            // PatientId p9, and the local relation is not consulted. The JSON is parsed again on
            // every call.
            if (cloudBusinessPatientRelation != null && cloudBusinessPatientRelation.TryGetValue(tableName, out string cloudRelationJson) && JsonConvert.DeserializeObject<Dictionary<string, string>>(cloudRelationJson).TryGetValue(dataId, out string cloudPatientId))
            {
                // The cloud relation wins whenever it has an entry for this data id.
                fileSyncRecord.PatientId = cloudPatientId;
                // The local relation is not consulted once the cloud has answered.
                return fileSyncRecord;
            }
            // The local relation is already parsed: table name, then data id, then patient id.
            if (localBusinessPatientRelation != null && localBusinessPatientRelation.TryGetValue(tableName, out var localRelation) && localRelation.TryGetValue(dataId, out string localPatientId))
            {
                // Used only when the cloud relation had no entry for this data id.
                fileSyncRecord.PatientId = localPatientId;
                // A record found through the local relation is returned here.
                return fileSyncRecord;
            }
            // With no match on either side, the record is returned without a patient.
            return fileSyncRecord;
        }

        #endregion

        #region   文件同步

        /// <summary>
        ///  文件自动同步
        /// </summary>
        /// <param name="syncDateTime">同步时间</param>
        public void FileAutoSync(DateTime syncDateTime)
        {
            // 尝试进入，同一时间只有一个线程能进入
            if (Monitor.TryEnter(fileSyncLock) == false)
            {
                // The busy call re-queues its time and returns before the try block, so it never
                // releases a lock it does not hold.
                syncQueue.EnqueueForFile(syncDateTime);
                // The running file pass is not waited for.
                return;
            }

            try
            {
                // Verification failing returns quietly. Records stay in WaitSyncQueue for a later
                // pass.
                if(!common.VerifySync())
                {
                    // Nothing has been dequeued yet, so no record is lost on this path.
                    return;
                }

                //处理同步的患者
                HandleSyncPatientIds(null, false);

                //取出本次同步的记录并且从优先队列中移除
                var currSyncRecords = SyncCommon.QueueAllDequeue(WaitSyncQueue);
                
                //同步任务中心要处理的文件
                var syncFileCenterDatas = currSyncRecords.Where(t => t.TableName == "file_detail_info").ToList();
                
                //老的文件同步通道去除任务中心照片文件的同步记录
                var removeRecordIds = syncFileCenterDatas.Select(t => t.Id).ToList();
                // Before draining, the patient ids are refreshed from the queue. Everything queued
                // is then dequeued at once, and file_detail_info records are taken out here to go
                // to the task center.
                currSyncRecords.RemoveAll(t => removeRecordIds.Contains(t.Id));

                //发送到任务中心的照片同步记录
                if (syncFileCenterDatas.Count > 0)
                {                    
                    // Those records are handed over in one call and are not tracked in
                    // BackgroundSyncFileCache.
                    syncToTaskCenter.SyncFile(syncFileCenterDatas, 1);
                }

                // A pass that held only task-center records ends here.
                if (currSyncRecords.Count <= 0)
                {
                    // The finally block still refreshes the patient ids and releases the lock.
                    return;
                }

                //后台文件缓存中已有的业务数据Id的同步记录去除
                var dataIds = BackgroundSyncFileCache.Select(t => t.DataId).ToList();
                // Records whose DataId is already in BackgroundSyncFileCache are dropped, and
                // since they were dequeued they are gone. The rest join the cache until they are
                // written back.
                currSyncRecords.RemoveAll(t => dataIds.Contains(t.DataId));
                //将去除重复的文件处理记录放入后台文件处理集合
                BackgroundSyncFileCache.AddRange(currSyncRecords);

                //为了加快同步速度当同步文件记录超过一定数量时分批同步


                int fileTakeCount = 30;
                // Ceiling division: 65 records give 65/30 = 2 with remainder 5, so 3 batches of
                // 30, 30 and 5.
                int fileTakeScale = currSyncRecords.Count / fileTakeCount;
                // The extra batch is added only when the count is not a multiple of 30.
                fileTakeScale = currSyncRecords.Count % fileTakeCount > 0 ? fileTakeScale + 1 : fileTakeScale;
                //云空间不足时停止处理的记录
                FileSyncRecord spaceShortageRecord = null;

                // This try catches failures of the batch loop and logs them without rethrowing, so
                // the pass still ends normally.
                try
                {
                    // Batches run in order, and a space shortage stops the loop after the current
                    // batch's write-back.
                    for (int i = 0; i < fileTakeScale; i++)
                    {
                        //需要处理的一批文件数据
                        var needHandleDatas = currSyncRecords.Skip(i * fileTakeCount).Take(fileTakeCount).ToList();
                        //用于平衡大文件的网络占用永占用情况
                        long syncFileLength = 0;
                        // A per-record try means one failing transfer is logged while the rest of
                        // the batch goes on; the failed record keeps its state.
                        foreach (var syncData in needHandleDatas)
                        {
                            // An exception here leaves the record in its current state and not
                            // written back.
                            try
                            {
                                // UpdateTime comes from ServerDate. TrySyncNumber grows on every
                                // attempt, even one that stops below.
                                syncData.UpdateTime = syncGeneralDao.ServerDate();
                                //文件尝试同步次数
                                syncData.TrySyncNumber = syncData.TrySyncNumber + 1;
                                // An empty local path marks the record and skips it. Such records
                                // are not written back and stay in BackgroundSyncFileCache, where
                                // their DataId filters out later records for the same data.
                                if (string.IsNullOrWhiteSpace(syncData.localPath))
                                {
                                    // The state is set, but only LocalDbRollback records are
                                    // written back, so this one is not.
                                    syncData.SyncState = (int)FileSyncState.EmptyLocalPath;
                                    continue;
                                }
                                // Uploads first check that the source still exists: as a directory
                                // for folder records, as a file otherwise.
                                if (syncData.SyncDirection == (int)SyncDirection.LocalSyncToCloud)
                                {
                                    //文件夹类操作
                                    if (syncData.IsFolder)
                                    {
                                        //本地文件或文件夹路径移动或刪除，找不到文件或文件夹
                                        if (!Directory.Exists(syncData.localPath))
                                        {
                                            // Missing folder sources end the attempt with
                                            // FileNotFound.
                                            syncData.SyncState = (int)FileSyncState.FileNotFound;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        //本地文件或文件夹路径移动或刪除，找不到文件或文件夹
                                        if (!File.Exists(syncData.localPath))
                                        {
                                            // Missing file sources end the attempt the same way.
                                            syncData.SyncState = (int)FileSyncState.FileNotFound;
                                            continue;
                                        }
                                    }
                                }
                                //只有文件本地上传到云端的时候校验
                                if (syncData.SyncDirection == (int)SyncDirection.LocalSyncToCloud && jurisdictionManagementType == AuthorityManagementType.MixedMode && syncData.IsOccupiedSpace)
                                {
                                    // In MixedMode only uploads counted against space check the
                                    // remaining quota; a Surplus of -1 skips the check.
                                    var surplusData = UserCenterHelper.Instance.GetSurplus(JurisdictionEnum.LargeCloudStorageSpace);
                                    if (surplusData != null && surplusData.Surplus != -1)
                                    {
                                        // A record larger than the remaining space stops the batch
                                        // at this record.
                                        if (surplusData == null || surplusData.Surplus < syncData.FileSize)
                                        {
                                            // When space runs out, this record and the ones after
                                            // it are put back in the wait queue once the records
                                            // finished in this batch are written back.
                                            syncData.TrySyncNumber = syncData.TrySyncNumber - 1;
                                            // The decrement cancels this attempt's increment, so a
                                            // shortage does not count toward the retry limit.
                                            spaceShortageRecord = syncData;
                                            // Breaking leaves the batch, so the later records in
                                            // it are not attempted in this pass.
                                            break;
                                        }
                                    }
                                }

                                if (syncData.SyncDirection == (int)SyncDirection.LocalSyncToCloud)
                                {
                                    // The delete call is built here but runs only for records past
                                    // the retry limit.
                                    Func<string,string,ResponseResult<string>> deleteCloudFileFunc=(tableName,dataId)=>
                                    {
                                        var param = new System.Collections.Generic.Dictionary<string, string>() { { "tableName", tableName }, { "dataId", dataId } };
                                        //根据数据Id、表名删除云端文件
                                        return HttpWebHelper.Delete<string>(baseUri + DeleteFileInfoApi,
                                        Newtonsoft.Json.JsonConvert.SerializeObject(param), httpHelper.GetToken());
                                    };
                                    //超过尝试次数删除云端文件
                                    if (syncData.TrySyncNumber > 5)
                                    {
                                        // Starting from 0, attempts 1 to 5 transfer and the sixth
                                        // deletes the cloud file info. OperationFailed or
                                        // CloudUploadFailure records are not written back.
                                        if (deleteCloudFileFunc(syncData.TableName, syncData.DataId).Success)
                                        {
                                            // A successful delete gives OperationFailed.
                                            syncData.SyncState =(int)FileSyncState.OperationFailed;
                                        }
                                        else
                                        {
                                            // A failed delete gives CloudUploadFailure.
                                            syncData.SyncState =(int)FileSyncState.CloudUploadFailure;
                                        }
                                        continue;
                                    }

                                    // MD5 is computed only for files that arrive without one;
                                    // folders never get one here.
                                    if (!syncData.IsFolder&&string.IsNullOrWhiteSpace(syncData.MD5))
                                    {
                                        syncData.MD5 = MD5Helper.MD5File(syncData.localPath);
                                    }
                                    //开始传输
                                    bool isAddCloudDbCallBack = false;
                                    // The upload state machine runs InitialAcquisition, then the
                                    // upload, then CloudUploadCompleted, then UpdateFileInfo, then
                                    // LocalDbRollback. A record already at CloudUploadCompleted
                                    // skips the transfer and only retries the cloud update.
                                    if (syncData.SyncState == (int)FileSyncState.InitialAcquisition)
                                    {
                                        // The thumbnail paths are passed separately to the upload
                                        // call.
                                        string localThumbnail = syncData.LocalThumbnail;
                                        string cloudThumbnail = syncData.CloudThumbnail;
                                        //缩略图由云端生成时不上传
                                        bool isCloudCreateThumbnail = false;
                                        // When SyncCommon.IsMustHandleThumbnail says so, the
                                        // upload call is told the thumbnail is created in the
                                        // cloud.
                                        if (SyncCommon.IsMustHandleThumbnail(syncData))
                                        {
                                            isCloudCreateThumbnail = true;
                                        }
                                        // syncFileLength is passed by ref and is reset for each
                                        // batch, so it adds up across one batch's uploads.
                                        var uploadResult = cloudFileTransfer.UploadFile(bucketName, syncData.localPath, syncData.CloudPath, syncData.MD5, ref syncFileLength, syncData.IsFolder, 2, httpHelper.GetToken(), localThumbnail, cloudThumbnail, isCloudCreateThumbnail);
                                        // Only a successful, complete upload moves the record
                                        // forward.
                                        if (uploadResult.Success && uploadResult.ResultInfo.Complete)
                                        {
                                            // The state after a completed upload, before the cloud
                                            // is told about it.
                                            syncData.SyncState = (int)FileSyncState.CloudUploadCompleted;//上传完成
                                            // After upload the service id is the cloud path with
                                            // forward slashes.
                                            syncData.FileServiceId = syncData.CloudPath.Replace(@"\", "/");
                                            // CloudPath gets forward slashes too.
                                            syncData.CloudPath = syncData.CloudPath.Replace(@"\", "/");
                                            // The cloud is told about the file in the same
                                            // attempt.
                                            isAddCloudDbCallBack = true;
                                        }
                                        else
                                        {
                                            // A failed upload keeps InitialAcquisition and is not
                                            // written back; only an error object is logged.
                                            if (uploadResult.Error != null)
                                            {
                                                logger.Error(new Exception(uploadResult.Error.Message), "上传文件本地路径：" + syncData.localPath + "，文件上传失败");
                                            }
                                        }
                                    }
                                    else if(syncData.SyncState==(int)FileSyncState.CloudUploadCompleted)
                                    {
                                        //文件云端上传成功但后续处理异常时再次尝试回写
                                        isAddCloudDbCallBack = true;
                                    }
                                    // fileServiceId falls back to CloudPath when empty. The
                                    // library id and file group are sent so the cloud knows where
                                    // the file lives.
                                    if (isAddCloudDbCallBack)
                                    {
                                        //通用上传云端完成的参数
                                        var paramSend = new Dictionary<string, object>
                                        {
                                            { "userId", config.CurrentNexUser.UserId },
                                            { "tableName", syncData.TableName },
                                            { "dataId", syncData.DataId },
                                            { "fileServiceId", string.IsNullOrWhiteSpace(syncData.FileServiceId) ? syncData.CloudPath : syncData.FileServiceId },
                                            { "filePath", syncData.CloudPath },
                                            { "thumbnail", syncData.CloudThumbnail },
                                            { "libraryId", config.FileLibraryConfig.Id },//记录文件来自哪个库
                                            { "fileSize", syncData.FileSize },
                                            { "fileGroup", syncData.FileGroup }//记录文件属于哪个分组
                                        };
                                        // Only this call moves a record to LocalDbRollback.
                                        var updateResult = HttpWebHelper.Put<string>(baseUri + UpdateFileInfoApi,
                                        Newtonsoft.Json.JsonConvert.SerializeObject(paramSend), httpHelper.GetToken(), 60000);//设置时间为60秒

                                        // LocalDbRollback is the only state the batch write-back
                                        // picks up.
                                        if (updateResult.Success)
                                        {
                                            syncData.SyncState = (int)FileSyncState.LocalDbRollback;//文件上传完成的回调
                                        }
                                        else
                                        {
                                            // A failed update keeps CloudUploadCompleted, so a
                                            // later attempt repeats only this call.
                                            logger.Error(new Exception(updateResult.Error.Details), "【" + syncData.Id + "】文件上传完成后，回写云端数据失败：" + updateResult.Error.Message);
                                        }
                                    }
                                }
                                else if (syncData.SyncDirection == (int)SyncDirection.CloudSyncToLocal)
                                {
                                    // A download with no cloud path is marked and skipped.
                                    if (string.IsNullOrWhiteSpace(syncData.CloudPath))
                                    {
                                        syncData.SyncState = (int)FileSyncState.CloudPathIsNull;
                                        continue;
                                    }

                                    //超过尝试次数
                                    if (syncData.TrySyncNumber > 5)
                                    {
                                        // After five tries a download is marked failed; unlike
                                        // uploads, nothing is deleted on the cloud.
                                        syncData.SyncState = FileSyncState.CloudDownloadFailure.GetHashCode();
                                        continue;
                                    }
                                    // Only records in the initial state start a download.
                                    if (syncData.SyncState == (int)FileSyncState.InitialAcquisition)
                                    {
                                        //开始传输
                                        string localFilename = syncData.localPath;
                                        // A successful download goes straight to LocalDbRollback;
                                        // a failed one keeps its state.
                                        if (cloudFileTransfer.DownLoadFile(bucketName, localFilename, syncData.CloudPath, syncData.IsFolder, syncData.FileServiceId, httpHelper.GetToken(), true))
                                        {
                                            syncData.SyncState = (int)FileSyncState.LocalDbRollback;//下载完成
                                            // The result of the thumbnail download is not checked;
                                            // the record is already set to write back.
                                            if (SyncCommon.IsMustHandleThumbnail(syncData))
                                            {
                                                cloudFileTransfer.DownLoadFile(bucketName, syncData.LocalThumbnail, syncData.CloudThumbnail, isFolder: false, syncData.FileServiceId, httpHelper.GetToken(), true);
                                            }
                                            else
                                            {
                                                //图片类型的文件在本地生成缩略图
                                                if (!syncData.IsFolder && ImageUtils.IsImage(localFilename))
                                                {
                                                    // For images, a thumbnail is made next to the file,
                                                    // e.g. X\a.png with DataId 42 gives
                                                    // X\thumbnail42.jpg.
                                                    string saveData = Path.GetDirectoryName(localFilename);
                                                    // An existing LocalThumbnail path is kept; otherwise
                                                    // the default name is used.
                                                    if (string.IsNullOrWhiteSpace(syncData.LocalThumbnail))
                                                    {
                                                        syncData.LocalThumbnail = Path.Combine(saveData, string.Format("thumbnail{0}.jpg", syncData.DataId));
                                                    }
                                                    // The thumbnail is generated from the downloaded
                                                    // file itself.
                                                    ImageUtils.GetThumbnailImage(syncData.localPath, syncData.LocalThumbnail);
                                                }
                                            }
                                            // A downloaded config file queues a GlobalConfig reset
                                            // that runs after this batch's write-back.
                                            if (syncData.TableName == "system_config_ceph")
                                            {
                                                FileSyncCompletionCallBackList.Add(() =>
                                                {
                                                    //重置全局变量
                                                    GlobalConfig.ResetGlobalConfig();

                                                });
                                            }
                                        }
                                    }
                                    else if (syncData.SyncState == (int)FileSyncState.CloudDownloadCompleted)
                                    {
                                        // A record already downloaded only needs its local
                                        // write-back.
                                        syncData.SyncState = (int)FileSyncState.LocalDbRollback;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only the record id is logged, and the batch goes on with the
                                // next record.
                                logger.Error(ex, "文件同步记录：" + syncData.Id + "，文件同步失败");
                            }
                        }
                        #region 处理上传成功的记录并且做本地同步记录
                        // Only LocalDbRollback records are written back, under the library id.
                        // They leave BackgroundSyncFileCache, and the file callbacks run only when
                        // a batch wrote at least one record.
                        var writeBackRecords = needHandleDatas.Where(t => t.SyncState == FileSyncState.LocalDbRollback.GetHashCode()).ToList();
                        if (writeBackRecords != null && writeBackRecords.Count > 0)
                        {
                            // The write-back receives only finished records plus the current
                            // library id.
                            syncGeneralDao.WritBackLocalSyncFileInfo(writeBackRecords, config.FileLibraryConfig.Id);
                            var syncRecordIds = writeBackRecords.Select(t => t.Id);
                            //移除已经处理的文件同步记录
                            BackgroundSyncFileCache.RemoveAll(t => syncRecordIds.Contains(t.Id));

                            //文件同步完成后处理委托
                            foreach (var fileSyncCompletion in FileSyncCompletionCallBackList)
                            {
                                // Callbacks run only after something was written back in this
                                // batch.
                                fileSyncCompletion?.Invoke();
                            }
                            // Cleared so each callback runs once.
                            FileSyncCompletionCallBackList.Clear();
                        }
                        #endregion
                        // Example: with 65 records and a shortage at index 40, records 40 to 64
                        // are removed from the cache and re-queued, while records 30 to 39,
                        // already handled, are not.
                        if (spaceShortageRecord != null)
                        {
                            // The shortage record is found by reference in the full list, not only
                            // in the current batch.
                            var pendingRecords = currSyncRecords.SkipWhile(t => t != spaceShortageRecord).ToList();
                            var pendingIds = pendingRecords.Select(t => t.Id).ToList();
                            // Removing them from the cache first keeps their DataId from being
                            // filtered out when they come back.
                            BackgroundSyncFileCache.RemoveAll(t => pendingIds.Contains(t.Id));
                            // Re-queued records keep their TrySyncNumber.
                            pendingRecords.ForEach(t => { WaitSyncQueue.Enqueue(t); });
                            // No further batches run in this pass.
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged only; any records not yet handled stay in BackgroundSyncFileCache.
                    logger.Error(ex, string.Format("用户：{0}，{1}，文件同步出错，同步时间：{2}！", config.CurrentNexUser.UserId, config.CurrentNexUser.UserName, syncDateTime));
                }
            }
            catch (Exception ex)
            {
                // Failures before the batch loop are logged and rethrown; the finally block still
                // runs.
                logger.Error(ex, string.Format("用户：{0}，{1}，文件同步出错，同步时间：{2}！", config.CurrentNexUser.UserId, config.CurrentNexUser.UserName, syncDateTime));
                // This rethrow reaches whatever invoked the file pass handler.
                throw ex;
            }
            finally
            {
                // After the queue has been drained, the patient ids shrink to what is still queued
                // or held by the task center.
                HandleSyncPatientIds(null,false);

                // 离开临界区，执行完以后一定要释放
                Monitor.Exit(fileSyncLock);
            }
        }

        #endregion

        #region  工具方法

        /// <summary>
        /// 处理同步的患者
        /// </summary>
        public static void HandleSyncPatientIds(List<string> patientIds = null, bool isClearStructSyncPatients = false)
        {
            // A single lock covers the three static patient lists. The message at the end is sent
            // after the lock is released.
            lock (handlePatientSyncLock)
            {
                try
                {
                    //清除上一次的文件处理的患者同步记录
                    SyncFilePatientIds.Clear();
                    var queueCount = WaitSyncQueue.Count;
                    //获取本次处理的操作队列
                    var currSyncRecords = SyncCommon.QueueAllPeek(WaitSyncQueue);
                    // Queued records are read without removal, and patients with files still in
                    // the task center cache are added.
                    SyncFilePatientIds.AddRange(currSyncRecords.Select(t => t.PatientId));
                    SyncFilePatientIds.AddRange(SyncToTaskCenter.TaskCenterSyncFileCache.Select(t => t.Value.PatientId));
                    // Duplicate patient ids are removed before the lists are combined.
                    SyncFilePatientIds = SyncFilePatientIds.Distinct().ToList();
                    //清除前台结构同步当前患者
                    if (isClearStructSyncPatients)
                    {
                        // Clearing wins: when the flag is true, any patientIds passed in are
                        // ignored.
                        SyncStructPatientIds.Clear();
                    }
                    else if (patientIds != null && patientIds.Count > 0)
                    {
                        // Struct-sync patients accumulate across calls until a clear.
                        SyncStructPatientIds = SyncStructPatientIds.Concat(patientIds).Distinct().ToList();

                    }
                    // A new list replaces the old reference, e.g. struct [p1,p2] and file [p2,p3]
                    // give [p1,p2,p3].
                    currSyncPatientIds = SyncStructPatientIds.Concat(SyncFilePatientIds).Distinct().ToList();
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed, and the message is still sent.
                    logger.Error(ex, string.Format("用户：{0}，{1}，处理同步患者出错，时间：{2}！", config.CurrentNexUser.UserId, config.CurrentNexUser.UserName, DateTime.Now));
                }
            }
            // The message carries the current list reference, read outside the lock.
            MessageCenter.Messenger.SendMessage("syncPatientUpdate", CurrSyncPatientIds);
        }

        /// <summary>
        /// 去处不安全数据
        /// </summary>
        /// <param name="sourceData">源数据</param>
        private System.Data.DataTable RemoveUnsafeData(System.Data.DataTable sourceData)
        {
            // An empty table is returned unchanged.
            if (sourceData.Rows.Count <= 0)
            {
                return sourceData;
            }
            //去除管理员创建的数据
            var unsafeData = sourceData.AsEnumerable().Where(t => t["create_user_id"].ToString() != "admin");
            // Example: creators admin, u1, u2 give two rows. All-admin input gives an empty clone
            // with the same columns, which serializes as an empty array.
            if (unsafeData == null || unsafeData.Count() <= 0)
            {
                // Clone keeps the columns with no rows.
                sourceData = sourceData.Clone();
            }
            else
            {
                // The remaining rows are copied into a new table.
                sourceData = unsafeData.CopyToDataTable();
            }
            // The caller serializes whichever table this returns.
            return sourceData;
        }

        /// <summary>
        /// 处理文件类型的表数据以及文件传输
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="sourceRowList">源数据行集合</param>
        /// <param name="destRowList">目的数据行集合</param>
        /// <param name="pathField">路径字段</param>
        /// <param name="isThumbnail">是否处理缩略图字段</param>
        /// <param name="isAdd">是否新增</param>
        /// <param name="syncDirection">本次同步方向</param>
        /// <param name="currSyncTime">当前同步时间</param>
        /// <param name="fileSyncRecords">文件处理记录</param>
        /// <param name="cloudBusinessPatientRelation">云端的业务数据患者关系</param>
        /// <param name="localBusinessPatientRelation">客户端的业务数据患者关系</param>
        /// <param name="isOccupiedSpace">是否与空间占用相关</param>
        /// <param name="fileSizeField">文件大小字段</param>
        /// <param name="overriteFieldVal">覆盖字段值</param>
        /// <param name="notSyncNotChangedFields">文件不同步的情况下不变的字段</param>
        private void HandleFileSyncTableDataV2(string tableName, ref List<DataRow> sourceRowList, List<DataRow> destRowList, string pathField, bool isThumbnail, bool isAdd, int syncDirection, DateTime currSyncTime, ref List<FileSyncRecord> fileSyncRecords, Dictionary<string, string> cloudBusinessPatientRelation = null, Dictionary<string, Dictionary<string, string>> localBusinessPatientRelation = null, bool isOccupiedSpace = true, string fileSizeField = "", Dictionary<string, object> overriteFieldVal = null, List<string> notSyncNotChangedFields = null)
        {
            // Without a path field, no row is touched and no record is made.
            if (string.IsNullOrWhiteSpace(pathField))
            {
                return;
            }
            //路径为空时不记录错误的表
            List<string> fileResumeTables = new List<string> { "file_ips_expansion", "system_config_ceph" };
            //遍历全部表记录
            foreach (var sourceRow in sourceRowList)
            {
                // md5 decides whether a file must move; id links the file record to its row.
                var sourceMD5 = sourceRow["md5"].ToString();
                var dataId = sourceRow["id"].ToString();
                // It stays null for add passes, which have no destination rows.
                DataRow destRow = null;
                //是否进行文件处理，存在两种情况：1、两边都没有，2、两边有数据但MD5不一致
                bool isFileHandle = true;
                //源数据新增的记录不需要进程判断
                if (!isAdd)
                {

                    // For edit passes the destination row is matched by id, and with no match the
                    // file is handled.
                    destRow = destRowList.Where(t => t["id"].ToString() == dataId).FirstOrDefault();
                    //被删除的文件不需要做处理
                    if (sourceRow["is_delete"].ToString() != "0")
                    {
                        // Deleted source rows make no file record, though their file columns are
                        // still taken from the destination below.
                        isFileHandle = false;
                    }
                    else if (destRow != null)
                    {
                        //数据保持一致时没有改变不存在文件处理
                        if (sourceMD5.ToLower() == destRow["md5"].ToString().ToLower())
                        {
                            // md5 values are compared case-insensitively, so equal hashes move no
                            // file.
                            isFileHandle = false;
                        }
                    }
                }
                // Past this point, exactly one file record is created for the row unless its path
                // is empty.
                if (isFileHandle)
                {
                    //文件组
                    var fileGroup = (int)FileGroup.Files;
                    //文件夹类或服务文件的父Id
                    string folderOrServiceFileRootPath = "";
                    //文件夹类记录判断要用的变量
                    string businessGroupRelation = "";
                    //是否文件夹类子文件
                    bool isFolderChildFile = false;
                    // Detail rows carry their file group and parent; folder and service-file
                    // groups count as folder-child files.
                    if (tableName == "file_detail_info")
                    {
                        // The same group value decides isFolderChildFile and fileGroup.
                        isFolderChildFile = IsFolderChildFileVerifyFileGroup(Convert.ToInt32(sourceRow["file_group"]));
                        // fileGroup is stored on the record as it is.
                        fileGroup = Convert.ToInt32(sourceRow["file_group"]);
                        // The parent_id ends up in the record's ParentId.
                        folderOrServiceFileRootPath = sourceRow["parent_id"].ToString();
                        if (isFolderChildFile)
                        {
                            // For folder-child rows the parent id also becomes the business group
                            // relation.
                            businessGroupRelation = sourceRow["parent_id"].ToString();
                        }
                    }
                    //处理本次需要同步的数据(将本地文件数据均放于优先队列)
                    string localPath = "";
                    // The paths start empty, so a row whose direction matches neither branch gets
                    // a record with empty paths.
                    string cloudPath = "";
                    string localThumbnail = "";
                    string cloudThumbnail = "";
                    // Left at zero when no size field is given.
                    decimal fileSize = 0;
                    FileSyncRecord fileSyncRecord;
                    // For uploads the local path comes from the row and the cloud path is built
                    // below.
                    if (syncDirection == (int)SyncDirection.LocalSyncToCloud)
                    {
                        //本地路径
                        localPath = sourceRow[pathField].ToString();
                        //本地路径为空则不同步和处理
                        if (string.IsNullOrWhiteSpace(localPath))
                        {
                            // Empty paths in file_ips_expansion and system_config_ceph are skipped
                            // without a log. The continue also skips the column handling at the
                            // end of the loop, so the row keeps its own values.
                            if (fileResumeTables.Contains(tableName))
                            {
                                // No record and no column change for this row.
                                continue;
                            }
                            logger.Error("本地同步至云端，同步表" + tableName + "的数据id" + dataId + "的文件，本地文件路径为空无法同步");
                            // Other tables log the skip, with the same column effect.
                            continue;
                        }
                        //云端路径用户Id+年月+记录主键Id
                        var sourceCloudDirPath = string.Format("{0}/{1:yyyyMM}/{2}", config.CurrentNexUser.UserId, DateTime.Now, dataId);

                        // Example: user u1, row 7, md5 abc, file x.jpg gives
                        // u1/<yyyyMM>/7/abc.jpg. Other tables keep the file name, and folder
                        // children keep their local path for HandleFolderChildFilePath to rewrite.
                        if (isFolderChildFile)
                        {
                            // Folder-child records keep the local path here.
                            cloudPath = localPath;
                        }
                        else if(tableName== "file_detail_info")
                        {
                            //排除特殊字符
                            sourceRow["filename"]= SyncCommon.RemoveUnusualChar(sourceRow["filename"].ToString());
                            // The extension comes from the row's path column, and the md5 is used
                            // as the file name.
                            var extension = Path.GetExtension(sourceRow["path"].ToString());
                            cloudPath = string.Format("{0}/{1}{2}", sourceCloudDirPath, sourceRow["md5"], extension);
                        }
                        else
                        {
                            // Other tables keep the local file name under the directory for this
                            // data id.
                            cloudPath = sourceCloudDirPath + "/" + Path.GetFileName(localPath);
                        }
                        //缩略图路径

                        if (isThumbnail)
                        {
                            // An empty thumbnail stays empty on both sides.
                            localThumbnail = sourceRow["thumbnail"].ToString();
                            if (string.IsNullOrWhiteSpace(localThumbnail))
                            {
                                // No cloud thumbnail is set when the local one is empty.
                                cloudThumbnail = "";
                            }
                            else if (isFolderChildFile)
                            {
                                // Folder-child thumbnails are rewritten later along with their
                                // paths.
                                cloudThumbnail = localThumbnail;
                            }
                            else
                            {
                                // Path.Combine may join with a backslash, which is then turned
                                // into a forward slash.
                                cloudThumbnail = Path.Combine(sourceCloudDirPath, Path.GetFileName(localThumbnail)).Replace("\\", "/");
                            }

                        }
                        //计算文件大小
                        if (!string.IsNullOrWhiteSpace(fileSizeField))
                        {
                            // Convert.ToDecimal reads the size column, e.g. file_size.
                            fileSize = Convert.ToDecimal(sourceRow[fileSizeField]);
                        }

                    }
                    else if (syncDirection == (int)SyncDirection.CloudSyncToLocal)
                    {
                        // For downloads the cloud path comes from the row and the local path is
                        // built below.
                        cloudPath = sourceRow[pathField].ToString();
                        if (string.IsNullOrWhiteSpace(cloudPath))
                        {
                            if (fileResumeTables.Contains(tableName))
                            {
                                // Same silent skip for the two tables, with the same column
                                // effect.
                                continue;
                            }
                            logger.Error(new Exception("云端文件路径为空无法同步"), "云端同步至本地，同步表" + tableName + "的数据id" + dataId + "的文件");
                            // Other tables log the skip.
                            continue;
                        }
                        // Local files go under DataStoragePath/user/yyyyMM/dataId;
                        // CreateFileSyncRecordData turns the slashes into backslashes.
                        string sourceLocalDirPath = string.Format("{0}/{1}/{2:yyyyMM}/{3}", config.DataStoragePath, config.CurrentNexUser.UserId, DateTime.Now,dataId);
                        if (isFolderChildFile)
                        {
                            // Folder children keep the cloud path for now;
                            // HandleFolderChildFilePath later sets the real local path or clears
                            // it.
                            localPath = cloudPath;
                        }
                        else
                        {
                            // The file name is kept under the directory for this data id.
                            localPath = sourceLocalDirPath + "/" + Path.GetFileName(cloudPath);
                        }
                        if (isThumbnail)
                        {

                            // The thumbnail column holds the cloud thumbnail path.
                            cloudThumbnail = sourceRow["thumbnail"].ToString();

                            if (string.IsNullOrWhiteSpace(cloudThumbnail))
                            {
                                // No local thumbnail is set when the cloud one is empty.
                                localThumbnail = "";
                            }
                            else if (isFolderChildFile)
                            {
                                // Folder-child thumbnails are also rewritten later.
                                localThumbnail = cloudThumbnail;

                            }
                            else
                            {
                                // The slashes are turned into backslashes for the local thumbnail
                                // path.
                                localThumbnail = Path.Combine(sourceLocalDirPath, Path.GetFileName(cloudThumbnail)).Replace("/", "\\");
                            }
                        }
                        //计算文件大小
                        if (!string.IsNullOrWhiteSpace(fileSizeField))
                        {
                            // The same size rule as for uploads.
                            fileSize = Convert.ToDecimal(sourceRow[fileSizeField]);
                        }
                    }
                    // The service id is passed empty, and parent_id goes to ParentId, which
                    // HandleFolderChildFilePath reads.
                    fileSyncRecord = CreateFileSyncRecordData(cloudBusinessPatientRelation, localBusinessPatientRelation, sourceMD5, localPath, cloudPath, "", dataId, tableName, syncDirection, currSyncTime, fileGroup, localThumbnail, cloudThumbnail, isFolderChildFile, "", isOccupiedSpace, fileSize, folderOrServiceFileRootPath, "", businessGroupRelation);
                    // Detail downloads keep the source library id on the record.
                    if (tableName == "file_detail_info" && syncDirection == (int)SyncDirection.CloudSyncToLocal)
                    {
                        //记录文件所在库的Id（便于恢复网络重连同步或者程序重启同步）
                        fileSyncRecord.FileLibraryId = sourceRow["file_library_id"].ToString();
                    }
                    // Appended to the list shared across tables.
                    fileSyncRecords.Add(fileSyncRecord);
                    //如果文件类型的数据是含子文件的类型，那么记录详情表中的业务关系Id
                    if (tableName == "file_detail_info")
                    {
                        if (IsFolderChildFileVerifyFileGroup(fileGroup))
                        {
                            // Sets BusinessGroupRelation on the record just added, from the same
                            // parent_id.
                            fileSyncRecords.Last().BusinessGroupRelation = sourceRow["parent_id"].ToString();
                        }
                    }
                }
                else if (tableName == "file_detail_info" && syncDirection == (int)SyncDirection.LocalSyncToCloud)
                {
                    //排除特殊字符
                    sourceRow["filename"] = SyncCommon.RemoveUnusualChar(sourceRow["filename"].ToString());
                }

                // Add passes blank the path and thumbnail columns and apply the overrides, so the
                // receiving side gets no file location in the row.
                if (isAdd)
                {
                    //新增的数据清空特殊字段的值
                    sourceRow[pathField] = "";
                    // The thumbnail is blanked only when thumbnails are handled.
                    if (isThumbnail)
                    {
                        sourceRow["thumbnail"] = "";
                    }
                    //需要覆盖的字段值
                    if (overriteFieldVal != null)
                    {
                        // Each override sets one column to a fixed value.
                        foreach (var e in overriteFieldVal)
                        {
                            sourceRow[e.Key] = e.Value;
                        }
                    }
                }
                else
                {
                    // Edit passes always take the destination's path, thumbnail and listed fields,
                    // so the file columns change only through file records and never through the
                    // row data.
                    sourceRow[pathField] = destRow[pathField];
                    if (isThumbnail)
                    {
                        // The destination's thumbnail replaces the source value.
                        sourceRow["thumbnail"] = destRow["thumbnail"];
                    }
                    // Fields such as fileservice_id are taken from the destination too.
                    if (notSyncNotChangedFields != null)
                    {
                        foreach(var fieldName in notSyncNotChangedFields)
                        {
                            // Each listed field is copied as it is.
                            sourceRow[fieldName] = destRow[fieldName];
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 获取文件夹的大小
        /// </summary>
        /// <param name="dirPath">文件的目录</param>
        /// <returns>文件夹的大小(字节)</returns>
        public static long GetDirectoryLength(string dirPath)
        {
            //判断文件夹是否存在
            if (!Directory.Exists(dirPath))
                return 0;
            // Sums file sizes in bytes, recursing into subdirectories. A missing directory counts
            // as 0, e.g. a.bin of 100 bytes plus sub\b.bin of 50 bytes gives 150.
            long len = 0;
            //定义一个DirectoryInfo对象
            DirectoryInfo di = new DirectoryInfo(dirPath);
            //通过GetFiles方法,获取di目录中的所有文件的大小
            foreach (FileInfo fi in di.GetFiles())
            {
                // Only the files directly in this directory are counted here.
                len += fi.Length;
            }
            //获取di中所有的文件夹,并存到一个新的对象数组中,以进行递归
            DirectoryInfo[] dis = di.GetDirectories();
            // Each subdirectory's total is added through recursion.
            if (dis.Length > 0)
            {
                for (int i = 0; i < dis.Length; i++)
                {
                    // The full path keeps the recursion pointing at the right folder.
                    len += GetDirectoryLength(dis[i].FullName);
                }
            }
            //返回文件夹大小的字节数
            return len;
        }

        /// <summary>
        /// 计算文件或文件夹大小
        /// </summary>
        /// <param name="sourceRow">当前表数据</param>
        /// <param name="destRow">计算的目的数据</param>
        private void CalculateCloudSpace(DataRow sourceRow, DataRow destRow)
        {
            // Only called for file_info upload edits that keep the cloud's file columns, i.e.
            // equal md5 or deleted locally. Bad or missing data is ignored.
            try
            {
                //本地是否已经删除
                string isDeleteLocal = sourceRow["is_delete"].ToString();
                //云端是否已经删除
                string isDeletedRemote = destRow["is_delete"].ToString();
                //如果本地未删除且云端删除了那么就累加云端所占有空间的大小
                if (isDeleteLocal == "0" && isDeletedRemote != "0")
                {
                    // Example: local is_delete "0", cloud "1", cloud file_size 2048 adds 2048 to
                    // the amount sent with the next upload.
                    decimal fileSize = Convert.ToDecimal(destRow["file_size"]);
                    // The total is sent as cloudSpaceUsage and reset after a successful upload.
                    writeBackCloudSpaceSize += fileSize;
                }
            }
            catch (Exception)
            {
                //数据不完整则忽略
            }
        }

        /// <summary>
        /// 显示提示框
        /// </summary>
        /// <param name="msg">消息</param>
        private void ShowAlertMsg(string msg)
        {
            // The alert is sent through the message center with a fixed title.
            var param = new System.Collections.Generic.Dictionary<string, string>() { { "title", "提示" }, { "msg", msg } };
            // Listeners of showAlertMessage display the text.
            MessageCenter.Messenger.SendMessage("showAlertMessage", param);
        }

        /// <summary>
        /// 文件夹类文件语义判断
        /// </summary>
        /// <param name="fileGroup">文件分组号</param>
        private bool IsFolderChildFileVerifyFileGroup(int fileGroup)
        {
            // Folder and ServiceFile group values mark folder-child files. An enum's GetHashCode
            // returns its underlying value, so the check works on raw ints.
            List<int> folderChildFileFileGroup = new List<int>()
                {
                    FileGroup.Folder.GetHashCode(),
                    FileGroup.ServiceFile.GetHashCode()
                };
            // Any other group value returns false.
            return folderChildFileFileGroup.Contains(fileGroup);
        }

        /// <summary>
        /// 处理文件信息行
        /// </summary>
        /// <param name="sourceRows">源行</param>
        /// <param name="descRows">目的行</param>
        /// <param name="syncDirection">同步方向</param>
        private void HandleFileInfoRow(ref List<DataRow> sourceRows, List<DataRow> descRows = null, int syncDirection = 0)
        {
            // With no destination rows, all file columns are blanked. With destination rows, each
            // row is matched by id. No file records are created.
            foreach (DataRow sourceRow in sourceRows)
            {
                // The add path: filenames are cleaned and the file columns cleared. Downloads also
                // get file_sync_state 2.
                if (descRows == null)
                {
                    sourceRow["filename"]=SyncCommon.RemoveUnusualChar(sourceRow["filename"].ToString());
                    sourceRow["path"] = "";
                    sourceRow["fileservice_id"] = "";
                    sourceRow["thumbnail"] = "";
                    sourceRow["file_size"] = 0;
                    if (syncDirection == (int)SyncDirection.CloudSyncToLocal)
                    {
                        // Only CloudSyncToLocal adds set this state.
                        sourceRow["file_sync_state"] = 2;
                    }
                }
                else
                {
                    //有可能存在不同步的情况采用目的行的值
                    var destRow = descRows.FirstOrDefault(t => t["id"].ToString() == sourceRow["id"].ToString());
                    // A missing destination, or a live row with a different md5, blanks the file
                    // columns.
                    if (destRow == null || (sourceRow["is_delete"].ToString() == "0" && sourceRow["md5"].ToString().ToLower() != destRow["md5"].ToString().ToLower()))
                    {
                        // Filenames are cleaned only when the columns are blanked.
                        sourceRow["filename"] = SyncCommon.RemoveUnusualChar(sourceRow["filename"].ToString());
                        sourceRow["path"] = "";
                        sourceRow["fileservice_id"] = "";
                        sourceRow["thumbnail"] = "";
                        sourceRow["file_size"] = 0;
                    }
                    else
                    {
                        // Otherwise filename, path, fileservice_id and thumbnail all come from the
                        // destination.
                        sourceRow["filename"] = destRow["filename"];
                        sourceRow["path"] = destRow["path"];
                        sourceRow["fileservice_id"] = destRow["fileservice_id"];
                        sourceRow["thumbnail"] = destRow["thumbnail"];
                        //本地同步至云端时计算云端空间占用的变化
                        if (syncDirection == (int)SyncDirection.LocalSyncToCloud)
                        {
                            // Only uploads count cloud space.
                            CalculateCloudSpace(sourceRow, destRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 处理文件夹类文件的路径关系
        /// </summary>
        /// <param name="localFolderPathAndDetailIdRelation">本地文件夹类的路径关系</param>
        /// <param name="cloudFolderPathAndDetailIdRelation">来自云端的业务数据表Id-文件夹类本地路径详情关系</param>
        /// <param name="fileSyncRecords">文件同步记录</param>
        private void HandleFolderChildFilePath(Dictionary<string, string> localFolderPathAndDetailIdRelation, Dictionary<string, string> cloudFolderPathAndDetailIdRelation, ref List<FileSyncRecord> fileSyncRecords)
        {
            // Only detail records of folder-type files are changed. Their paths are moved under a
            // per-parent root for the target side.
            foreach (var fileSyncRecord in fileSyncRecords)
            {
                //只处理文件详情表中含子文件的数据
                if (fileSyncRecord.TableName != "file_detail_info" || (!fileSyncRecord.IsFolderChildFile))
                {
                    // Every other record is left exactly as it is.
                    continue;
                }
                // The data id is used unless the group is a folder type, in which case the parent
                // id names the root.
                string sourceParentId = fileSyncRecord.DataId;
                //文件夹类文件使用父Id
                if (IsFolderChildFileVerifyFileGroup(fileSyncRecord.FileGroup.GetHashCode()))
                {
                    //提取出业务Id
                    sourceParentId = fileSyncRecord.ParentId;
                }

                //客户端同步至云端
                if (fileSyncRecord.SyncDirection == ((int)SyncDirection.LocalSyncToCloud))
                {
                    // Uploads with a known local folder path get their cloud path and thumbnail
                    // rebased under user/yyyyMM/parent. Without an entry, they keep the cloud path
                    // set earlier.
                    if (localFolderPathAndDetailIdRelation.TryGetValue(fileSyncRecord.DataId, out string localFolderPath))
                    {
                        // The folder's cloud root for this month and parent.
                        var sourceCloudDirPath = string.Format("{0}/{1:yyyyMM}/{2}", config.CurrentNexUser.UserId, DateTime.Now, sourceParentId);
                        // The local path is rebased from the local folder onto the cloud root.
                        fileSyncRecord.CloudPath = CloudFileTransfer.LocalPathToCloudPath(fileSyncRecord.localPath, localFolderPath, sourceCloudDirPath);
                        // The thumbnail is rebased the same way.
                        fileSyncRecord.CloudThumbnail = CloudFileTransfer.LocalPathToCloudPath(fileSyncRecord.LocalThumbnail, localFolderPath, sourceCloudDirPath);
                        fileSyncRecord.FolderRoot = sourceCloudDirPath;//文件夹类文件的根路径
                    }
                }
                //云端同步至客户端
                else if (fileSyncRecord.SyncDirection == ((int)SyncDirection.CloudSyncToLocal))
                {
                    //本地文件夹类的根保存路径
                    var sourceLocalDirPath = string.Format("{0}/{1}/{2:yyyyMM}/{3}", config.DataStoragePath, config.CurrentNexUser.UserId, DateTime.Now, sourceParentId);
                    // Downloads with a known cloud folder path get their local path rebased under
                    // the root, and a missing thumbnail defaults to thumbnail.jpg in the root.
                    if (cloudFolderPathAndDetailIdRelation.TryGetValue(fileSyncRecord.DataId, out string cloudFolderPath))
                    {
                        // The cloud path is rebased from the cloud folder onto the local root.
                        fileSyncRecord.localPath = CloudFileTransfer.CloudPathToLocalPath(fileSyncRecord.CloudPath, cloudFolderPath, sourceLocalDirPath);
                        if (string.IsNullOrWhiteSpace(fileSyncRecord.CloudThumbnail))
                        {
                            // An empty cloud thumbnail gives the fixed default name.
                            fileSyncRecord.LocalThumbnail = Path.Combine(sourceLocalDirPath, "thumbnail.jpg");

                        }
                        else
                        {
                            // Otherwise the thumbnail is rebased the same way.
                            fileSyncRecord.LocalThumbnail = CloudFileTransfer.CloudPathToLocalPath(fileSyncRecord.CloudThumbnail, cloudFolderPath, sourceLocalDirPath);
                        }
                        // The root is stored on the record.
                        fileSyncRecord.FolderRoot = sourceLocalDirPath;//文件夹类文件的根路径

                    }
                    //本地保存路径必须位于文件夹类的根保存路径之内
                    if (!IsPathInsideFolder(fileSyncRecord.localPath, sourceLocalDirPath))
                    {
                        // Clearing the path makes the file pass skip this record.
                        fileSyncRecord.localPath = "";
                    }
                    // A thumbnail outside the root falls back to the default.
                    if (!string.IsNullOrWhiteSpace(fileSyncRecord.LocalThumbnail) && !IsPathInsideFolder(fileSyncRecord.LocalThumbnail, sourceLocalDirPath))
                    {
                        // The default sits directly in the root.
                        fileSyncRecord.LocalThumbnail = Path.Combine(sourceLocalDirPath, "thumbnail.jpg");
                    }
                }
            }
        }

        /// <summary>
        /// 判断路径是否位于指定文件夹之内
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="folder">文件夹</param>
        private static bool IsPathInsideFolder(string path, string folder)
        {
            // An empty path is never inside anything.
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }
            // Invalid path characters throw inside the try and give false.
            try
            {
                // GetFullPath resolves segments like "..", and trailing separators are trimmed.
                var root = Path.GetFullPath(folder).TrimEnd('\\', '/');
                // The candidate path is normalized the same way.
                var full = Path.GetFullPath(path).TrimEnd('\\', '/');
                // The folder itself counts as inside. Adding the separator stops C:\a\b from
                // matching C:\a\bc, and case is ignored.
                return string.Equals(full, root, StringComparison.OrdinalIgnoreCase)
                    || full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any path that fails to normalize is treated as outside.
                return false;
            }
        }
        #endregion
    }
}

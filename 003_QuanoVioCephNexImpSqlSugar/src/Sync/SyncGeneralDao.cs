/*
 * Reads, compares and writes the business rows that take part in synchronising patients, stages
 * and files, using SQL built from table names plus SqlSugar queries. Most methods work through the
 * inherited DB client. HandleLocalSyncData and WritBackLocalSyncFileInfo instead build their own
 * client over two connections: config "0" on AppConfigHelper.DataBaseConnect for business tables,
 * and config "1" on AppConfigHelper.LocalDataBaseConnect for the TableSyncRecord and
 * SyncExtensionInfo bookkeeping. The reading methods collect changed rows per table and time
 * window, and the comparing methods sort rows by updatetime. The applying methods write inserts,
 * edits, bookkeeping and file locations inside transactions. The static order lists and column
 * dictionaries are shared by every instance and decide which columns an insert or an edit leaves
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;
using Newtonsoft.Json;
using QuanoVio.CephNex.Common.Helper;
using SqlSugar;
using NLog;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephNex.LocalEntity;
using TordaVan.Entity;
using QuanoVio.CephNex.Constans.Helper;
using QuanoVio.CephPro.Entity;
using System.ComponentModel;
using QuanoVio.CephNex.LocalEntity.Sync;
using QuanoVio.CephPro.EntityDTO;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephPro.Entity.PatientManage;

namespace QuanoVio.CephNex.ImpSqlSugar.Sync
{
    public class SyncGeneralDao : DataBaseContext
    {
        /// <summary>
        /// Used as config "0" (business tables) in the two-connection clients built by
        /// HandleLocalSyncData and WritBackLocalSyncFileInfo.
        /// </summary>
        private string connectionString = AppConfigHelper.DataBaseConnect;
        /// <summary>
        /// Used as config "1" in the same two-connection clients; that connection receives the
        /// TableSyncRecord and SyncExtensionInfo updates.
        /// </summary>
        private string onlyLocalConnectionString = AppConfigHelper.LocalDataBaseConnect;
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Entity names compared against nameof(...) in WriteBackFileBusinessData to fix the order
        /// of its upserts; only the StageFiles, FileInfo, FileDetailInfo, PatientFiles and
        /// FileIpsExpansion entries have a branch there, so the others are passed over.
        /// </summary>
        public static List<string> BusinessDataEntityInsertOrder = new List<string>()
        {
            nameof(Patient),
            nameof(DoctorPatient),
            nameof(PatientTags),
            nameof(Stage),
            nameof(StageFiles),
            nameof(FileInfo),
            nameof(FileDetailInfo),
            nameof(PatientFiles),
            nameof(FileIpsExpansion)
        };

        /// <summary>
        /// Table-name counterpart of BusinessDataEntityInsertOrder in the same order, with each
        /// parent ahead of the rows that point at it, e.g. Stage before StageFiles and FILE_INFO
        /// before FILE_DETAIL_INFO, whose rows carry StageId and ParentId.
        /// </summary>
        public static List<string> BusinessDataInsertOrder = new List<string>() {
            SysTableName.PATIENT,
            SysTableName.DoctorPatient,
            SysTableName.PatientTags,
            SysTableName.Stage,
            SysTableName.StageFiles,
            SysTableName.FILE_INFO,
            SysTableName.FILE_DETAIL_INFO,
            SysTableName.PatientFiles,
            SysTableName.FileIpsExpansion
        };

        /// <summary>
        /// Per table, the columns left out when HandleLocalSyncData applies edited rows, so the
        /// target keeps its own file locations, sizes and sync states; a table not listed here has
        /// every column of the edited row written.
        /// </summary>
        private static Dictionary<string, List<string>> FileRelatedTableFieldDic = new Dictionary<string, List<string>> {
            { SysTableName.FILE_INFO,new List<string>{ "path","fileservice_id","thumbnail","file_library_id","file_size","file_sync_state","is_mosaic", "LocalMosaicThumbnail", "LocalMosaicPath" }},
            { SysTableName.FILE_DETAIL_INFO,new List<string>{ "path","fileservice_id","thumbnail","file_library_id","file_size","file_sync_state" }},
            { SysTableName.FileIpsExpansion,new List<string>{ "history_path" }},
            { SysTableName.SYSTEM_CONFIG_CEPH,new List<string>{ "report_logo_path"}},
            { SysTableName.PATIENT,new List<string>{ "avatar"}},
        };

        /// <summary>
        /// Columns left out of the INSERT when HandleLocalSyncData adds rows to the file-info
        /// table; only that table is listed, so every other added row is inserted with all its
        /// columns.
        /// </summary>
        private static Dictionary<string, List<string>> IgnoreFieldForAdd = new Dictionary<string, List<string>>
        {
            { SysTableName.FILE_INFO, new List<string>{ "is_mosaic", "LocalMosaicThumbnail", "LocalMosaicPath" }},
        };

        public static readonly List<int> FileDetailNoWriteBackFileSize = new List<int>
        {
            (int)FileGroup.七天白名单文件,(int)FileGroup.筋膜生信
        };

        #region 集成同步处理

        /// <summary>
        /// Releases the inherited DB client; the two-connection clients created inside
        /// HandleLocalSyncData and WritBackLocalSyncFileInfo are separate local objects and are not
        /// touched here.
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }
        /// <summary>
        /// 获取当前表、用户、时间范围的数据
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="userId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string tableName, string userId, DateTime startTime, DateTime endTime, bool isFilterSync = false)
        {
            // tableName goes into the SQL text unchanged, so it must be a table name with
            // create_user_id and updatetime columns. Rows belong to the user or to 'admin', and
            // the window is open at the start and closed at the end: with windows (09:00, 10:00]
            // and (10:00, 11:00], a row updated at exactly 10:00 is returned only by the first.
            string sql = "select * from " + tableName +
                            " where create_user_id in (@userId, 'admin')" +
                            " and updatetime > @startTime and updatetime <= @endTime";

            // With isFilterSync set, only rows flagged is_synchro = 1 are returned.
            if (isFilterSync)
            {
                sql += " and is_synchro = 1";
            }

            // A null result from the query becomes an empty DataTable, so callers can iterate
            // without a null check.
            return DB.Ado.GetDataTable(sql, new List<SugarParameter> {
                   new SugarParameter("@userId", userId),
                   new SugarParameter("@startTime", startTime),
                   new SugarParameter("@endTime", endTime)
                }) ?? new DataTable();
        }

        /// <summary>
        /// 获取当前用户存在的ids
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public List<string> GetDataIds(string tableName, string userId, DateTime? startTime = null, DateTime? endTime = null, bool isFilterSync = false)
        {
            // Same owner rule as GetDataTable, but only ids are read and the time window is
            // optional.
            string sql = "select id from " + tableName +
                                " where create_user_id in (@userId, 'admin')";

            // Both bounds must be given for any time filter; if either is null, ids of every
            // updatetime come back. The dates are written into the SQL as text to the second, so a
            // fractional part is dropped, e.g. 10:00:05.900 becomes 10:00:05.
            if (startTime != null && endTime != null)
            {
                sql += string.Format(" and updatetime > '{0:yyyy-MM-dd HH:mm:ss}' and updatetime <= '{1:yyyy-MM-dd HH:mm:ss}'", startTime, endTime);
            }

            if (isFilterSync)
            {
                sql += " and is_synchro = 1";
            }

            // Only @userId is bound as a parameter here; a null result becomes an empty list.
            return DB.Ado.SqlQuery<string>(sql, new List<SugarParameter> { new SugarParameter("@userId", userId) }) ?? new List<string>();
        }

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetServiceDate()
        {
            // Delegates to the inherited ServerDate.
            return ServerDate();
        }

        /// <summary>
        /// 处理本地数据
        /// </summary>
        /// <param name="localAddDataTables"></param>
        /// <param name="localEditDataTables"></param>
        /// <returns></returns>
        public bool HandleLocalSyncData(List<DataTable> localAddDataTables, List<DataTable> localEditDataTables, List<string> delSyncTables, List<TableSyncRecord> addTableSyncRecords,
            List<FileSyncRecord> fileSyncRecords, List<string> mustSyncPatientIds, DateTime syncDateTime, string userId, List<string> syncExtensionIds, out bool isRefreshPatientList, List<string> writeFileStateIds, List<string> writeDetailFileStateIds)
        {
            // Assigned first because it is an out parameter; it turns true as soon as an edited
            // patient table is processed, whether or not that table holds rows with is_synchro =
            // 0.
            isRefreshPatientList = false;
            // Becomes false only when the inner block fails; the outer catch returns false
            // directly instead.
            bool syncSuccess = true;
            // Two connections are used: "0" holds business data and "1" holds the
            // local-only sync bookkeeping. One BeginTran on the client covers both, so records and
            // data commit or roll back together.
            SqlSugarClient DB = new SqlSugarClient(new List<ConnectionConfig>()
            {
                new ConnectionConfig(){ConfigId="0",DbType =GetDbType(AppConfigHelper.DataBaseType),ConnectionString=connectionString,IsAutoCloseConnection = true},
                new ConnectionConfig(){ConfigId="1",DbType =GetDbType(AppConfigHelper.LocalDataBaseType),ConnectionString=onlyLocalConnectionString,IsAutoCloseConnection = true}
            });

            try
            {
                // Every statement below, on either connection, runs inside this one transaction,
                // from the inserts through the sync-record updates.
                DB.BeginTran();
                #region 处理同步数据
                try
                {
                    // Added rows are inserted table by table in list order, so the caller's list
                    // order decides whether parent rows exist before their children.
                    foreach (var cloudDataTable in localAddDataTables)
                    {
                        // Each DataTable row becomes a column-name to value dictionary, and the
                        // DataTable's TableName picks the target table through AS.
                        var dicList = DB.Utilities.DataTableToDictionaryList(cloudDataTable);

                        // For tables found in IgnoreFieldForAdd, the listed columns are left out
                        // of the INSERT.
                        if (IgnoreFieldForAdd.TryGetValue(cloudDataTable.TableName, out var fieldList))
                        {
                            DB.GetConnection("0").Insertable(dicList).AS(cloudDataTable.TableName).IgnoreColumns(fieldList.ToArray()).ExecuteCommand();
                        }
                        else
                        {
                            DB.GetConnection("0").Insertable(dicList).AS(cloudDataTable.TableName).ExecuteCommand();
                        }
                    }

                    // Edited rows are applied by id after all inserts, so an edit can refer to a
                    // row added earlier in the same call.
                    foreach (var localEditDataTable in localEditDataTables)
                    {
                        // Empty tables are skipped here, but the cascade loop further down still
                        // visits them.
                        if (localEditDataTable.Rows.Count > 0)
                        {
                            var dataList = DB.Utilities.DataTableToDictionaryList(localEditDataTable);

                            var addFileDicList = new List<Dictionary<string, object>>();

                            //文件属性为31且为文件的服务端数据变更为新增
                            if (localEditDataTable.TableName == "file_info" || localEditDataTable.TableName == "file_detail_info")
                            {
                                // Rows whose file_sync_state text is "31" take a separate update,
                                // and the rest stay in dataList for the general path below; a null
                                // state compares as null and therefore stays in dataList.
                                addFileDicList = dataList.Where(t => t["file_sync_state"]?.ToString() == "31").ToList();

                                dataList = dataList.Where(t => t["file_sync_state"]?.ToString() != "31").ToList();

                                if (addFileDicList.Count > 0)
                                {
                                    // The state is rewritten in the dictionaries themselves before
                                    // the update, so "31" is never stored.
                                    addFileDicList.ForEach(t => t["file_sync_state"] = "1");

                                    // Unlike FileRelatedTableFieldDic, this list keeps
                                    // file_sync_state and, for the file-info table, the mosaic
                                    // columns, so those incoming values are written.
                                    var ignoreFields = new string[] { "path", "fileservice_id", "thumbnail", "file_library_id", "file_size" };
                                    // Rows are matched on id; a row whose id is absent from the
                                    // target updates nothing.
                                    DB.GetConnection("0").Updateable(addFileDicList).AS(localEditDataTable.TableName).IgnoreColumns(ignoreFields).WhereColumns("id").ExecuteCommand();
                                }
                            }

                            if (dataList.Count > 0)
                            {
                                var fileRelatedTableField = new List<string>();
                                // TryGetValue chooses between an update that skips the table's
                                // file-related columns and one that writes every column; the empty
                                // list assigned above is replaced by the out argument.
                                if (FileRelatedTableFieldDic.TryGetValue(localEditDataTable.TableName, out fileRelatedTableField))
                                {
                                    DB.GetConnection("0").Updateable(dataList).AS(localEditDataTable.TableName).IgnoreColumns(fileRelatedTableField.ToArray()).WhereColumns("id").ExecuteCommand();
                                }
                                else
                                {
                                    DB.GetConnection("0").Updateable(dataList).AS(localEditDataTable.TableName).WhereColumns("id").ExecuteCommand();
                                }
                            }
                        }
                    }

                    // A second pass over the edited tables runs only after all edits are saved, so
                    // the queries below see the new is_delete values, e.g. a StageFiles row just
                    // marked deleted.
                    foreach (var localEditDataTable in localEditDataTables)
                    {
                        // A stage arriving with is_delete = 1 marks its still-active StageFiles
                        // rows deleted too; the IsDelete == 0 condition leaves rows that are
                        // already deleted untouched.
                        if (localEditDataTable.TableName == SysTableName.Stage)
                        {
                            #region 更改阶段下文件状态
                            //获取删除的阶段id
                            List<string> deleteStageIds = localEditDataTable.Select("is_delete = 1").Select(t => t["id"].ToString()).ToList();
                            //同步修改云端StageFiles的状态为1
                            if (deleteStageIds.Count > 0)
                            {
                                DB.GetConnection("0").
                                    Updateable<StageFiles>().
                                    SetColumns(p => p.IsDelete == 1).
                                    Where(p => deleteStageIds.Contains(p.StageId) && p.IsDelete == 0).
                                    ExecuteCommand();
                            }
                            #endregion
                        }
                        else if (localEditDataTable.TableName == SysTableName.PATIENT)
                        {
                            // Patients arriving with is_synchro = 0 have sync turned off, on them
                            // and on their related rows, through SetPatientSyncInfo, which runs on
                            // this method's client and therefore inside its transaction.
                            List<string> patientIds = localEditDataTable.Select("is_synchro = 0").
                                Select(t => t["id"].ToString()).
                                ToList();
                            SetPatientSyncInfo(DB, patientIds, false);
                            isRefreshPatientList = true;//相关患者数据首次同步会改变同步状态，触发刷新列表
                        }
                        else if (localEditDataTable.TableName == SysTableName.StageFiles)
                        {
                            //获取被删除的文件关系id
                            List<string> stageFileIds = localEditDataTable.Select("is_delete = 1").
                                                Select(t => t["id"].ToString()).
                                                ToList();

                            // Finds relations that arrived deleted while their stage is still
                            // active; relations whose stage is itself deleted stay deleted.
                            var fileInfos = DB.GetConnection("0").Queryable<Stage>().InnerJoin<StageFiles>((a, b) => a.Id == b.StageId).Where((a, b) => stageFileIds.Contains(b.Id) &&
                             a.IsDelete == 0).Where((a, b) => b.IsDelete == 1).Select((a, b) => b).ToList();

                            if (fileInfos != null && fileInfos.Count > 0)
                            {
                                var fileIds = fileInfos.Select(t => t.FileId).ToList();

                                // Of those files, only ones that are deleted or not synchronised
                                // are kept, so a relation to a live, synchronised file stays
                                // deleted. The kept relations are then restored with IsDelete 0
                                // and IsSynchro false.
                                fileIds = DB.GetConnection("0").Queryable<FileInfo>().Where(t => fileIds.Contains(t.Id)).Where(t => t.IsDelete != 0 || t.IsSynchro == false)
                                    .Select(t => t.Id).ToList();

                                // stageFileIds is narrowed to the relations whose file passed the
                                // filter above. For example, three deleted relations pointing at
                                // files A, B and C, where only B is deleted or unsynchronised,
                                // leave just B's relation to restore.
                                stageFileIds = fileInfos.Where(t => fileIds.Contains(t.FileId)).Select(t => t.Id).ToList();

                                //修改关系数据为正常
                                DB.GetConnection("0").Updateable<StageFiles>().
                            SetColumns(p => p.IsDelete == 0).
                            SetColumns(p => p.IsSynchro == false).
                            Where(p => stageFileIds.Contains(p.Id)).
                            ExecuteCommand();
                            }
                        }
                    }

                    //修改文件属性为未写回
                    if (writeFileStateIds.Count > 0)
                    {
                        // File rows named in writeFileStateIds get file_sync_state 3, but only
                        // while IsSynchro is true; unsynchronised files keep their state.
                        DB.GetConnection("0").Updateable<FileInfo>()
                            .SetColumns(t => t.FileSyncState == 3)
                            .Where(t => t.IsSynchro == true)
                            .Where(t => writeFileStateIds.Contains(t.Id)).ExecuteCommand();

                        // The detail rows use writeDetailFileStateIds, yet this runs only when
                        // writeFileStateIds is non-empty, so detail ids passed on their own are
                        // not updated.
                        DB.GetConnection("0").Updateable<FileDetailInfo>()
                            .Where(t => t.IsSynchro == true)
                            .SetColumns(t => t.FileSyncState == 3)
                            .Where(t => writeDetailFileStateIds.Contains(t.Id)).ExecuteCommand();
                    }

                    #region 处理同步记录相关
                    //移除本地文件记录，防止重复添加

                    if (delSyncTables != null && delSyncTables.Count > 0)
                    {
                        // Existing TableSyncRecord rows for this user and the named tables are
                        // soft-deleted (IsDelete = 1) on connection "1" before the new records are
                        // added.
                        DB.GetConnection("1").Updateable<TableSyncRecord>()
                            .SetColumns(t => t.IsDelete == 1)
                            .Where(t => t.UserId == userId && delSyncTables.Contains(t.TableName))
                            .ExecuteCommand();
                    }

                    //添加新增的本地记录
                    if (addTableSyncRecords != null && addTableSyncRecords.Count > 0)
                    {
                        // Each new record's SyncTime is moved two seconds earlier on the caller's
                        // own objects, e.g. 10:00:05 becomes 10:00:03.
                        addTableSyncRecords.ForEach(t => t.SyncTime = t.SyncTime.AddSeconds(-2));
                        // The adjusted records are inserted on connection "1" within the same
                        // transaction.
                        DB.GetConnection("1").Insertable(addTableSyncRecords).ExecuteCommand();
                    }

                    //修改本地相关表最新的同步时间
                    DB.GetConnection("1").Updateable<TableSyncRecord>()
                        .SetColumns(t => t.SyncTime == syncDateTime.AddSeconds(-2))
                        .Where(t => t.UserId == userId && t.IsDelete == 0)
                        .ExecuteCommand();

                    //修改本地同步扩展数据
                    DB.GetConnection("1").Updateable<SyncExtensionInfo>()
                        .SetColumns(t => t.IsDelete == 1)
                        .Where(t => syncExtensionIds.Contains(t.Id) && t.IsDelete == 0 && t.UserId == userId)
                        .ExecuteCommand();
                    #endregion
                }
                catch (Exception ex)
                {
                    // The inner failure rolls back everything on both connections, logs the error
                    // and lets the method report false.
                    DB.RollbackTran();
                    logger.Error(ex, "同步云端数据至本地失败，处理数据同步失败");
                    syncSuccess = false;
                }
                #endregion

                if (!syncSuccess)
                {
                    // After that rollback no transaction is open, so a fresh one is started to
                    // give the CommitTran below something to close; nothing runs inside it.
                    DB.BeginTran();
                }

                // On success this commits all inserts, edits and bookkeeping on both connections
                // at once.
                DB.CommitTran();
            }
            catch (Exception ex)
            {
                // Reached when beginning, committing or the second BeginTran fails; the rollback
                // covers whatever is still open.
                DB.RollbackTran();
                logger.Error(ex, "同步云端数据至本地失败，处理文件同步记录失败");
                return false;
            }

            return syncSuccess;
        }

        /// <summary>
        /// 设置患者及其关联业务数据为已同步
        /// </summary>
        /// <param name="db"></param>
        /// <param name="patientIds"></param>
        /// <param name="whetherSync"></param>
        /// <param name="updateModify"></param>
        /// <returns></returns>
        public bool SetPatientSyncInfo(SqlSugarClient db, List<string> patientIds, bool whetherSync, bool updateModify = false)
        {
            try
            {
                // An empty list changes nothing and counts as success; a null list throws here and
                // the exception is passed on.
                if (patientIds.Count <= 0)
                {
                    return true;
                }

                // All updates go to config "0" of the passed client.
                SqlSugarProvider DB = db.GetConnection("0");

                // One timestamp is taken up front, so every table stamped under updateModify gets
                // the same updatetime.
                DateTime now = DateTime.Now;
                // IsSynchro is set to whetherSync on the patient, then on the rows found by
                // PatientId; Updatetime changes only when updateModify is true.
                DB.Updateable<Patient>().SetColumns(p => p.IsSynchro == whetherSync).
                    SetColumnsIF(updateModify, p => p.Updatetime == now).
                    Where(p => patientIds.Contains(p.Id)).
                    ExecuteCommand();

                // Doctor relations are also undeleted (IsDelete 0), whatever value whetherSync
                // has.
                DB.Updateable<DoctorPatient>().SetColumns(p => p.IsSynchro == whetherSync).
                    SetColumns(p => p.IsDelete == 0).
                    SetColumnsIF(updateModify, p => p.Updatetime == now).
                    Where(p => patientIds.Contains(p.PatientId)).
                    ExecuteCommand();

                DB.Updateable<Stage>().SetColumns(p => p.IsSynchro == whetherSync).
                    SetColumnsIF(updateModify, p => p.Updatetime == now).
                    Where(p => patientIds.Contains(p.PatientId)).
                    ExecuteCommand();

                DB.Updateable<PatientFiles>().SetColumns(p => p.IsSynchro == whetherSync).
                    SetColumnsIF(updateModify, p => p.Updatetime == now).
                    Where(p => patientIds.Contains(p.PatientId)).
                    ExecuteCommand();

                DB.Updateable<PatientTags>().SetColumns(p => p.IsSynchro == whetherSync).
                    SetColumnsIF(updateModify, p => p.Updatetime == now).
                    Where(p => patientIds.Contains(p.PatientId)).
                    ExecuteCommand();

                // This file lookup uses the passed client, so inside HandleLocalSyncData it runs
                // within that method's transaction.
                List<PatientFiles> patientFiles = DB.Queryable<PatientFiles>().
                    Where(p => p.IsDelete == 0 && patientIds.Contains(p.PatientId)).
                    ToList();

                // File ids come only from non-deleted patient-file relations, so files linked only
                // through a deleted relation keep their flags.
                var fileIds = patientFiles.Select(p => p.FileId).ToList();
                // Files are also returned to WaitingSync and undeleted, for either value of
                // whetherSync.
                DB.Updateable<FileInfo>().SetColumns(p => p.IsSynchro == whetherSync).
                    SetColumns(t => t.FileSyncState == (int)FileSyncType.WaitingSync).
                    SetColumns(t => t.IsDelete == 0).
                    SetColumnsIF(updateModify, p => p.Updatetime == now).
                    Where(p => fileIds.Contains(p.Id)).
                    ExecuteCommand();

                // Stage relations and IPS expansions are found by file id rather than patient id,
                // so they follow the files collected above.
                DB.Updateable<StageFiles>().SetColumns(p => p.IsSynchro == whetherSync).
                    SetColumnsIF(updateModify, p => p.Updatetime == now).
                    Where(p => fileIds.Contains(p.FileId)).
                    ExecuteCommand();

                DB.Updateable<FileIpsExpansion>().SetColumns(p => p.IsSynchro == whetherSync).
                    SetColumnsIF(updateModify, p => p.Updatetime == now).
                    Where(p => fileIds.Contains(p.FileId)).
                    ExecuteCommand();

                // Detail rows are matched through ParentId, as children of the collected files,
                // and also return to WaitingSync.
                DB.Updateable<FileDetailInfo>().SetColumns(p => p.IsSynchro == whetherSync).
                SetColumns(t => t.FileSyncState == (int)FileSyncType.WaitingSync).
                    SetColumnsIF(updateModify, p => p.Updatetime == now).
                    Where(p => fileIds.Contains(p.ParentId)).
                    ExecuteCommand();

                return true;
            }
            catch (Exception ex)
            {
                // Errors are passed on to the caller; inside HandleLocalSyncData they land in its
                // catch, which rolls the whole sync back.
                throw ex;
            }
        }

        /// <summary>
        /// 处理本地文件同步表
        /// </summary>
        /// <param name="fileSyncRecords">文件记录</param>
        /// <param name="libraryId">文件库Id</param>
        /// <returns></returns>
        public bool WritBackLocalSyncFileInfo(List<FileSyncRecord> fileSyncRecords, string libraryId)
        {
            // Stays true; failures return false from the catch instead.
            bool result = true;
            // Same two-connection setup as HandleLocalSyncData, although only config "0" is
            // written here.
            SqlSugarClient DB = new SqlSugarClient(new List<ConnectionConfig>()
            {
                new ConnectionConfig(){ConfigId="0",DbType =GetDbType(AppConfigHelper.DataBaseType),ConnectionString=connectionString,IsAutoCloseConnection = true},
                new ConnectionConfig(){ConfigId="1",DbType =GetDbType(AppConfigHelper.LocalDataBaseType),ConnectionString=onlyLocalConnectionString,IsAutoCloseConnection = true}
            });

            try
            {
                // All updates for the given records share one transaction, so a single failing
                // record undoes the earlier ones.
                DB.BeginTran();
                bool isWriteFileFolderSize = false;//同一个文件夹只回写一次文件夹大小和路径信息
                foreach (var record in fileSyncRecords)
                {
                    // Only records in state 回写成功 that go CloudToLocal are written; all others are
                    // skipped without error.
                    if (record.SyncState == (int)FileSyncState.回写成功)
                    {
                        if (record.SyncDirection == (int)QuanoVio.CephNEX.Sync.SyncDirectionEnum.CloudToLocal)//下载到本地的时候更改本地存储路径+本地缺陷图路径
                        {
                            if (record.TableName == SysTableName.FILE_DETAIL_INFO)
                            {
                                // For files inside a folder, the first such record points the
                                // parent file row at FolderRoot and gives it the folder's size.
                                // Later child records update only their own detail rows below.
                                if (record.IsFolderChildFile)//文件夹类型文件特殊处理
                                {
                                    if (!isWriteFileFolderSize)
                                    {
                                        // The size is the sum of FileSize over every record passed
                                        // in, e.g. records of 1.5 and 2.5 give 4.0.
                                        double folderSize = fileSyncRecords.Sum(t => t.FileSize);

                                        // Zero affected rows means no parent file row matched; the
                                        // record is marked 回写异常, and the throw rolls back
                                        // everything.
                                        if (DB.GetConnection("0").Updateable<FileInfo>().
                                        SetColumns(t => t.FileserviceId == record.FolderRoot).
                                        SetColumns(t => t.Path == record.FolderRoot).
                                        SetColumns(t => t.Thumbnail == record.LocalThumbnail).
                                        SetColumns(t => t.FileLibraryId == libraryId).
                                        SetColumns(t => t.FileSize == folderSize).
                                        SetColumns(t => t.FileSyncState == 3).
                                        Where(t => t.Id == record.ParentId).ExecuteCommand() <= 0)
                                        {
                                            // The state change stays on the caller's record object
                                            // even though the database work is rolled back.
                                            record.SyncState = (int)FileSyncState.回写异常;
                                            throw new Exception("更新文件表失败");
                                        }

                                        isWriteFileFolderSize = true;
                                    }
                                }
                                else if (DB.GetConnection("0").Updateable<FileInfo>().
                                    SetColumns(t => t.FileserviceId == record.FileServiceId).
                                    SetColumns(t => t.Path == record.localPath).
                                    SetColumns(t => t.Thumbnail == record.LocalThumbnail).
                                    SetColumns(t => t.FileLibraryId == libraryId).
                                    SetColumns(t => t.FileSize == record.FileSize).
                                    SetColumns(t => t.FileSyncState == 3).
                                    Where(t => t.Id == record.ParentId).ExecuteCommand() <= 0)
                                {
                                    // A plain file detail writes its location, thumbnail, library
                                    // and size onto the parent file row, and fails the same way
                                    // when nothing matches.
                                    record.SyncState = (int)FileSyncState.回写异常;
                                    throw new Exception("更新文件表失败");
                                }

                                // The detail row itself is updated in both cases; its file_size is
                                // set to its own value, so the stored size is kept.
                                if (DB.GetConnection("0").Updateable<FileDetailInfo>().
                                SetColumns(t => t.FileserviceId == record.FileServiceId).
                                SetColumns(t => t.Path == record.localPath).
                                SetColumns(t => t.Thumbnail == record.LocalThumbnail).
                                SetColumns(t => t.FileLibraryId == libraryId).
                       SetColumns(t => t.FileSize == t.FileSize).
                       SetColumns(t => t.FileSyncState == 3).
                       Where(t => t.Id == record.DataId).ExecuteCommand() <= 0)
                                {
                                    record.SyncState = (int)FileSyncState.回写异常;
                                    throw new Exception("更新文件明细表失败");
                                }
                            }
                            else if (record.TableName == SysTableName.FileIpsExpansion)
                            {
                                // Unlike the file tables, the IPS expansion and config updates are
                                // not checked for affected rows, so an id that matches nothing is
                                // passed over silently.
                                DB.GetConnection("0").Updateable<FileIpsExpansion>().
                                SetColumns(t => t.HistoryPath == record.localPath).
                                Where(t => t.Id == record.DataId).ExecuteCommand();
                            }
                            else if (record.TableName == SysTableName.SYSTEM_CONFIG_CEPH)
                            {
                                DB.GetConnection("0").Updateable<SystemConfigCeph>().
                            SetColumns(t => t.ReportLogoPath == record.localPath).
                            Where(t => t.Id == record.DataId).ExecuteCommand();
                            }
                        }
                    }
                }

                DB.CommitTran();
            }
            catch (Exception ex)
            {
                // Any failure, including the deliberate throws above, rolls back and returns
                // false; the exception is not logged.
                DB.RollbackTran();
                return false;
            }

            return result;
        }

        /// <summary>
        /// 比较本地和云端数据的修改时间
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="cloudDataRows"></param>
        /// <param name="cloudNewestDataIds"></param>
        /// <param name="localNewestDataTable"></param>
        /// <param name="localDataRows"></param>
        public void CompareLocalAndCloudEditData(string tableName, EnumerableRowCollection<DataRow> cloudDataRows,
            out List<string> cloudNewestDataIds, out DataTable localNewestDataTable, ref EnumerableRowCollection<DataRow> localDataRows)
        {
            // Both outputs start empty; when cloudDataRows is empty no query runs and
            // localDataRows is left as passed.
            cloudNewestDataIds = new List<string>();
            localNewestDataTable = new DataTable();
            DataTable ignoreSame = new DataTable();

            // Rows are compared in batches of 100 OR-ed conditions, and totalBatches rounds up,
            // e.g. 250 rows give 2 full batches plus 1 for the remaining 50, so 3.
            int batchSize = 100;

            int totalBatches = cloudDataRows.Count() / batchSize;
            totalBatches = (cloudDataRows.Count() % batchSize) > 0 ? (totalBatches + 1) : totalBatches;

            #region 1.本地较新

            // tableName is concatenated into the SQL; each condition below pairs a parameterised
            // id with that row's cloud updatetime, written as text to the second.
            var localSql = "select * from " + tableName + " where ";

            List<string> localSqlFilters = new List<string>();
            List<SugarParameter> localSqlParameters = new List<SugarParameter>();
            foreach (var item in cloudDataRows)
            {
                // Parameter names run @id0, @id1 and so on over the whole input. The Skip/Take
                // below cuts filters and parameters at the same positions, so each batch's
                // conditions find their own parameters.
                string parameterName = "@id" + localSqlParameters.Count;
                // A row qualifies here when the copy read through DB is strictly newer than the
                // cloud row, e.g. a cloud time of 10:00:00 against 10:00:05 in DB.
                localSqlFilters.Add(string.Format("(id = {0} and updatetime > '{1:yyyy-MM-dd HH:mm:ss}')", parameterName, Convert.ToDateTime(item["updatetime"])));
                localSqlParameters.Add(new SugarParameter(parameterName, item["id"].ToString()));
            }

            for (int i = 0; i < totalBatches; i++)
            {
                var localCurrentBatch = localSqlFilters.Skip(i * batchSize).Take(batchSize);

                string localCondition = string.Join(" or ", localCurrentBatch);

                // Each batch selects full rows for at most 100 ids and binds only that batch's
                // parameters.
                var localSelectDataTable = DB.Ado.GetDataTable(localSql + localCondition, localSqlParameters.Skip(i * batchSize).Take(batchSize).ToList());

                // The first batch copies its schema and rows; later batches append row values,
                // which relies on each select * returning the same column order.
                if (localNewestDataTable.Rows.Count <= 0 && localNewestDataTable.Columns.Count <= 0)
                {
                    localNewestDataTable = localSelectDataTable.Copy();
                }
                else
                {
                    foreach (DataRow item in localSelectDataTable.Rows)
                    {
                        localNewestDataTable.Rows.Add(item.ItemArray);
                    }
                }
            }
            #endregion

            #region 2.云端较新

            string cloudSql = "select * from " + tableName + " where ";

            List<string> cloudSqlFilters = new List<string>();
            List<SugarParameter> cloudSqlParameters = new List<SugarParameter>();

            foreach (var item in cloudDataRows)
            {
                string parameterName = "@id" + cloudSqlParameters.Count;
                // The opposite test: the copy in DB is strictly older, so the cloud row wins. Rows
                // with timestamps equal to the second appear in neither result.
                cloudSqlFilters.Add(string.Format("(id = {0} and updatetime < '{1:yyyy-MM-dd HH:mm:ss}')", parameterName, Convert.ToDateTime(item["updatetime"])));
                cloudSqlParameters.Add(new SugarParameter(parameterName, item["id"].ToString()));
            }

            for (int i = 0; i < totalBatches; i++)
            {
                var condition = cloudSqlFilters.Skip(i * batchSize).Take(batchSize);

                string sqlCondition = string.Join(" or ", condition);

                var cloudSelectDataTable = DB.Ado.GetDataTable(cloudSql + sqlCondition, cloudSqlParameters.Skip(i * batchSize).Take(batchSize).ToList());

                // ignoreSame collects the DB rows that are older than the cloud.
                ignoreSame.Merge(cloudSelectDataTable);
                var cloudIds = ignoreSame.AsEnumerable().Select(t => t["id"].ToString());

                cloudNewestDataIds.AddRange(cloudIds);
            }
            #endregion
            // The older DB rows are appended to localDataRows, or replace it when it is null or
            // empty, so the caller sees them alongside the rows it already had.
            if (ignoreSame.Rows.Count > 0)
            {
                if (localDataRows != null && localDataRows.Count() > 0)
                {
                    // CopyToDataTable copies the caller's rows before the merge, leaving their
                    // source table unchanged.
                    DataTable tempTable = localDataRows.CopyToDataTable();
                    tempTable.Merge(ignoreSame);
                    localDataRows = tempTable.AsEnumerable();
                }
                else
                {
                    localDataRows = ignoreSame.AsEnumerable();
                }
            }
        }

        /// <summary>
        /// 获取需要查询的添加记录
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public DataTable CheckNeedAddSyncData(string tableName, List<string> ids)
        {
            // Reads full rows for the given ids in batches of 100 and merges them into one table;
            // with no ids the result is an empty table with no columns.
            DataTable dataTable = new DataTable();

            int batchSize = 100;

            int totalBatches = ids.Count / batchSize;
            totalBatches = (ids.Count % batchSize) > 0 ? (totalBatches + 1) : totalBatches;

            for (int i = 0; i < totalBatches; i++)
            {
                var currentBatch = ids.Skip(i * batchSize).Take(batchSize);

                // Parameter names restart at @id0 in every batch because each batch runs as its
                // own query.
                var parameters = currentBatch.Select((id, index) => new SugarParameter("@id" + index, id)).ToList();

                // The IN list holds the batch's parameters plus the literal 'admin', e.g. id in
                // (@id0,@id1, 'admin') for two ids.
                string sql = "select * from " + tableName + " where id in (" + string.Join(",", parameters.Select(t => t.ParameterName)) + ", 'admin')";

                var dt = DB.Ado.GetDataTable(sql, parameters);

                if (dt != null && dt.Columns.Count > 0)
                {
                    dataTable.Merge(dt);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// 查询患者相关表数据
        /// </summary>
        /// <param name="patientIds"></param>
        /// <param name="syncTime"></param>
        /// <param name="syncTableInfo"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public Dictionary<string, DataTable> QueryPatientRelatedData(List<string> patientIds, DateTime syncTime, Dictionary<string, DateTime> syncTableInfo, string userId,
            out Dictionary<string, Dictionary<string, string>> localBusinessPatientRelation, ref List<string> syncPatientIds, List<MustSyncPatientBusinessInfoDTO> mustSyncPatientBusinessInfos, ref Dictionary<string, string> folderPathAndDetailIdRelation)
        {

            #region 返回值
            // Relation maps, one per table, from row id to patient id, filled by
            // GetBusinessRelation as each batch is read.
            localBusinessPatientRelation = new Dictionary<string, Dictionary<string, string>>();//本地的业务和患者关系
            Dictionary<string, DataTable> keyValuePairs = new Dictionary<string, DataTable>();
            DataTable patientDataTable = new DataTable();
            DataTable stageDataTable = new DataTable();
            DataTable stageFileDataTable = new DataTable();
            DataTable patientTagDataTable = new DataTable();
            DataTable patientFileDataTable = new DataTable();
            DataTable fileInfoDataTable = new DataTable();
            DataTable fileDetailInfoDataTable = new DataTable();
            DataTable fileIpsExpansionDataTable = new DataTable();
            DataTable doctorPatientDataTable = new DataTable();

            // The start times stay at DateTime.MinValue until batch 0, so the must-sync pass at i
            // = -1 reads rows of any updatetime.
            DateTime patientStartTime = DateTime.MinValue;
            DateTime stageStartTime = DateTime.MinValue;
            DateTime stageFileStartTime = DateTime.MinValue;
            DateTime patientTagStartTime = DateTime.MinValue;
            DateTime patientFileStartTime = DateTime.MinValue;
            DateTime fileInfoStartTime = DateTime.MinValue;
            DateTime fileIpsExpansionStartTime = DateTime.MinValue;
            DateTime fileDetailStartTime = DateTime.MinValue;
            DateTime doctorPatientStartTime = DateTime.MinValue;

            Dictionary<string, string> fileIdPatientRelation = new Dictionary<string, string>();
            Dictionary<string, string> fileDetailInfoPatientRelation = new Dictionary<string, string>();
            Dictionary<string, string> fileIpsExpansionPatientRelation = new Dictionary<string, string>();
            Dictionary<string, string> stageFilePatientRelation = new Dictionary<string, string>();
            Dictionary<string, string> patientFilePatientRelation = new Dictionary<string, string>();
            Dictionary<string, string> stagePatientRelation = new Dictionary<string, string>();
            Dictionary<string, string> PatientTagsPatientRelation = new Dictionary<string, string>();

            // The ref argument is replaced by a new dictionary, so whatever the caller passed in
            // is discarded.
            folderPathAndDetailIdRelation = new Dictionary<string, string>();
            #endregion

            try
            {
                // Must-sync patients are read in their own pass and removed from patientIds, so no
                // patient is read twice; their file ids are pooled across all such patients.
                var mustSyncPatientIds = mustSyncPatientBusinessInfos.Select(t => t.PatientId).ToList();

                List<string> mustFileIds = new List<string>();

                foreach (var item in mustSyncPatientBusinessInfos)
                {
                    if (item.FileIds != null && item.FileIds.Count > 0)
                    {
                        mustFileIds.AddRange(item.FileIds);
                    }
                }

                patientIds = patientIds.Except(mustSyncPatientIds).ToList();

                int batchSize = 100;

                // Ordinary patients are read 100 at a time, rounded up, e.g. 130 patients give 2
                // batches.
                int totalBatches = patientIds.Count / batchSize;
                totalBatches = (patientIds.Count % batchSize) > 0 ? (totalBatches + 1) : totalBatches;

                int initTimes = 0;

                if (mustSyncPatientIds.Count > 0)
                {
                    // Starting at -1 adds one extra pass for the must-sync patients ahead of the
                    // ordinary batches; with no ordinary patients, only that pass runs.
                    initTimes = -1;
                }

                for (int i = initTimes; i < totalBatches; i++)
                {
                    if (i == 0)
                    {
                        // From batch 0 on, each table is read from its own last sync time;
                        // syncTableInfo must hold all nine table names, or this throws
                        // KeyNotFoundException.
                        patientStartTime = syncTableInfo[SysTableName.PATIENT];
                        stageStartTime = syncTableInfo[SysTableName.Stage];
                        stageFileStartTime = syncTableInfo[SysTableName.StageFiles];
                        patientTagStartTime = syncTableInfo[SysTableName.PatientTags];
                        patientFileStartTime = syncTableInfo[SysTableName.PatientFiles];
                        fileInfoStartTime = syncTableInfo[SysTableName.FILE_INFO];
                        fileIpsExpansionStartTime = syncTableInfo[SysTableName.FileIpsExpansion];
                        fileDetailStartTime = syncTableInfo[SysTableName.FILE_DETAIL_INFO];
                        doctorPatientStartTime = syncTableInfo[SysTableName.DoctorPatient];
                    }

                    List<string> filterIds = new List<string>();

                    if (i == -1)
                    {
                        filterIds = mustSyncPatientIds;
                    }
                    else
                    {
                        // Ordinary passes take the next 100 patient ids, e.g. pass 1 covers
                        // positions 100 to 199.
                        filterIds = patientIds.Skip(i * batchSize).Take(batchSize).ToList();
                    }

                    // Only relations of the current user that are flagged for sync are returned;
                    // the other tables are filtered by the batch's patient ids and their own
                    // IsSynchro flag, not by user.
                    var reletaionList = DB.Queryable<DoctorPatient>()
                        .Where(t => t.UserId == userId)
                        .Where(t => t.IsSynchro == true)
                        .Where(t => t.Updatetime > doctorPatientStartTime)
                        .Where(t => filterIds.Contains(t.PatientId))
                        .Select("*").ToDataTable();

                    doctorPatientDataTable.Merge(reletaionList);

                    var patients = DB.Queryable<Patient>()
                       .Where(a => filterIds.Contains(a.Id))
                       .Where(a => a.Updatetime > patientStartTime)
                       .Where(a => a.IsSynchro == true)
                       .Select("*").ToDataTable();

                    // Patient rows give their patient id through the id column; the other tables
                    // use the default patient_id.
                    GetSyncPatient(patients, ref syncPatientIds, "id");

                    patientDataTable.Merge(patients);

                    var stages = DB.Queryable<Stage>()
                        .Where(a => filterIds.Contains(a.PatientId))
                        .Where(a => a.Updatetime > stageStartTime)
                        .Where(a => a.IsSynchro == true)
                        .Select("*").ToDataTable();

                    GetBusinessRelation(stages, ref stagePatientRelation);
                    GetSyncPatient(stages, ref syncPatientIds, "");
                    stageDataTable.Merge(stages);

                    // Stage relations carry no patient id, so the stage is joined in and its
                    // patient_id selected alongside, used for the relation map and then removed so
                    // the merged table keeps the real schema. When any must-sync file ids exist,
                    // this query and the patient-file query keep only those files in every pass,
                    // not just the must-sync one.
                    var stagefiles = DB.Queryable<Stage>().InnerJoin<StageFiles>((a, b) => a.Id == b.StageId).
                        Where((a, b) => filterIds.Contains(a.PatientId)).
                        Where((a, b) => b.Updatetime > stageFileStartTime).
                        Where((a, b) => b.IsSynchro == true).
                        WhereIF(mustFileIds.Count > 0, (a, b) => mustFileIds.Contains(b.FileId)).
                        Select("b.*,a.patient_id").ToDataTable();

                    GetBusinessRelation(stagefiles, ref stageFilePatientRelation);
                    GetSyncPatient(stagefiles, ref syncPatientIds, "");
                    stagefiles.Columns.Remove("patient_id");
                    stageFileDataTable.Merge(stagefiles);

                    var patientTags = DB.Queryable<PatientTags>().
                        Where((a) => filterIds.Contains(a.PatientId)).
                        Where(a => a.Updatetime > patientTagStartTime).
                        Where(a => a.IsSynchro == true)
                        .Select("*").ToDataTable();

                    GetBusinessRelation(patientTags, ref PatientTagsPatientRelation);
                    GetSyncPatient(patientTags, ref syncPatientIds, "");
                    patientTagDataTable.Merge(patientTags);

                    var patientFiles = DB.Queryable<PatientFiles>().
                        Where((a) => filterIds.Contains(a.PatientId)).
                        Where(a => a.Updatetime > patientFileStartTime).
                        Where(a => a.IsSynchro == true).
                        WhereIF(mustFileIds.Count > 0, a => mustFileIds.Contains(a.FileId)).
                        Select("*").ToDataTable();

                    GetBusinessRelation(patientFiles, ref patientFilePatientRelation);
                    GetSyncPatient(patientFiles, ref syncPatientIds, "");
                    patientFileDataTable.Merge(patientFiles);

                    // File rows are reached through patient-file relations. With must-sync files
                    // present, a file is returned when it is in that set or newer than the
                    // file-info sync time, which is read from syncTableInfo even in the must-sync
                    // pass.
                    var fileInfos = DB.Queryable<PatientFiles>().InnerJoin<FileInfo>((a, b) => a.FileId == b.Id).
                        Where((a, b) => b.IsSynchro == true).
                        Where((a, b) => filterIds.Contains(a.PatientId)).
                        WhereIF(mustFileIds.Count <= 0, (a, b) => b.Updatetime > fileInfoStartTime).
                        WhereIF(mustFileIds.Count > 0, (a, b) => mustFileIds.Contains(b.Id) || b.Updatetime > syncTableInfo[SysTableName.FILE_INFO]).//如果存在强制同步，那么fileinfo也强制同步
                        Select("b.*,a.patient_id").ToDataTable();
                    GetBusinessRelation(fileInfos, ref fileIdPatientRelation);
                    GetSyncPatient(fileInfos, ref syncPatientIds, "");
                    fileInfos.Columns.Remove("patient_id");
                    fileInfoDataTable.Merge(fileInfos);

                    // Detail rows are reached through their parent file; the parent's path is
                    // selected as folderpath for GetFolderPathAndDetailIdRelation and then dropped
                    // together with patient_id.
                    var fileDetailInfos = DB.Queryable<PatientFiles>().InnerJoin<FileInfo>((a, b) => a.FileId == b.Id).
                        InnerJoin<FileDetailInfo>((a, b, c) => b.Id == c.ParentId).
                        Where((a, b, c) => c.IsSynchro == true).
                        Where((a, b, c) => filterIds.Contains(a.PatientId)).
                        WhereIF(mustFileIds.Count <= 0, (a, b, c) => c.Updatetime > fileDetailStartTime).
                        WhereIF(mustFileIds.Count > 0, (a, b, c) => mustFileIds.Contains(c.ParentId) || c.Updatetime > syncTableInfo[SysTableName.FILE_DETAIL_INFO]).//如果存在强制同步，那么fileinfo也强制同步
                        Select("c.*,a.patient_id,b.path as folderpath").ToDataTable();
                    GetBusinessRelation(fileDetailInfos, ref fileDetailInfoPatientRelation);
                    GetSyncPatient(fileDetailInfos, ref syncPatientIds, "");
                    GetFolderPathAndDetailIdRelation(fileDetailInfos, ref folderPathAndDetailIdRelation);
                    fileDetailInfos.Columns.Remove("patient_id");
                    fileDetailInfos.Columns.Remove("folderpath");
                    fileDetailInfoDataTable.Merge(fileDetailInfos);

                    // IPS expansions follow the same pattern, matched by FileId to the joined
                    // file.
                    var fileIpsExpansions = DB.Queryable<PatientFiles>().InnerJoin<FileInfo>((a, b) => a.FileId == b.Id).
                        InnerJoin<FileIpsExpansion>((a, b, c) => b.Id == c.FileId).
                        Where((a, b, c) => c.IsSynchro == true).
                        Where((a, b, c) => filterIds.Contains(a.PatientId)).
                        WhereIF(mustFileIds.Count <= 0, (a, b, c) => c.Updatetime > fileIpsExpansionStartTime).
                        WhereIF(mustFileIds.Count > 0, (a, b, c) => mustFileIds.Contains(c.FileId) || c.Updatetime > syncTableInfo[SysTableName.FileIpsExpansion]).//如果存在强制同步，那么fileinfo也强制同步
                        Select("c.*,a.patient_id").ToDataTable();

                    GetBusinessRelation(fileIpsExpansions, ref fileIpsExpansionPatientRelation);
                    GetSyncPatient(fileIpsExpansions, ref syncPatientIds, "");
                    fileIpsExpansions.Columns.Remove("patient_id");
                    fileIpsExpansionDataTable.Merge(fileIpsExpansions);

                }

                // Every table key is added even when its DataTable is empty; the relation map has
                // no entries for the patient and doctor-patient tables.
                keyValuePairs.Add(SysTableName.PATIENT, patientDataTable);
                keyValuePairs.Add(SysTableName.Stage, stageDataTable);
                keyValuePairs.Add(SysTableName.StageFiles, stageFileDataTable);
                keyValuePairs.Add(SysTableName.PatientTags, patientTagDataTable);
                keyValuePairs.Add(SysTableName.PatientFiles, patientFileDataTable);
                keyValuePairs.Add(SysTableName.FILE_INFO, fileInfoDataTable);
                keyValuePairs.Add(SysTableName.FILE_DETAIL_INFO, fileDetailInfoDataTable);
                keyValuePairs.Add(SysTableName.FileIpsExpansion, fileIpsExpansionDataTable);
                keyValuePairs.Add(SysTableName.DoctorPatient, doctorPatientDataTable);
                localBusinessPatientRelation.Add(SysTableName.FILE_INFO, fileIdPatientRelation);
                localBusinessPatientRelation.Add(SysTableName.FILE_DETAIL_INFO, fileDetailInfoPatientRelation);
                localBusinessPatientRelation.Add(SysTableName.FileIpsExpansion, fileIpsExpansionPatientRelation);
                localBusinessPatientRelation.Add(SysTableName.StageFiles, stageFilePatientRelation);
                localBusinessPatientRelation.Add(SysTableName.PatientFiles, patientFilePatientRelation);
                localBusinessPatientRelation.Add(SysTableName.Stage, stagePatientRelation);
                localBusinessPatientRelation.Add(SysTableName.PatientTags, PatientTagsPatientRelation);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                // The error is logged here and still passed on to the caller.
                throw ex;
            }

            return keyValuePairs;
        }

        /// <summary>
        /// 整理业务数据与患者关系
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="relation"></param>
        public static void GetBusinessRelation(DataTable dataTable, ref Dictionary<string, string> relation)
        {
            // Requires id and patient_id columns; each row maps its id to its patient id.
            var keyValuePairs = dataTable.AsEnumerable().Select(t => new KeyValuePair<string, string>(t["id"].ToString(), t["patient_id"].ToString()));

            if (keyValuePairs != null && keyValuePairs.Count() > 0)
            {
                // Existing and new pairs are joined into a fresh dictionary; an id already
                // present, or repeated in the table, makes ToDictionary throw ArgumentException.
                relation = relation.Concat(keyValuePairs).ToDictionary(t => t.Key, t => t.Value);
            }
        }

        public static void GetFolderPathAndDetailIdRelation(DataTable dataTable, ref Dictionary<string, string> relation)
        {
            // Only detail rows whose file_group is 共享文件 or 术后分析 are kept, each mapping the detail
            // id to its parent file's path.
            var keyValuePairs = dataTable.AsEnumerable().Where(t => Convert.ToInt32(t["file_group"]) == (int)FileGroup.共享文件 ||
            Convert.ToInt32(t["file_group"]) == (int)FileGroup.术后分析).Select(t => new KeyValuePair<string, string>(t["id"].ToString(), t["folderpath"].ToString()));

            if (keyValuePairs != null && keyValuePairs.Count() > 0)
            {
                relation = relation.Concat(keyValuePairs).ToDictionary(t => t.Key, t => t.Value);
            }
        }

        public static void GetSyncPatient(DataTable dataTable, ref List<string> syncPatientIds, string patientField = "")
        {
            // An empty or blank field name means patient_id. Distinct keeps each patient id once
            // across calls, e.g. [p1] plus rows of p1 and p2 gives [p1, p2].
            patientField = string.IsNullOrWhiteSpace(patientField) ? "patient_id" : patientField;
            syncPatientIds = syncPatientIds.Concat(dataTable.AsEnumerable().Select(t => t[patientField].ToString())).Distinct().ToList();
        }

        /// <summary>
        /// 删除表数据
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteTableData(string tableName, List<string> ids)
        {
            try
            {
                // Ids become @id0, @id1 and so on as parameters; an empty list gives in ('') so
                // the statement stays valid SQL.
                var parameters = ids.Select((id, index) => new SugarParameter("@id" + index, id)).ToList();
                string inList = parameters.Count > 0 ? string.Join(",", parameters.Select(t => t.ParameterName)) : "''";

                string sql = "delete from " + tableName + " where id in (" + inList + ")";

                // Rows are removed outright through the inherited DB, with no BeginTran in this
                // method.
                DB.Ado.ExecuteCommand(sql, parameters);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "删除表" + tableName + "，id：" + string.Join(",", ids));
                // Failures are logged with the table and ids, then passed on.
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// 获取患者对象
        /// </summary>
        /// <param name="patientIds"></param>
        /// <returns></returns>
        public List<Patient> GetPatients(List<string> patientIds)
        {
            List<Patient> list = new List<Patient>();
            // An empty id list returns an empty list without querying.
            if (patientIds.Count > 0)
            {
                list = DB.Queryable<Patient>().Where(t => patientIds.Contains(t.Id)).ToList();
            }

            return list;
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="dataIds"></param>
        /// <param name="fileIds"></param>
        /// <returns></returns>
        public bool DeleteFileInfo(string tableName, List<string> dataIds, List<string> fileIds, out string errMsg)
        {
            bool result = true;
            errMsg = string.Empty;
            // The transaction starts before the try, so a failure in BeginTran itself is not
            // caught here.
            DB.BeginTran();
            try
            {
                // For the file-detail table the whole file goes: file rows by fileIds, detail rows
                // by dataIds, and every patient and stage relation to those files.
                if (tableName == SysTableName.FILE_DETAIL_INFO)
                {
                    DB.Deleteable<FileInfo>().Where(t => fileIds.Contains(t.Id)).ExecuteCommand();

                    DB.Deleteable<FileDetailInfo>().Where(t => dataIds.Contains(t.Id)).ExecuteCommand();

                    DB.Deleteable<PatientFiles>().Where(t => fileIds.Contains(t.FileId)).ExecuteCommand();

                    DB.Deleteable<StageFiles>().Where(t => fileIds.Contains(t.FileId)).ExecuteCommand();
                }
                else if (tableName == SysTableName.FileIpsExpansion)
                {
                    DB.Deleteable<FileIpsExpansion>().Where(t => dataIds.Contains(t.Id)).ExecuteCommand();
                }
                else if (tableName == SysTableName.SYSTEM_CONFIG_CEPH)
                {
                    DB.Deleteable<SystemConfigCeph>().Where(t => dataIds.Contains(t.Id)).ExecuteCommand();
                }

                // Finishes through the base class's CommitData rather than DB.CommitTran; a table
                // name that matches none of the branches deletes nothing but still reaches this
                // call.
                base.CommitData();
            }
            catch (Exception e)
            {
                // On failure the deletes are rolled back, the message goes to errMsg and false is
                // returned.
                DB.RollbackTran();
                logger.Error(e);
                errMsg = e.Message;
                return false;
            }

            return result;
        }

        /// <summary>
        /// 获取组合名
        /// </summary>
        /// <param name="fileIds"></param>
        public Dictionary<string, string> GetCombinationName(List<string> fileIds)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            // Null or empty input returns an empty dictionary; duplicates are then removed so each
            // file is looked up once.
            if (fileIds == null || fileIds.Count <= 0)
            {
                return result;
            }

            fileIds = fileIds.Distinct().ToList();

            try
            {
                // Stage names per file, read once and searched in memory for each row of the
                // patient query below.
                var stageNameFileIpsRelationDataTable = DB.Queryable<Stage>().InnerJoin<StageFiles>((a, b) => a.Id == b.StageId).
                    InnerJoin<FileInfo>((a, b, c) => b.FileId == c.Id).
                    Where((a, b, c) => fileIds.Contains(c.Id)).
                    Select((a, b, c) => new
                    {
                        fileId = c.Id,
                        stageName = a.Name
                    }).ToList();

                // One row per patient-file link, named patient-stage-type, e.g. a file on stage S
                // of patient P gives "P-S-" followed by the type's description.
                foreach (var patientNameType in DB.Queryable<Patient>().InnerJoin<PatientFiles>((a, b) => a.Id == b.PatientId).
                    InnerJoin<FileInfo>((a, b, c) => b.FileId == c.Id).
                    Where((a, b, c) => fileIds.Contains(c.Id)).
                    Select((a, b, c) => new
                    {
                        fileId = c.Id,
                        patientName = a.PatientName,
                        fileType = c.Type
                    }).ToList())
                {
                    // Files linked to no stage get 未分类; with several stages, the first one
                    // returned is used.
                    string stageName = "未分类";

                    var fileId = patientNameType.fileId;
                    var stageNames = stageNameFileIpsRelationDataTable.Where(t => t.fileId == fileId).ToList();

                    if (stageNames.Count > 0)
                    {
                        stageName = stageNames.First().stageName;
                    }

                    // The numeric Type is cast to ImageTypeEnum; a value without a Description
                    // attribute gives an empty type part.
                    var typeStr = GetEnumDescriptionFromValue((ImageTypeEnum)patientNameType.fileType);

                    // Add throws if a file shows up twice, e.g. linked to two patients; the empty
                    // catch below then returns whatever was built so far.
                    result.Add(patientNameType.fileId, $"{patientNameType.patientName}-{stageName}-{typeStr}");
                }
            }
            catch (Exception ex)
            {

            }

            return result;
        }

        /// <summary>
        /// Looks up the enum member by its name and returns its DescriptionAttribute text; any
        /// failure, such as a value with no named member or no attribute, gives an empty string.
        /// </summary>
        public string GetEnumDescriptionFromValue<T>(T val)
        {
            string str = "";
            try
            {
                MemberInfo[] members = typeof(T).GetMember(val.ToString());
                object[] attributes = members?.FirstOrDefault().GetCustomAttributes(typeof(DescriptionAttribute), true);
                str = ((DescriptionAttribute)attributes.FirstOrDefault()).Description;
            }
            catch (Exception)
            {
            }
            return str;
        }

        /// <summary>
        /// 回写同步业务
        /// </summary>
        /// <returns></returns>
        public bool WriteBackFileBusinessData(List<string> values)
        {
            // result is what gets returned; wbResult turns true when an upsert reports no affected
            // rows.
            bool result = false;
            bool wbResult = false;
            try
            {
                DB.BeginTran();

                List<RelationFilesVO> relationFilesVOs = new List<RelationFilesVO>();
                // Each string must be JSON for a RelationFilesVO; a bad one throws and is handled
                // by the rollback in the catch.
                values.ForEach(t => relationFilesVOs.Add(JsonConvert.DeserializeObject<RelationFilesVO>(t)));

                List<StageFiles> stageFiles = new List<StageFiles>();
                List<PatientFiles> patientFiles = new List<PatientFiles>();
                List<FileIpsExpansion> fileIpsExpansions = new List<FileIpsExpansion>();
                List<FileInfo> fileInfos = new List<FileInfo>();
                List<FileDetailInfo> fileDetailInfos = new List<FileDetailInfo>();

                foreach (var relationFilesVO in relationFilesVOs)
                {
                    if (relationFilesVO.StageFiles != null)
                    {
                        stageFiles.Add(relationFilesVO.StageFiles);
                    }

                    if (relationFilesVO.PatientFiles != null)
                    {
                        patientFiles.Add(relationFilesVO.PatientFiles);
                    }

                    if (relationFilesVO.FileIpsExpansion != null)
                    {
                        fileIpsExpansions.Add(relationFilesVO.FileIpsExpansion);
                    }

                    if (relationFilesVO.FileInfo != null)
                    {
                        fileInfos.Add(relationFilesVO.FileInfo);
                    }

                    if (relationFilesVO.FileDetailInfo != null)
                    {
                        fileDetailInfos.Add(relationFilesVO.FileDetailInfo);
                    }
                }

                // Upserts run in BusinessDataEntityInsertOrder: stage relations first, then files,
                // details, patient relations and expansions. Patient, DoctorPatient, PatientTags
                // and Stage have no branch and are passed over.
                foreach (string entityName in BusinessDataEntityInsertOrder)
                {
                    if (entityName == nameof(FileInfo) && fileInfos.Count > 0)
                    {
                        // Storageable inserts or updates each entity by its key; a count of zero
                        // or less sets wbResult and stops the loop.
                        wbResult = DB.Storageable<FileInfo>(fileInfos).ExecuteCommand() <= 0;
                    }
                    else if (entityName == nameof(FileDetailInfo) && fileDetailInfos.Count > 0)
                    {
                        wbResult = DB.Storageable<FileDetailInfo>(fileDetailInfos).ExecuteCommand() <= 0;
                    }
                    else if (entityName == nameof(FileIpsExpansion) && fileIpsExpansions.Count > 0)
                    {
                        wbResult = DB.Storageable<FileIpsExpansion>(fileIpsExpansions).ExecuteCommand() <= 0;
                    }
                    else if (entityName == nameof(PatientFiles) && patientFiles.Count > 0)
                    {
                        wbResult = DB.Storageable<PatientFiles>(patientFiles).ExecuteCommand() <= 0;
                    }
                    else if (entityName == nameof(StageFiles) && stageFiles.Count > 0)
                    {
                        wbResult = DB.Storageable<StageFiles>(stageFiles).ExecuteCommand() <= 0;
                    }
                    // wbResult changes only in a branch that runs, and the loop stops at the first
                    // true, so an iteration whose branch is skipped always sees false here.
                    if (wbResult)
                    {
                        break;
                    }
                }


                // Commits only when every list that had items was written; otherwise the whole
                // write-back is rolled back.
                result = !wbResult;

                if (result)
                {
                    DB.CommitTran();
                }
                else
                {
                    DB.RollbackTran();
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including JSON errors, roll back and return false without logging.
                result = false;
                DB.RollbackTran();
            }

            return result;
        }

        /// <summary>
        /// 数据修改有冲突进行处理
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="dataIds"></param>
        /// <param name="fileIds"></param>
        /// <param name="errMsg"></param>
        public bool StateSyncToLocal(string tableName, List<string> dataIds, List<string> fileIds, out string errMsg)
        {
            // Only the file-detail table changes anything: the file, its details and its patient
            // and stage relations lose IsSynchro, and the file and detail rows return to
            // WaitingSync. Any other table name commits an empty transaction and returns true.
            errMsg = string.Empty;
            DB.BeginTran();
            try
            {
                if (tableName == SysTableName.FILE_DETAIL_INFO)
                {
                    DB.Updateable<FileInfo>().SetColumns(t => t.IsSynchro == false).SetColumns(t => t.FileSyncState == (int)FileSyncType.WaitingSync).Where(t => fileIds.Contains(t.Id)).ExecuteCommand();

                    DB.Updateable<FileDetailInfo>().SetColumns(t => t.IsSynchro == false).SetColumns(t => t.FileSyncState == (int)FileSyncType.WaitingSync).Where(t => dataIds.Contains(t.Id)).ExecuteCommand();

                    DB.Updateable<PatientFiles>().SetColumns(t => t.IsSynchro == false).Where(t => fileIds.Contains(t.FileId)).ExecuteCommand();

                    DB.Updateable<StageFiles>().SetColumns(t => t.IsSynchro == false).Where(t => fileIds.Contains(t.FileId)).ExecuteCommand();
                }

                DB.CommitTran();
            }
            catch (Exception ex)
            {
                DB.RollbackTran();
                errMsg = ex.Message;
                logger.Error(ex, "同步置为仅本地失败");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 回写文件状态
        /// </summary>
        /// <param name="detailFileIds"></param>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public bool WriteBackFileSyncState(List<string> detailFileIds, string fileId, out string errMsg)
        {
            errMsg = string.Empty;
            DB.BeginTran();
            try
            {
                // Sets file_sync_state to 3 on one file and on the listed detail rows in a single
                // transaction; ids that match nothing are passed over.
                DB.Updateable<FileInfo>().SetColumns(t => t.FileSyncState == 3).Where(t => t.Id == fileId).ExecuteCommand();

                DB.Updateable<FileDetailInfo>().SetColumns(t => t.FileSyncState == 3).Where(t => detailFileIds.Contains(t.Id)).ExecuteCommand();

                DB.CommitTran();
            }
            catch (Exception ex)
            {
                DB.RollbackTran();
                errMsg = ex.Message;
                logger.Error(ex, "同步置为仅本地失败");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取关系数据
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<DoctorPatient> GetDoctorPatients(string userId)
        {
            try
            {
                // Returns every relation of the user, deleted or not, with either sync flag.
                return DB.Queryable<DoctorPatient>().Where(t => t.UserId == userId).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取医生患者数据失败，当前用户：" + userId);
                throw ex;
            }
        }

        /// <summary>
        /// 获取要同步的患者Id（当前用户的医生患者关系中已开启同步的患者）
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<string> GetSyncPatientIds(string userId)
        {
            try
            {
                // Only relations with IsSynchro true count; IsDelete is not checked.
                return DB.Queryable<DoctorPatient>().Where(t => t.UserId == userId && t.IsSynchro == true).Select(t => t.PatientId).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取同步患者Id失败，当前用户：" + userId);
                throw ex;
            }
        }

        /// <summary>
        /// 更新医生患者数据
        /// </summary>
        /// <param name="doctorPatients"></param>
        /// <returns></returns>
        public bool UpdateDoctorPatients(List<DoctorPatient> doctorPatients)
        {
            try
            {
                // Each entity is written by Id with all its columns; failures are logged and
                // reported as false instead of being thrown.
                DB.Updateable<DoctorPatient>(doctorPatients).WhereColumns(t => t.Id).ExecuteCommand();

                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新医生患者数据失败");
                return false;
            }
        }
        #endregion
    }
}

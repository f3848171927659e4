/*
 * Reads and inserts file sync records in the local database through the LocalDataBaseContext base,
 * whose DB client and QueryAllData helper every method here uses. The read methods each build a
 * LINQ expression predicate over FileSyncRecord and hand it to QueryAllData, so filtering is
 * expressed once as an expression tree rather than as SQL text. The insert methods go straight to
 * the DB client and return the affected row count. Every method logs a failure through the shared
 * static logger and rethrows, so callers still see the exception.
 */
using QuanoVio.CephNex.LocalEntity.Sync;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephNex.ImpSqlSugar.Sync
{
    /// <summary>
    /// Data access for FileSyncRecord rows; each instance owns its DB client until Dispose is
    /// called.
    /// </summary>
    public class FileSyncRecordDao : LocalDataBaseContext<FileSyncRecord>, IDisposable
    {
        /// <summary>
        /// Disposes the inherited DB client, so the DAO cannot run queries after this call.
        /// </summary>
        public void Dispose() => DB.Dispose();

        /// <summary>
        /// One logger per class, shared by all instances.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 根据记录ID获取同步对象
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public List<FileSyncRecord> GetSyncRecordById(List<string> ids)
        {
            try
            {
                // Selects every record whose Id appears in ids; the list is captured by the
                // expression and read when QueryAllData evaluates it.
                System.Linq.Expressions.Expression<Func<FileSyncRecord, bool>> express = t => ids.Contains(t.Id);
                return base.QueryAllData(express);
            }
            catch (Exception ex)
            {
                logger.Error(ex, string.Format("获取同步记录失败，用户Id：{0}", ids));
                throw ex;
            }
        }

        /// <summary>
        /// 根据用户Id获取用户相关同步检查对象
        /// </summary>
        /// <param name="userId">用户</param>
        /// <returns></returns>
        public List<FileSyncRecord> GetSyncRecordByUserId(string userId, int SyncState)
        {
            try
            {
                // Only records that belong to userId, have exactly this sync state and are not
                // soft-deleted (IsDelete == 0) are returned.
                System.Linq.Expressions.Expression<Func<FileSyncRecord, bool>> express =
                    t => t.UserId == userId && t.SyncState == SyncState && t.IsDelete == 0;
                return base.QueryAllData(express);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取同步记录失败，用户Id：" + userId);
                throw ex;
            }
        }

        /// <summary>
        /// 根据用户Id查询同步记录
        /// </summary>
        /// <param name="userId">用户</param>
        /// <returns></returns>
        public List<FileSyncRecord> GetSyncRecord(string userId, List<int> SyncState)
        {
            try
            {
                // Same as the single-state query, but a record matches when its SyncState is any
                // value in the list; for example, with [0, 2], states 0 and 2 match and state 1
                // does not.
                System.Linq.Expressions.Expression<Func<FileSyncRecord, bool>> express =
                    t => t.UserId == userId && SyncState.Contains(t.SyncState) && t.IsDelete == 0;
                return base.QueryAllData(express);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取同步记录失败，用户Id：" + userId);
                throw ex;
            }
        }

        /// <summary>
        /// 根据用户Id查询同步记录
        /// </summary>
        /// <param name="userId">用户</param>
        /// <returns></returns>
        public List<FileSyncRecord> GetSyncRecord(string userId, List<int> SyncState, List<string> excludeId)
        {
            try
            {
                // Adds one more condition to the multi-state query: records whose Id is in
                // excludeId are left out even if they match every other condition.
                System.Linq.Expressions.Expression<Func<FileSyncRecord, bool>> express =
                    t => t.UserId == userId && SyncState.Contains(t.SyncState) && t.IsDelete == 0 && !excludeId.Contains(t.Id);
                return base.QueryAllData(express);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取同步记录失败，用户Id：" + userId);
                throw ex;
            }
        }

        /// <summary>
        /// 新建文件同步记录
        /// </summary>
        /// <param name="fileSyncRecord"></param>
        /// <returns></returns>
        public int Insert(FileSyncRecord fileSyncRecord)
        {
            try
            {
                // ExecuteCommand returns the number of rows written, so a successful single insert
                // returns 1.
                return DB.Insertable(fileSyncRecord).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新建图像失败");
                throw ex;
            }
        }

        /// <summary>
        /// 批量插入文件同步记录数据
        /// </summary>
        /// <param name="fileSyncRecords"></param>
        /// <returns></returns>
        public int Insert(List<FileSyncRecord> fileSyncRecords)
        {
            try
            {
                // The whole list goes to one Insertable call, and the return value is the total
                // affected row count.
                return DB.Insertable(fileSyncRecords).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "插入文件同步记录数据失败");
                throw ex;
            }
        }

        public void UpdateFileInfo() { }
    }
}

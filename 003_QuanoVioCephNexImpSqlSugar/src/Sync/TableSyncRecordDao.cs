/*
 * Looks up a user's table sync records through the query helpers inherited from
 * LocalDataBaseContext. Each lookup builds a lambda filter and hands it to QueryAllData or
 * QueryFirstData. Any exception is logged with the user id, plus the table name where one is
 * given, and then rethrown.
 */
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuanoVio.CephNex.ImpSqlSugar.Sync
{
    public class TableSyncRecordDao : LocalDataBaseContext<TableSyncRecord>, IDisposable
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Releases the DB object inherited from the base context, so call this only once this
        /// instance is finished querying.
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }

        /// <summary>
        /// 通过UserId获取同步记录
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<TableSyncRecord> GetSyncRecordByUserId(string userId)
        {
            try
            {
                // The filter is an Expression tree, not a compiled delegate, so the query helper
                // receives the comparison itself with userId captured.
                Expression<Func<TableSyncRecord, Boolean>> expr = t => (t.UserId == userId);
                return QueryAllData(expr);
            }
            catch (Exception e)
            {
                // Logging happens before the rethrow, so callers still get the exception while the
                // failing user id is recorded.
                logger.Error(e, "获取同步记录失败，用户Id：" + userId);
                throw e;
            }
        }

        /// <summary>
        /// 通过UserId获取同步记录
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public TableSyncRecord GetTableSyncRecord(string userId,string tableName)
        {
            try
            {
                // The filter is on user id and table name, so this returns that user's first
                // matching record for the table.
                Expression<Func<TableSyncRecord, Boolean>> expr = t => (t.UserId == userId && t.TableName == tableName);
                return QueryFirstData(expr);
            }
            catch (Exception e)
            {
                // Logs both the table name and the user id, since the lookup filters on both.
                logger.Error(e, "获取【"+ tableName + "】同步记录失败，用户Id：" + userId);
                throw e;
            }
        }
    }
}

/*
 * Reads and inserts ImportRecord rows through the DB connection inherited from
 * LocalDataBaseContext. Both data methods log any exception to the shared static logger and then
 * rethrow it, so callers still see the failure. Dispose releases DB, so the DAO should not be used
 * after that call.
 */
using System;
using System.Collections.Generic;
using QuanoVio.CephNex.LocalEntity;
using SqlSugar;
using NLog;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephNex.Common;

namespace QuanoVio.CephNex.ImpSqlSugar
{

    /// <summary>
    /// 导入记录表
    /// </summary>
    public class ImportRecordDao : LocalDataBaseContext<ImportRecord>, IDisposable
    {
        private static readonly Logger logger = NLog.LogManager.GetCurrentClassLogger();//日志



        /// <summary>
        /// 回收资源
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }

        /// <summary>
        /// 获取导入记录
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ImportRecord> GetImportRecords(string sqlStr)
        {
            try
            {
                // Runs the caller's SQL text unchanged and maps every returned row to
                // ImportRecord; a query that matches nothing gives an empty list.
                return DB.SqlQueryable<ImportRecord>(sqlStr).ToList(); 
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取数据监控导入记录失败");
                throw ex;
            }
        }
    


        /// <summary>
        /// 新增记录
        /// </summary>
        /// <param name="importRecord">导入记录实体</param>
        /// <returns></returns>
        public int Save(ImportRecord importRecord)
        {
            try
            {
                // Inserts the whole entity; ExecuteCommand returns the affected row count.
                return DB.Insertable(importRecord).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新增记录失败");
                throw ex;
            }
        }
     

    }
}

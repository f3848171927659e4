/*
 * Inserts, updates and reads Nexuser rows through the DB connection inherited from
 * LocalDataBaseContext. GetLastLogin returns the user row with the newest Updatetime. Each method
 * logs an exception to the shared static logger and rethrows it. Dispose releases DB.
 */
using System;
using QuanoVio.CephNex.LocalEntity;
using SqlSugar;
using NLog;
using QuanoVio.CephNex.SqlSuagr;
using System.Linq;
using QuanoVio.CephNex.Common;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    public class NexuserDao : LocalDataBaseContext<Nexuser>, IDisposable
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
        /// 新增记录
        /// </summary>
        /// <param name="nexuser">用户表实体</param>
        /// <returns></returns>
        public int Save(Nexuser nexuser)
        {
            try
            {
                // Inserts the whole entity; the result is the affected row count.
                return DB.Insertable(nexuser).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新增记录失败");
                throw ex;
            }
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="nexuser">用户表实体</param>
        /// <returns></returns>
        public int Update(Nexuser nexuser)
        {
            try
            {
                // Writes the whole entity back to its row, so every mapped column takes the value
                // of the object passed in.
                return DB.Updateable(nexuser).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新记录失败");
                throw ex;
            }
        }

        /// <summary>
        /// 获取最新的一条记录
        /// </summary>
        /// <returns></returns>
        public Nexuser GetLastLogin()
        {
            try
            {
                // The row with the newest Updatetime comes first. When several rows share that
                // time, the database decides which of them is returned.
                return DB.Queryable<Nexuser>().OrderByDescending(p => p.Updatetime).First();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "查询最新的一条数据信息失败。");
                throw ex;
            }
        }
    }
}

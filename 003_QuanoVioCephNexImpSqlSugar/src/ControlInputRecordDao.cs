/*
 * Reads and changes a user's saved input history for a given control, stored as ControlInputRecord
 * rows in the local database through the SqlSugar client DB inherited from LocalDataBaseContext.
 * Rows are found by user account plus control ID, and a delete also matches on record content.
 * Every method catches its own exceptions and logs them. It then reports failure as null or 0
 * instead of throwing, so callers must check return values.
 */
using NLog;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.SqlSuagr;
namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// 控件输入记录相关SQl数据处理
    /// </summary>
    public class ControlInputRecordDao : LocalDataBaseContext<ControlInputRecord>, IDisposable
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        #region Map 注释
        /// <summary>
        /// Disposes the shared DB client from the base context, so this DAO must not be used after
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }
        #endregion
        /// <summary>
        /// 获取控件的用户历史输入记录列表
        /// </summary>
        /// <param name="userAccount">用户账号</param>
        /// <param name="controlId">控件ID</param>
        /// <returns>用户历史输入记录列表</returns>
        public List<ControlInputRecord> GetInputRecords(string userAccount, string controlId)
        {
            try
            {
                List<ControlInputRecord> list;
                // Both the control ID and the account must match; an empty list means no history,
                // and no ordering is applied.
                list = DB.Queryable<ControlInputRecord>().Where(p => p.ControlId == controlId && p.UserAccount == userAccount).ToList();
                return list;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取用户【" + userAccount + "】的控件【" + controlId + "】的历史输入记录报错");
                // Null marks a failed query, which is distinct from an empty list of history.
                return null;
            }
        }
        /// <summary>
        /// 更新用户控件历史输入
        /// </summary>
        /// <param name="controlInputRecord">实体</param>
        /// <returns>影响行数，0：失败</returns>
        public int Update(ControlInputRecord controlInputRecord)
        {
            try
            {
                // SqlSugar picks the row to update by the entity's mapped primary key, so a record
                // with no matching key updates nothing and returns 0, just as a failure does.
                int ret = DB.Updateable<ControlInputRecord>(controlInputRecord)
                            .ExecuteCommand();
                return ret;
            }
            catch (Exception e)
            {
                logger.Error(e, "更新用户【" + controlInputRecord.UserAccount+ "】的控件【" + controlInputRecord.ControlId + "】的历史输入记录【" + controlInputRecord.RecordContent + "】报错");
                return 0;
            }
        }
        /// <summary>
        /// 保存用户新控件历史输入
        /// </summary>
        /// <param name="controlInputRecord">实体</param>
        /// <returns>影响行数，0：失败</returns>
        public int Save(ControlInputRecord controlInputRecord)
        {
            try
            {
                // No duplicate check is made, so the same content can be stored more than once for
                // a user and control.
                int ret = DB.Insertable<ControlInputRecord>(controlInputRecord)
                    .ExecuteCommand();
                return ret;
            }
            catch (Exception e)
            {
                logger.Error(e, "保存用户【" + controlInputRecord.UserAccount + "】的控件【" + controlInputRecord.ControlId + "】的历史输入记录【" + controlInputRecord.RecordContent + "】报错");
                return 0;
            }
        }
        /// <summary>
        /// 根据输入内容删除用户控件历史输入
        /// </summary>
        /// <param name="userAccount">用户账号</param>
        /// <param name="controlId">控件Id</param>
        /// <param name="delContent">删除的控件输入文本内容</param>
        /// <returns>影响行数，0：失败</returns>
        public int DeleteByInputData(string userAccount, string controlId, string delContent)
        {
            try
            {
                // Every row matching all three values is removed, so duplicate saves of the same
                // content go together; the count is 0 when nothing matched.
                int ret = DB.Deleteable<ControlInputRecord>()
                    .Where(t => t.UserAccount == userAccount && t.ControlId == controlId && t.RecordContent == delContent)
                    .ExecuteCommand();
                return ret;
            }
            catch (Exception e)
            {
                logger.Error(e, "保存用户【" + userAccount+ "】的控件【" + controlId + "】的历史输入记录【" + delContent + "】报错");
                return 0;
            }
        }
    }
}

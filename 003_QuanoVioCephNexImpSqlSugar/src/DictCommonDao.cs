/*
 * Looks up common dictionary entries through the base DataBaseContext helpers, either as a whole
 * group or as a single entry by key. Both lookups skip soft-deleted rows (IsDelete != 0). Errors
 * pass on to the caller unlogged.
 */
using QuanoVio.CephNex.SqlSuagr;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NLog;
using TordaVan.Entity;
using System.Linq.Expressions;
namespace QuanoVio.CephNex.ImpSqlSugar
{
    public class DictCommonDao : DataBaseContext<DictCommon>, IDisposable
    {
        #region Map 注释
        public void Dispose()
        {
            DB.Dispose();
        }
        #endregion
        #region  根据编码码查字典
        /// <summary>
        /// 根据编码码查字典
        /// </summary>
        /// <param name="groupCode">分组编码</param>
        /// <returns></returns>
        public List<DictCommon> QueryAllDataByGroupCode(string groupCode)
        {
            List<DictCommon> dictList = new List<DictCommon>();
            try
            {
                // Only live rows whose GroupCode equals the argument are returned.
                dictList = base.QueryAllData(a => a.GroupCode == groupCode && a.IsDelete == 0);
                return dictList;
            }
            catch (Exception e)
            {
                // The exception goes to the caller, so the empty list created above is never
                // returned on failure.
                throw e;
            }
        }
        #endregion
        #region 根据dictKey查询字典表
        /// <summary>
        /// 根据dictKey查询字典数据
        /// </summary>
        /// <param name="key">字典键</param>
        /// <returns></returns>
        public DictCommon QueryOneDictData( string key)
        {
            DictCommon data = new DictCommon();
            try
            {
                // The placeholder instance above is replaced by whatever QueryFirstData yields for
                // a live row with this key.
                data = base.QueryFirstData(a => a.Key == key&&a.IsDelete == 0);
                return data;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}

/*
 * Data access for the relation between annotation types and categories; beyond the inherited
 * DataBaseContext members, it adds only disposal of the DB client.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using System;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// 标注类型与分类关系-数据操作类
    /// </summary>
    public class DictTypeClassRelationDao : DataBaseContext<DictTypeClassRelation>, IDisposable
    {
        #region  错误信息记录
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        #endregion

        #region Map 注释
        public void Dispose()
        {
            DB.Dispose();
        }
        #endregion
    }
}

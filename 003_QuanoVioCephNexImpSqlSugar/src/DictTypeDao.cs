/*
 * Loads all live dictionary types and copies each into a DictTypeVO, including Group, Index,
 * MnemonicCode and AiKey. Rows flagged by IsDelete are excluded by the database query. Errors are
 * logged and rethrown.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// 字典类型相关数据处理
    /// </summary>
    public class DictTypeDao : DataBaseContext<DictType>, IDisposable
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


        #region 获取字典类型
        /// <summary>
        /// 获取字典类型
        /// </summary>
        /// <returns>类别列表</returns>
        public List<DictTypeVO> GetDicTypes()
        {
            List<DictTypeVO> data = new List<DictTypeVO>();
            try
            {
                // No ordering is applied, so the list follows the database's return order; sort by
                // Index or Group here if callers need a stable order.
                data = DB.Queryable<DictType>().Where(p => p.IsDelete == 0).ToList().
                    Select(P => new DictTypeVO()
                    {
                        Id = P.Id,
                        IsDelete = P.IsDelete,
                        Createtime = P.Createtime,
                        CreateUserId = P.CreateUserId,
                        Group = P.Group,
                        Index = P.Index,
                        Key = P.Key,
                        MnemonicCode = P.MnemonicCode,
                        Updatetime = P.Updatetime,
                        UpdateUserId = P.UpdateUserId,
                        Value = P.Value,
                        AiKey = P.AiKey
                    }).ToList();

            }
            catch (Exception err)
            {
                logger.Error(err, "获取图像分类信息失败");
                // Rethrown after logging, so callers see failures instead of an empty list.
                throw err;
            }
            return data;
        }
        #endregion
    }
}

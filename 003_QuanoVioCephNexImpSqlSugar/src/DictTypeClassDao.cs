/*
 * Lists the live annotation type categories as DictTypeClassVO objects. The filter on IsDelete
 * runs in the database, while the copy into view objects and the sort by creation time run in
 * memory. Failures are logged and then rethrown, so callers get either a list or an exception.
 */
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using TordaVan.Entity;
using QuanoVio.CephNex.EntityVO;
namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// 标注类型分类-数据操作类
    /// </summary>
    public class DictTypeClassDao : DataBaseContext<DictTypeClass>, IDisposable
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

        #region 获取标注类型分类列表
        /// <summary>
        /// 获取标注类型分类列表
        /// </summary>
        /// <returns>标注类型分类列表</returns>
        public List<DictTypeClassVO> GetDicTypeClassList()
        {
            List<DictTypeClassVO> data = new List<DictTypeClassVO>();
            try
            {
                // ToList ends the database query before Select, so mapping and OrderBy run in
                // memory; the result is sorted oldest Createtime first.
                data = DB.Queryable<DictTypeClass>().Where(p => p.IsDelete == 0).ToList().Select(P=>new DictTypeClassVO() {
                    Id=P.Id,
                    IsDelete=P.IsDelete,
                    Createtime=P.Createtime,
                    CreateUserId=P.CreateUserId,
                    Name = P.Name,
                    Key=P.Key,
                    Updatetime=P.Updatetime,
                    UpdateUserId=P.UpdateUserId,
                }).OrderBy(p=>p.Createtime).ToList();

            }
            catch (Exception err)
            {
                logger.Error(err, "获取图像分类信息失败");
                // The exception is rethrown after logging, so this method never returns a partial
                // list.
                throw err;
            }
            return data;
        }
        #endregion

    }
}

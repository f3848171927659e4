/*
 * Reads and stores cephalometric analysis records (IpsCephAnalysis) per file. MeasureType tells
 * records apart: the AI lookup takes type 0, and GetIpsCephMeasureData prefers type 1 when a file
 * has several records. Saving keeps one live record per file and type by reusing an existing row's
 * Id before a SqlSugar insert-or-update. All methods log and swallow errors.
 */
using NLog;
using System;
using System.Linq;
using System.Linq.Expressions;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephPro.Entity;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// 标注数据处理
    /// </summary>
    public class IpsCephMeasureDao : DataBaseContext<IpsCephAnalysis>, IDisposable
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

        #region 获取头影测量数据

        /// <summary>
        /// 获取头影测量数据
        /// </summary>
        /// <param name="fileId">文件ID</param>
        /// <returns></returns>
        public IpsCephAnalysis GetIpsCephMeasureData(string fileId)
        {
            try
            {
                var data = this.QueryAllData(a => a.FileId == fileId && a.IsDelete == 0);

                // With several live records, only a MeasureType 1 record is returned. Records of
                // types 0 and 2 alone would give null, even though data exists. A single record is
                // returned whatever its type.
                if (data.Count > 1)
                    return data.Where(a => a.MeasureType == 1).FirstOrDefault();
                else if (data.Count == 1)
                    return data[0];
                else
                    return null;
            }
            catch (Exception e)
            {
                // Errors are logged and reported as null, the same as "no data".
                logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the live MeasureType 0 record for the file, or null on error.
        /// </summary>
        public IpsCephAnalysis QueryAIMeasureData(string fileId)
        {
            try
            {
                return base.QueryFirstData(a => a.FileId == fileId && a.IsDelete == 0 && a.MeasureType == 0);
            }
            catch (Exception e)
            {
                logger.Error(e);
                return null;
            }
        }

        #endregion

        #region  增删改查

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool InsertData(IpsCephAnalysis obj)
        {
            try
            {
                // Copying the Id of an existing live record with the same file and type makes
                // Storageable update that row instead of inserting a second one.
                var queryfirstdata = base.QueryFirstData(a => a.FileId == obj.FileId && a.IsDelete == 0 && a.MeasureType == obj.MeasureType);
                if (queryfirstdata != null)
                {
                    obj.Id = queryfirstdata.Id;
                }
 
                var result = DB.Storageable<IpsCephAnalysis>(obj).ExecuteCommand();

                // True when at least one row was inserted or updated; false also covers
                // exceptions.
                return result > 0;
            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }
        }
        #endregion
    }
}

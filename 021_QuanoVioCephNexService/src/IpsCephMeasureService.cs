/*
 * Reads and saves IpsCephAnalysis records for a file through IpsCephMeasureDao, returning each
 * outcome as a Result. Each static method opens its own DAO in a using block, so nothing is shared
 * between calls. Each method turns any exception into ResultFail with the exception message. The
 * two queries report an empty answer differently: QueryNewAnalysisData fails on null, while
 * QueryAIMeasureData passes null through as success. SaveMeasureData stamps the audit fields
 * before inserting.
 */
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.Utility;
using Newtonsoft.Json;
using System;

namespace QuanoVio.CephNex.Service
{
    public class IpsCephMeasureService
    {
        #region 头颅定点

        /// <summary>
        /// 获取最新的分析信息
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public static Result<IpsCephAnalysis> QueryNewAnalysisData(string fileId)
        {
            var result = new Result<IpsCephAnalysis>
            {
                Success = true
            };

            try
            {
                using (var dao = new IpsCephMeasureDao())
                {
                    var response = dao.GetIpsCephMeasureData(fileId);

                    // A null row for the file id becomes a failure with an empty message, so
                    // callers must check Success rather than the message text.
                    if (response == null)
                    {
                        result.ResultFail("");
                    }
                    else
                    {
                        result.ResultSuccess(response);
                    }
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message);
            }

            return result;
        }

        /// <summary>
        /// 获取AI定点数据
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public static Result<IpsCephAnalysis> QueryAIMeasureData(string fileId)
        {
            // There is no Success initializer here, so the outcome depends on whichever of
            // ResultSuccess or ResultFail runs.
            var result = new Result<IpsCephAnalysis>();

            try
            {
                using (var dao = new IpsCephMeasureDao())
                {
                    var response = dao.QueryAIMeasureData(fileId);

                    // Unlike QueryNewAnalysisData, a null from the DAO is handed to ResultSuccess
                    // unchanged.
                    result.ResultSuccess(response);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message);
            }

            return result;
        }

        /// <summary>
        /// 保存分析信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static Result<string> SaveMeasureData(IpsCephAnalysis obj)
        {
            var result = new Result<string>();

            try
            {
                using (var dao = new IpsCephMeasureDao())
                {
                    // Create and update fields both get the same server time and the same current
                    // user id, overwriting any values already on obj.
                    obj.Createtime = obj.Updatetime = dao.ServerDate();
                    obj.CreateUserId = obj.UpdateUserId = GlobalVariable.CerphNexUserId;

                    // A false from InsertData gives the failure text 失败; true carries 成功 as the
                    // value.
                    if (dao.InsertData(obj))
                    {
                        result.ResultSuccess("成功");
                    }
                    else
                    {
                        result.ResultFail("失败");
                    }
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message);
            }

            return result;
        }
        #endregion

    }
}

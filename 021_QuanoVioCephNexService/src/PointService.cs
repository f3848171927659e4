/*
 * Exposes landmark-point operations as static methods. Each one opens a PointDao, calls the DAO
 * method of the same name, and wraps the outcome in a Result. Every method sets Success to true
 * first, and on an exception calls ResultFail with only the exception message, so the stack trace
 * is not passed on. Most methods hand the DAO value to ResultSuccess. Those that get an
 * affected-row count report true only when it is above zero. No DAO or other state is shared
 * between calls, and each using block disposes its DAO before the result is returned.
 */
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephNex.Service
{
    /// <summary>
    /// 标志点Service接口实现
    /// </summary>
    public class PointService
    {
        /// <summary>
        /// 新建标志点
        /// </summary>
        /// <returns></returns>
        public static Result<string> CreatePoint(PointVO pointVo)
        {
            // The string from the DAO is passed through as the result data; what it holds is
            // decided by PointDao.CreatePoint.
            Result<string> result = new Result<string>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    string exec = service.CreatePoint(pointVo);
                    result.ResultSuccess(exec);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 导入标志点
        /// </summary>
        /// <returns></returns>
        public static Result<bool> ImportPoint(PointVO pointVo)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // A false from the DAO is still reported through ResultSuccess(false), so
                    // callers must check the payload as well as Success.
                    bool exec = service.ImportPoint(pointVo);
                    result.ResultSuccess(exec);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 新建或更新标志点
        /// </summary>
        /// <returns></returns>
        public static Result<bool> CreateOrUpdatePoint(PointVO pointVo)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    int exec = service.CreateOrUpdatePoint(pointVo);
                    // Only exec > 0 sets true as data. A count of zero leaves the result as
                    // initialised, with Success true, so Success alone does not show whether a row
                    // was written.
                    if (exec > 0)
                    {
                        result.ResultSuccess(true);
                    }
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 获取某元素的父元素列表（不包含这个元素自己），查根元素的父元素，返回空。
        /// </summary>
        /// <param name="cephPointID">标志点唯一ID或者缩写</param>
        /// <returns></returns>
        public static Result<List<PointVO>> GetParentPoints(string cephPointID)
        {
            Result<List<PointVO>> result = new Result<List<PointVO>>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // The DAO list is passed through unchanged, with no filtering or sorting here.
                    List<PointVO> cephPointLists = service.GetParentPoints(cephPointID);
                    result.ResultSuccess(cephPointLists);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 根据ID获取标志点
        /// </summary>
        /// <param name="id">标志点ID</param>
        /// <returns></returns>
        public static Result<PointVO> GetPointById(string id)
        {
            Result<PointVO> result = new Result<PointVO>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // A point that is not found is handed on as whatever GetPointById returns; no
                    // not-found check is made here.
                    PointVO model = service.GetPointById(id);
                    result.ResultSuccess(model);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 判断名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Result<bool> IsPointNameExist(string name, bool isFaceAnalyse = false)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // isFaceAnalyse defaults to false and is forwarded unchanged, so callers that
                    // omit it query with false.
                    bool model = service.IsPointNameExist(name, isFaceAnalyse);
                    result.ResultSuccess(model);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 新建标志点绑定
        /// </summary>
        /// <param name="cephPoint"></param>
        /// <returns></returns>
        public static Result<string> BindingPoints(PointVO cephPoint)
        {
            Result<string> result = new Result<string>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // The DAO call returns nothing used here, so ResultSuccess is not called; only
                    // an exception changes the result from its initial Success true.
                    service.BindingPoints(cephPoint);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 获取标志点
        /// </summary>
        /// <returns></returns>
        public static Result<List<PointVO>> GetPoints(int? businessType = null)
        {
            Result<List<PointVO>> result = new Result<List<PointVO>>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // A null businessType is forwarded as null; callers that omit the argument get
                    // that default.
                    List<PointVO> tree = service.GetPoints(businessType);
                    result.ResultSuccess(tree);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 获取标志点
        /// </summary>
        /// <returns></returns>
        public static Result<List<PointVO>> GetPointsWithParent(int? businessType)
        {
            // Unlike GetPoints, businessType has no default here and must be passed, though the
            // type still accepts null.
            Result<List<PointVO>> result = new Result<List<PointVO>>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    List<PointVO> tree = service.GetPointsWithParent(businessType);
                    result.ResultSuccess(tree);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 查询关系表中的数据
        /// </summary>
        /// <param name="pointId"></param>
        /// <returns></returns>
        public static Result<List<PointToPointVO>> GetPointRelations(string pointId)
        {
            Result<List<PointToPointVO>> result = new Result<List<PointToPointVO>>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // The PointToPointVO relation rows for pointId are passed through as the DAO
                    // returns them.
                    List<PointToPointVO> tree = service.GetPointRelations(pointId);
                    result.ResultSuccess(tree);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 设置子测量点
        /// </summary>
        /// <param name="pointId"></param>
        /// <param name="childId"></param>
        /// <returns></returns>
        public static Result<string> BeParentAdd(string pointId, string childId)
        {
            Result<string> result = new Result<string>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // As in BindingPoints, no ResultSuccess call follows, so a completed link
                    // gives the same result as the initial state.
                    service.BeParentAdd(pointId, childId);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 所有子集减
        /// </summary>
        /// <param name="pointId"></param>
        /// <returns></returns>
        public static Result<bool> SubFromAllChildPointsRefer(string pointId)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // exec is an affected-row count; zero leaves Success true without data from
                    // this method.
                    int exec = service.SubFromAllChildPointsRefer(pointId);
                    if (exec > 0)
                    {
                        result.ResultSuccess(true);
                    }
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 获取计算中包含的一级独立子集
        /// </summary>
        /// <param name="pointId"></param>
        /// <returns></returns>
        public static Result<string> GetComputeChildNameListstring(string pointId)
        {
            Result<string> result = new Result<string>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // The DAO builds the child name list as a single string, and it is returned as
                    // is.
                    string exec = service.GetComputeChildNameListstring(pointId);
                    result.ResultSuccess(exec);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 被引用数
        /// </summary>
        /// <param name="pointId"></param>
        /// <returns></returns>
        public static Result<int> GetReferCount(string pointId)
        {
            Result<int> result = new Result<int>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // The count is returned even when it is zero, unlike the methods that gate
                    // ResultSuccess on exec > 0.
                    int exec = service.GetReferCount(pointId);
                    result.ResultSuccess(exec);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 更新标志点数据
        /// </summary>
        /// <param name="cephPoint"></param>
        /// <returns></returns>
        public static Result<int> UpdateInfo(PointVO cephPoint)
        {
            Result<int> result = new Result<int>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // The affected-row count itself is the payload, so callers must inspect it;
                    // zero still goes through ResultSuccess.
                    int exec = service.UpdateInfo(cephPoint);
                    result.ResultSuccess(exec);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 删除标志点
        /// </summary>
        /// <param name="cephPoint"></param>
        /// <returns></returns>
        public static Result<bool> DeletePoint(PointVO cephPoint)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (PointDao service = new PointDao())
                {
                    // The DAO's bool goes into ResultSuccess directly, so a false is reported with
                    // Success true.
                    bool exec = service.DeletePoint(cephPoint);
                    result.ResultSuccess(exec);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }
    }
}

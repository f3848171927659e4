/*
 * Loads the form types kept in the dictionary through DictTypeDao and returns them in a Result.
 */
using System;
using System.Collections.Generic;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;

namespace QuanoVio.CephNex.Service
{
    public static class DictTypeService
    {
        /// <summary>
        /// 获取字典中的表单类型
        /// </summary>
        /// <returns></returns>
        public static Result<List<DictTypeVO>> GetDicTypes()
        {
            var result = new Result<List<DictTypeVO>>();
            try
            {
                using (var dao=new DictTypeDao())
                {
                    // The list is passed through unchanged. A thrown exception becomes a failed
                    // result with its message instead of propagating.
                    var data = dao.GetDicTypes();
                    result.ResultSuccess(data);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

    }
}

/*
 * Returns the list of form-type classes from DictTypeClassDao, wrapped in a Result.
 */
using System;
using System.Collections.Generic;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;

namespace QuanoVio.CephNex.Service
{
    public class DictTypeClassService
    {
        /// <summary>
        /// 获取表单类型列表
        /// </summary>
        /// <returns></returns>
        public static Result<List<DictTypeClassVO>> GetDicTypeClasssList()
        {
            var result = new Result<List<DictTypeClassVO>>();
            try
            {
                using (var  dao=new DictTypeClassDao())
                {
                // The dao's list is returned unfiltered. Any exception is turned into a failed
                // result holding the exception message.
                var data = dao.GetDicTypeClassList();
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

/*
 * Reads dictionary values from the dict_common table through DictCommonDao, either every entry
 * under a group code or the single entry for one key, and wraps each outcome in a Result.
 */
using System;
using System.Collections.Generic;
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.ImpSqlSugar;

namespace QuanoVio.CephNex.Service
{
    public class DictCommonService
    {
        /// <summary>
        /// 查询dict_common数据表内，一个分组组对应的字典值
        /// </summary>
        /// <param name="groupCode"></param>
        /// <returns></returns>
        public static Result<List<DictCommon>> QueryDictCommonData(string groupCode)
        {
            var result = new Result<List<DictCommon>>();
            // Any exception, whether from opening the dao or from the query, becomes a failed
            // result carrying only the exception message.
            try
            {
                using (var dao = new DictCommonDao())
                {
                    var configSetting = dao.QueryAllDataByGroupCode(groupCode);
                    // groupCode is not validated, and whatever the dao returns is wrapped as
                    // success without a null or empty check.
                    result.ResultSuccess(configSetting);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }
        
        /// <summary>
        /// 查询dict_common数据表内指定的key，对应的字典值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static Result<DictCommon> QueryDictData(string key)
        {
            var result = new Result<DictCommon>();
            try
            {
                using (var dao = new DictCommonDao())
                {
                    // The key is passed through unchecked, and the dao's return value becomes the
                    // success payload as is, so callers should check the payload before using it.
                    var configSetting = dao.QueryOneDictData(key);
                    result.ResultSuccess(configSetting);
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

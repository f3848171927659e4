/*
 * Looks up attachment details through FileDetailInfoDao, either for a batch of file ids or for one
 * id. Each call opens a dao, passes the arguments straight through, and turns any exception into a
 * failed Result carrying the exception message.
 */
using System;
using System.Collections.Generic;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;

namespace QuanoVio.CephNex.Service
{
    public static class FileDetailInfoService
    {
        /// <summary>
        /// 获取ip平台附件的详细信息
        /// </summary>
        /// <param name="fileIds"></param>
        /// <returns></returns>
        public static Result<List<FileDetailInfoVO>> GetIpsFilesInfo(List<string> fileIds)
        {
            var result = new Result<List<FileDetailInfoVO>>();
            result.Success = true;
            try
            {
                using (var dao = new FileDetailInfoDao())
                {
                    // fileIds is not checked here, so a null or empty list goes straight to the
                    // dao. The returned list is wrapped as success unchanged.
                    var list = dao.GetIpsFilesInfoList(fileIds);
                    result.ResultSuccess(list);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail( ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 获取附件的详细信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Result<FileDetailInfoVO> GetFileDetailInfo(string id)
        {
            var result = new Result<FileDetailInfoVO>();
            result.Success = true;
            try
            {
                using (var dao = new FileDetailInfoDao())
                {
                    // The id is not validated. Whatever GetFileDetailInfo returns for it becomes
                    // the success payload, so callers should check the payload before use.
                    var info = dao.GetFileDetailInfo(id);
                    result.ResultSuccess(info);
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

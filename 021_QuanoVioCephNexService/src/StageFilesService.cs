/*
 * Changes and deletes stage-file links through StageFilesDao, wrapping the outcomes in Result
 * objects. ChangeStageInfo builds a new StageFiles record for the file and the target stage, then
 * lets the DAO apply it together with the previous link id. DeleteStageInfo removes links by stage
 * id. Exceptions become ResultFail with only the message.
 */
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.SqlSuagr;
using System;
using QuanoVio.CephNex.Common.Constant;
using TordaVan.Entity;

namespace QuanoVio.CephNex.Service
{
    /// <summary>
    /// 分期和文件Service接口实现
    /// </summary>
    public class StageFilesService
    {
        /// <summary>
        /// 变更分期信息
        /// </summary>
        /// <param name="fileId">文件Id</param>
        /// <param name="stageFileId">前分期Id</param>
        /// <param name="stageId">分期Id</param>
        /// <param name="isSynchro">是否用新分期</param>
        /// <returns></returns>
        public static Result<string> ChangeStageInfo(string fileId, string stageFileId, string stageId, bool isSynchro)
        {
            Result<string> result = new Result<string>();
            result.Success = true;
            try
            {
                using (StageFilesDao service = new StageFilesDao())
                {
                    // The record gets a new SnowId and times from the local clock rather than a
                    // server date. The two DateTime.Now reads can differ slightly.
                    StageFiles stageFilesModel = new StageFiles()
                    {
                        Id = SnowIdHelper.SnowId,
                        StageId = stageId,
                        FileId = fileId,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        IsDelete = 0,
                        Createtime = DateTime.Now,
                        Updatetime = DateTime.Now,
                        IsSynchro = isSynchro
                    };

                    // stageFileId names the previous link, and the DAO decides what happens to it.
                    // Only a true result returns the new record's Id; false leaves Success true
                    // with no data.
                    var stageFile = service.ChangeStageInfo(stageFileId, stageFilesModel);
                    if (stageFile)
                    {
                        result.ResultSuccess(stageFilesModel.Id);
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
        /// 删除分期
        /// </summary>
        /// <returns></returns>
        public static Result<bool> DeleteStageInfo(string stageId)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (StageFilesDao service = new StageFilesDao())
                {
                    // Zero affected rows leaves Success true with no data set here.
                    int exec = service.DeleteStageInfo(stageId);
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
    }
}

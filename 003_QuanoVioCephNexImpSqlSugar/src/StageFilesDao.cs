/*
 * Maintains the links between treatment stages and files, held as StageFiles rows, through the
 * inherited DB connection. Moving a file to another stage deletes its old live links and inserts
 * the new one inside one transaction. Clearing a stage deletes its links outright.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using System;
using System.Data;
using System.Linq;
using SqlSugar;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    public class StageFilesDao: DataBaseContext<FileInfo>, IDisposable
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public void Dispose()
        {
            DB.Dispose();
        }

        /// <summary>
        /// 文件修改治疗阶段信息
        /// </summary>
        /// <returns>是否修改成功</returns>
        public bool ChangeStageInfo(string stageFileId,StageFiles stageFiles)
        {
            try
            {
                this.DB.BeginTran();
                // Removes every live link of the file, so after commit the file has one live link,
                // to the stage in stageFiles; on failure the rollback restores the old links.
                DB.Deleteable<StageFiles>().Where(p => p.FileId == stageFiles.FileId && p.IsDelete == 0).ExecuteCommand();
                if (!string.IsNullOrEmpty(stageFileId))
                {
                    // A non-empty stageFileId is reused as the new row's Id; otherwise stageFiles
                    // keeps whatever Id it already holds.
                    stageFiles.Id = stageFileId;
                }
                DB.Insertable(stageFiles).ExecuteCommand();
                DB.CommitTran();
                return true;
            }
            catch (Exception ex)
            {
                DB.RollbackTran();
                logger.Error(ex, "文件修改治疗阶段信息失败");
                throw ex;
            }
        }

        /// <summary>
        /// 依据治疗阶段ID删除对应的文件
        /// </summary>
        /// <param name="stageId">阶段Id</param>
        /// <returns>受影响行数</returns>
        public int DeleteStageInfo(string stageId)
        {
            try
            {
                // Deletes all links of the stage, including rows already flagged deleted; returns
                // the count removed.
                return DB.Deleteable<StageFiles>().Where(p => p.StageId == stageId).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新增记录失败");
                throw ex;
            }
        }
    }
}

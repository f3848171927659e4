/*
 * Reads live FileDetailInfo child rows and copies them into FileDetailInfoVO objects. One method
 * does this for a set of parent file IDs, the other for a single child ID. Both methods filter in
 * the database, map in memory and order by Updatetime descending. Both also log and rethrow on
 * failure. The field copy block appears twice, so a new column must be added in both places.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// 文件存储子表FileDetailInfo相关处理
    /// </summary>
    public class FileDetailInfoDao : DataBaseContext<FileDetailInfo>, IDisposable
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

        #region 获取子表数据
        /// <summary>
        /// 根据主表ID获取子表数据
        /// </summary>
        /// <param name="fileIds">主表ID列表</param>
        /// <returns></returns>
        public List<FileDetailInfoVO> GetIpsFilesInfoList(List<string> fileIds)
        {
            try
            {
                // The Contains call filters on ParentId being any of the given IDs. An empty
                // fileIds list yields no rows. Children of different parents are mixed in one
                // list, newest Updatetime first. For example, IDs A and B with three live children
                // each give six entries, not grouped by parent.
                return DB.Queryable<FileDetailInfo>().Where(p => p.IsDelete == 0 && fileIds.Contains(p.ParentId)).ToList().Select(fileData => new FileDetailInfoVO()
                {
                    IsDelete = fileData.IsDelete,
                    Id = fileData.Id,
                    IsSynchro = fileData.IsSynchro,
                    Md5 = fileData.Md5,
                    ParentId = fileData.ParentId,
                    Path = fileData.Path,
                    PhotingTime = fileData.PhotingTime,
                    Thumbnail = fileData.Thumbnail,
                    Updatetime = fileData.Updatetime,
                    UpdateUserId = fileData.UpdateUserId,
                    Createtime = fileData.Createtime,
                    CreateUserId = fileData.CreateUserId,
                    DataSource = fileData.DataSource,
                    Expand = fileData.Expand,
                    FileBuesinessType = fileData.FileBuesinessType,
                    FileLibraryId = fileData.FileLibraryId,
                    Filename = fileData.Filename,
                    FileserviceId = fileData.FileserviceId,
                    FileGroup = fileData.FileGroup,
                    FileSize = fileData.FileSize
                }).OrderByDescending(p => p.Updatetime).ToList();

            }
            catch (Exception err)
            {
                logger.Error(err, "获取文件子表数据信息失败");
                // Logged and rethrown, so a failed query never looks like an empty result.
                throw err;
            }
        }

        /// <summary>
        /// 获取文件详情
        /// </summary>
        /// <param name="id">子表ID</param>
        /// <returns></returns>
        public FileDetailInfoVO GetFileDetailInfo(string id)
        {
            try
            {
                // If several live rows share this Id, the one with the latest Updatetime wins. If
                // none match, FirstOrDefault returns null.
                return DB.Queryable<FileDetailInfo>().Where(p => p.IsDelete == 0 && p.Id == id).ToList().Select(fileData => new FileDetailInfoVO()
                {
                    IsDelete = fileData.IsDelete,
                    Id = fileData.Id,
                    IsSynchro = fileData.IsSynchro,
                    Md5 = fileData.Md5,
                    ParentId = fileData.ParentId,
                    Path = fileData.Path,
                    PhotingTime = fileData.PhotingTime,
                    Thumbnail = fileData.Thumbnail,
                    Updatetime = fileData.Updatetime,
                    UpdateUserId = fileData.UpdateUserId,
                    Createtime = fileData.Createtime,
                    CreateUserId = fileData.CreateUserId,
                    DataSource = fileData.DataSource,
                    Expand = fileData.Expand,
                    FileBuesinessType = fileData.FileBuesinessType,
                    FileLibraryId = fileData.FileLibraryId,
                    Filename = fileData.Filename,
                    FileserviceId = fileData.FileserviceId,
                    FileGroup = fileData.FileGroup,
                    FileSize = fileData.FileSize
                }).OrderByDescending(p => p.Updatetime).ToList().FirstOrDefault();

            }
            catch (Exception err)
            {
                logger.Error(err, "获取文件子表数据信息失败");
                // Rethrown after logging, so null here only means "not found".
                throw err;
            }
        }


        #endregion

    }
}

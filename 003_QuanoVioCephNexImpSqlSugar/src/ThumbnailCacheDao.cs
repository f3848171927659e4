/*
 * Looks up and inserts thumbnail cache records in the local database through the
 * LocalDataBaseContext DB client. Reads find the row by FileId and copy it into a
 * ThumbnailCacheVO, so callers never hold the entity. Failures are logged and rethrown.
 */
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using System;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// Data access for ThumbnailCache rows; Dispose releases the DB client.
    /// </summary>
    public class ThumbnailCacheDao : LocalDataBaseContext<ThumbnailCache>, IDisposable
    {
        public void Dispose() => DB.Dispose();

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 根据文件ID查询文件信息
        /// </summary>
        /// <param name="imageId"></param>
        /// <returns></returns>
        public ThumbnailCacheVO GetByImageId(string imageId)
        {
            try
            {
                // Only the first row with this FileId is used if more than one exists.
                var thumbnailCache = DB.Queryable<ThumbnailCache>().Where(p => p.FileId == imageId).First();
                // A missing cache entry returns null rather than an empty VO, so callers must
                // check for null.
                if (thumbnailCache == null)
                    return null;
                // Copies the fields into a new VO so the caller does not get the entity object
                // itself.
                return new ThumbnailCacheVO
                {
                    Id = thumbnailCache.Id,
                    FileId = thumbnailCache.FileId,
                    LocalPath = thumbnailCache.LocalPath,
                    Createtime = thumbnailCache.Createtime,
                    CreateUserId = thumbnailCache.CreateUserId,
                    Updatetime = thumbnailCache.Updatetime,
                    UpdateUserId = thumbnailCache.UpdateUserId
                };
            }
            catch (Exception ex)
            {
                logger.Error(ex, "根据文件ID查询文件信息记录失败");
                throw ex;
            }
        }

        /// <summary>
        /// 新增缩略图缓存记录
        /// </summary>
        /// <param name="thumbnailCache"></param>
        /// <returns></returns>
        public int Save(ThumbnailCache thumbnailCache)
        {
            try
            {
                // Returns the affected row count, which is 1 when the record is written.
                return DB.Insertable(thumbnailCache).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新增记录失败");
                throw ex;
            }
        }
    }
}

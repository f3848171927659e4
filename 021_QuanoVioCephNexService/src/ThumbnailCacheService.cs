/*
 * Records and looks up cached thumbnail paths by image id, and returns Result objects instead of
 * throwing. Inserting first looks for an existing record for the same file id, so a second call
 * for one image adds no second row. Each call opens its own ThumbnailCacheDao for the lookup and
 * any save.
 */
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using System;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Result;

namespace QuanoVio.CephNex.Service
{
    public static class ThumbnailCacheService
    {
        public static Result<bool> InsertThumbnailCache(ThumbnailCacheVO thumbnailCacheVO)
        {
            var result = new Result<bool>();
            result.Success = true;
            try
            {
                using (var dbcontext = new ThumbnailCacheDao())
                {
                    // The VO's FileId is the lookup key, so this is also the value
                    // GetThumbnailCache later searches by.
                    var thumbnailCache = dbcontext.GetByImageId(thumbnailCacheVO.FileId);
                    if (thumbnailCache == null)
                    {
                        var model = AutoMapperHelper.AutoMapper<ThumbnailCacheVO, ThumbnailCache>(thumbnailCacheVO);
                        // A single server time fills both the create and update stamps, so they
                        // are equal on a new row.
                        var dateNow = dbcontext.ServerDate();
                        model.Id = SnowIdHelper.SnowId;
                        model.Updatetime = dateNow;
                        model.UpdateUserId = GlobalVariable.CerphNexUserId;
                        model.Createtime = dateNow;
                        model.CreateUserId = GlobalVariable.CerphNexUserId;
                        if (dbcontext.Save(model) > 0)
                        {
                            result.ResultSuccess(true);
                        }
                    }
                    else
                    {
                        // An existing record is reported as success without being changed or
                        // compared with the new VO.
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

        public static Result<string> GetThumbnailCache(string imageID)
        {
            var result = new Result<string>();
            result.Success = true;
            try
            {
                using (var dbcontext = new ThumbnailCacheDao())
                {
                    var thumbnailCache = dbcontext.GetByImageId(imageID);
                    // On a cache miss ResultSuccess is never called, so the result stays marked
                    // successful with no path.
                    if (thumbnailCache != null)
                    {
                        result.ResultSuccess(thumbnailCache.LocalPath);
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

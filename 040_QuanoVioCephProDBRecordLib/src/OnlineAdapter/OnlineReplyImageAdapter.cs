/*
 * Writes and reads OnlineReplyImage rows with the same per-call SQliteDbContext pattern as the
 * other adapters, logging failures with NLog and returning 0 or null. It offers a batch insert, a
 * single insert and an insert-or-update keyed by ID, plus a lookup of all images of one reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuanoVio.CephPro.Entity;
using NLog;

namespace QuanoVio.CephPro.DBRecordLib.OnlineAdapter
{
    public class OnlineReplyImageAdapter
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public int CreateImages(List<OnlineReplyImage> images)
        {
            int rtnValue = 0;
            try
            {
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    // Every image goes into one context and one SaveChanges, so the batch is
                    // stored all together or, on error, not at all, and 0 is returned.
                    foreach (var item in images)
                    {
                        ctx.OnlineReplyImages.Add(item);
                    }

                    rtnValue = ctx.SaveChanges();
                }
                return rtnValue;
            }
            catch (Exception e)
            {
                logger.Error(e, "新建图像失败");
                return 0;
            }
        }

        public int CreateOrUpdateImage(OnlineReplyImage image)
        {
            int rtn = 0;

            try
            {
                // RefReply is cleared on the caller's object before use, so neither the insert nor
                // the property copy carries a reply object from outside this context.
                image.RefReply = null;

                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    OnlineReplyImage foundImage = ctx.OnlineReplyImages.FirstOrDefault(x => x.ID == image.ID);

                    if (foundImage == null)
                    {
                        ctx.OnlineReplyImages.Add(image);
                    }
                    else
                    {
                        var clone = image.Clone();
                        // The caller's image, not the clone, is copied onto the tracked row,
                        // skipping ID, CreateTime and the other names ObjectAssignment excludes.
                        ReflectionHelper.ObjectAssignment(image, foundImage);
                    }

                    rtn = ctx.SaveChanges();
                }

                return rtn;
            }
            catch (Exception e)
            {
                logger.Error(e, "新建图像失败");
                return 0;
            }
        }

        public int CreateImage(OnlineReplyImage image)
        {
            int rtnValue = 0;
            try
            {
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    ctx.OnlineReplyImages.Add(image);
                    rtnValue = ctx.SaveChanges();
                }
                return rtnValue;
            }
            catch (Exception e)
            {
                logger.Error(e, "新建图像失败");
                return 0;
            }
        }
        
        public List<OnlineReplyImage> GetImagesByQuestionID(string replyID)
        {
            try
            {
                List<OnlineReplyImage> images;
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    // The parameter is compared with ReplyID; the result is an empty list when no
                    // image matches and null only on failure.
                    images = ctx.OnlineReplyImages.Where(r => r.ReplyID == replyID).ToList();
                }
                return images;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取图像列表失败");
                return null;
            }
        }
    }
}

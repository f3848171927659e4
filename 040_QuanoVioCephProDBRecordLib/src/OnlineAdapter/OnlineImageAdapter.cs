/*
 * Reads and writes OnlineImage rows, opening a fresh SQliteDbContext for each call so no state is
 * shared between methods. Writes return the SaveChanges count and reads return entities or lists.
 * Every method catches exceptions, logs them through NLog and returns 0, -1 or null instead of
 * throwing. Updates copy the incoming object's properties onto the stored row with
 * ReflectionHelper.ObjectAssignment, which leaves ID, CreateTime and a few other named properties
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuanoVio.CephPro.Entity;
using NLog;

namespace QuanoVio.CephPro.DBRecordLib.OnlineAdapter
{
    public class OnlineImageAdapter
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// All images are added to one context and saved together, so one failing row fails the
        /// whole batch and 0 is returned; an empty list saves nothing and also gives 0.
        /// </summary>
        public int CreateImages(List<OnlineImage> images)
        {
            int rtnValue = 0;
            try
            {
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    foreach (var item in images)
                    {
                        ctx.OnlineImages.Add(item);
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

        public int CreateImage(OnlineImage image)
        {
            int rtnValue = 0;
            try
            {
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    ctx.OnlineImages.Add(image);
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

        public int CreateImageOrUpdate(OnlineImage image)
        {
            int rtn = 0;

            try
            {
                // RefQuestion is cleared first so the insert does not also add the referenced
                // question, and so the update copy writes null to the stored row's navigation
                // rather than a question object from outside this context.
                image.RefQuestion = null;

                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    OnlineImage foundImage = ctx.OnlineImages.FirstOrDefault(x => x.ID == image.ID);

                    if (foundImage == null)
                    {
                        ctx.OnlineImages.Add(image);
                    }
                    else
                    {
                        var clone = image.Clone();
                        // Copies image onto the tracked row; properties that ObjectAssignment
                        // excludes, such as CreateTime, keep their stored values.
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

        public int UpdateImage(OnlineImage image)
        {
            int rtnValue = -1;
            try
            {
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    // First throws when the ID is absent, and the catch turns that into -1; a
                    // found row that ends up unchanged saves 0, so -1 and 0 mean different things
                    // here.
                    OnlineImage foundImage = ctx.OnlineImages.First(r => r.ID == image.ID);
                    ReflectionHelper.ObjectAssignment(image, foundImage);
                    foundImage.RefQuestion = null;
                    rtnValue = ctx.SaveChanges();
                }
                return rtnValue;
            }
            catch (Exception e)
            {
                logger.Error(e, "更新图像失败");
                return -1;
            }
        }

        public List<OnlineImage> GetImagesByQuestionID(string questionID)
        {
            try
            {
                List<OnlineImage> images;
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    images = ctx.OnlineImages.Where(r => r.QuestionID == questionID).ToList();
                }
                return images;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取图像列表失败");
                return null;
            }
        }

        public OnlineImage GetImageById(string id)
        {
            try
            {
                OnlineImage image;
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    image = ctx.OnlineImages.Where(r => r.ID == id).FirstOrDefault();
                }
                return image;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取图像失败");
                return null;
            }
        }
    }
}

/*
 * Saves and reads OnlineReply rows, each call with its own SQliteDbContext and a logged catch
 * instead of a thrown exception. CreateOrUpdateReply writes a clone with its question and image
 * links cleared, and both reads return replies together with their Images.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using QuanoVio.CephPro.DBRecordLib.DbSession;
using QuanoVio.CephPro.Entity;
using NLog;

namespace QuanoVio.CephPro.DBRecordLib.OnlineAdapter
{
    public class OnlineReplyAdapter
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public int CreateOrUpdateReply(OnlineReply reply)
        {
            int rtnValue = 0;
            try
            {
                var clone = reply.Clone();
                // Clearing RefQuestion and Images on the clone means the insert writes only the
                // reply row, and on update the copy sets those navigations on the stored row to
                // null.
                clone.RefQuestion = null;
                clone.Images = null;

                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    OnlineReply found = ctx.OnlineReplys.FirstOrDefault(p => p.ID == reply.ID);

                    if (found == null)
                    {
                        ctx.OnlineReplys.Add(clone);
                    }
                    else
                    {
                        ReflectionHelper.ObjectAssignment(clone, found);
                    }

                    rtnValue = ctx.SaveChanges();
                }

                return rtnValue;
            }
            catch (Exception e)
            {
                logger.Error(e, "新建提问失败");
                return 0;
            }
        }

        public List<OnlineReply> GetReplyList(string questionID)
        {
            List<OnlineReply> replyList = new List<OnlineReply>();
            try
            {
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    // Replies of the question come oldest first by CreateTime, with Images loaded
                    // in the same query and not tracked.
                    replyList = ctx.OnlineReplys
                        .Where(r => r.QuestionID == questionID)
                        .Include(r => r.Images)
                        .OrderBy(q => q.CreateTime)
                        .AsNoTracking()
                        .ToList();
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "获取回复列表失败");
            }
            // replyList starts as an empty list, so a failure is logged and an empty list is still
            // returned, never null.
            return replyList;
        }

        public OnlineReply GetReplyById(string replyId)
        {
            try
            {
                OnlineReply finded;
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    finded = ctx.OnlineReplys.Where(r => r.ID == replyId).FirstOrDefault();

                    var replyService = new BaseService<OnlineReply>();
                    // Goes through BaseService, which opens its own context, to fetch the reply
                    // with this ID, newest CreateTime first, with Images included.
                    finded = replyService.GetItem(x => x.ID == replyId, o => o.OrderByDescending(c => c.CreateTime), x => x.Images);
                }
                return finded;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取图像失败");
                return null;
            }

            
        }
    }
}

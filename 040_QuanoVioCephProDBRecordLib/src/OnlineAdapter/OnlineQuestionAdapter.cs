/*
 * Reads and writes online consultation questions in the local SQLite store, opening a fresh
 * SQliteDbContext on every call, so every entity it returns is detached once the method ends.
 * Inserts either add the caller's object as given or add a clone stripped of its navigation
 * properties, and the upsert-style methods look the row up by ID first. GetQuestionDisplayLists
 * builds raw SQL whose filter depends on an AnswerStateEnum mode, then groups, pages and decorates
 * the rows in memory. Failures are logged and turned into 0, null, a default state or a possibly
 * partial list instead of being thrown.
 */
using System;
using QuanoVio.CephPro.Entity;
using System.Linq;
using NLog;
using System.Collections.Generic;
using QuanoVio.CephPro.Entity.Online;

namespace QuanoVio.CephPro.DBRecordLib.OnlineAdapter
{
    public class OnlineQuestionAdapter
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Adds the question exactly as passed, so related objects reachable from it are added too,
        /// and the SaveChanges count covers every entry written, not only the question.
        /// </summary>
        public int CreateQuestion(OnlineQuestion question)
        {
            int count = 0;
            try
            {
                using (var context = new SQliteDbContext())
                {

                    context.OnlineQuestions.Add(question);
                    count = context.SaveChanges();
                }
                return count;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新建治疗阶段失败");
                return 0;
            }
        }

        public OnlineQuestion GetQuestionCacheByRecordId(long uid, string recordId)
        {
            try
            {
                OnlineQuestion onlineQuestion;
                using (var context = new SQliteDbContext())
                {
                    // Finds the temporary question for this record owned by the user whose
                    // OnLineUserId is uid; the RefOnlineUser navigation in the predicate becomes a
                    // join, and null comes back when nothing matches or the query fails.
                    onlineQuestion = context.OnlineQuestions.Where(x => x.RecordID == recordId && x.IsTemporary == true && x.RefOnlineUser.OnLineUserId == uid).FirstOrDefault();
                }
                return onlineQuestion;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "查询RecordId:{0}治疗阶段提问缓存异常", recordId);
                return null;
            }
        }

        /// <summary>
        /// Inserts when the ID is new; otherwise the tracked row is passed to
        /// ReflectionHelper.ObjectAssignment with the stripped clone, and SaveChanges persists
        /// whatever that changed.
        /// </summary>
        public int CreateOrUpdateQuestion(OnlineQuestion question)
        {
            int saveCount = 0;
            try
            {
                // The clone has RefOnlineUser, RefPatient, RefOnlineExpert, Images and Replies
                // cleared so adding it writes only the question row, not the related graph.
                var save = question.Clone();
                save.RefOnlineUser = null;
                save.RefPatient = null;
                save.RefOnlineExpert = null;
                save.Images = null;
                save.Replies = null;

                using (var context = new SQliteDbContext())
                {
                    var find = context.OnlineQuestions.FirstOrDefault(p => p.ID == question.ID);
                    if (find == null)
                    {
                        context.OnlineQuestions.Add(save);
                    }
                    else
                    {
                        ReflectionHelper.ObjectAssignment(save, find);
                    }

                    saveCount = context.SaveChanges();
                }

                return saveCount;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新建提问失败");
                return 0;
            }
        }

        /// <summary>
        /// Unlike CreateOrUpdateQuestion, an existing row is never overwritten: only its
        /// LatestReplyTime can move forward.
        /// </summary>
        public int CreateNonemptyQuestion(OnlineQuestion question)
        {
            int saveCount = 0;
            try
            {
                using (var context = new SQliteDbContext())
                {
                    var find = context.OnlineQuestions.FirstOrDefault(p => p.ID == question.ID);
                    if (find == null)
                    {
                        var save = question.Clone();
                        save.RefOnlineUser = null;
                        save.RefPatient = null;
                        save.RefOnlineExpert = null;
                        save.Images = null;
                        save.Replies = null;
                        context.OnlineQuestions.Add(save);
                        saveCount = context.SaveChanges();
                    }
                    else
                    {
                        // Both times are cut to whole minutes before comparing; a stored 10:05:59
                        // and an incoming 10:05:30 both become 10:05, so nothing is saved and 0 is
                        // returned, while an incoming 10:06:01 stores the full incoming time.
                        if (DateTime.Parse(find.LatestReplyTime.ToString("yyyy-MM-dd HH:mm")) < DateTime.Parse(question.LatestReplyTime.ToString("yyyy-MM-dd HH:mm")))
                        {
                            find.LatestReplyTime = question.LatestReplyTime;
                            saveCount = context.SaveChanges();
                        }
                    }
                }
                return saveCount;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新建提问失败");
                return 0;
            }
        }

        /// <summary>
        /// Answered when the question's RefOnlineUserID is this user, Asking when it exists but
        /// belongs to someone else; a missing question or a failed query also yields Answered.
        /// </summary>
        public AnswerStateEnum GetQuestionAnswerState(string questionId, long onlineUserId)
        {
            AnswerStateEnum state = AnswerStateEnum.Answered;
            try
            {
                using (var context = new SQliteDbContext())
                {
                    var find = context.OnlineQuestions.FirstOrDefault(p => p.ID == questionId);
                    if (find!= null)
                    {
                        state = find.RefOnlineUserID == onlineUserId ? AnswerStateEnum.Answered : AnswerStateEnum.Asking;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取分类失败");
            }
            return state;
        }

        public List<OnlineQuestionDisplay> GetQuestionDisplayLists(long onlineUserID, int nowPage, int pageCount, out int toal, string searchStr ="", AnswerStateEnum answerState= AnswerStateEnum.None)
        {
            // Uanswering and Asking select questions addressed to the user as expert; other modes
            // select the user's own questions, and this flag also picks the search joins and
            // grouping key.
            bool isPatientSearch = true;
            if (answerState == AnswerStateEnum.Uanswering || answerState == AnswerStateEnum.Asking)
            {
                isPatientSearch = false;
            }

            List<OnlineQuestionDisplay> onlineQuestionDisplays = new List<OnlineQuestionDisplay>();
            string searchStrJoint = string.Empty;
            string and = string.Empty;
            object[] sqlParameters = string.IsNullOrEmpty(searchStr) ? new object[0] : new object[] { searchStr };
            if (!string.IsNullOrEmpty(searchStr))
            {
                //when player is doctor ,there search will  take effect.
                if (isPatientSearch)
                {
                    // Owner-side search puts the Complaint or Name filter in the join condition,
                    // so questions whose patient doesn't match drop out of the inner join.
                    searchStrJoint = @"join onlinepatient as pa on pa.ID=qu.PatientID and (pa.Complaint like '%' || @p0 || '%' or pa.Name like '%' || @p0 || '%')";
                }
                else//when player  is  expart ,there search will  take effect.
                {
                    // Expert-side search also joins the asking user to match RealName; its filter
                    // lives in the and fragment, which only the Asking and Uanswering templates
                    // insert.
                    searchStrJoint = @"join onlinepatient as pa on pa.ID=qu.PatientID
join OnlineUser as us on us.OnLineUserId=qu.RefOnlineUserID";
                    and = "and (pa.Complaint like '%' || @p0 || '%' or us.RealName like '%' || @p0 || '%')";
                }
            }
            toal = 0;
            try
            {
                using (var context = new SQliteDbContext())
                {
                    var sqlQuery = string.Empty;
                    switch (answerState)
                    {
                        case AnswerStateEnum.Unanswered:
                            
                            // Unanswered: own questions with no reply, or whose newest reply by
                            // CreateTime the user sent.
                            sqlQuery = string.Format(@"select * from question as qu {0}
where qu.RefOnlineUserID={1}
and (not exists (select 1 from Reply as re where re.QuestionID=qu.ID) or (select re.SenderID from Reply as re where re.QuestionID=qu.ID order by re.CreateTime desc limit 1) = {2})
order by qu.LatestReplyTime desc; ",searchStrJoint, onlineUserID,onlineUserID);
                            break;
                        case AnswerStateEnum.Answered:
                            // Answered: own questions whose newest reply the user received; with
                            // no replies the subquery is NULL and the row is left out.
                            sqlQuery = string.Format(@"select * from question as qu {0}
where qu.RefOnlineUserID={1}
and (select re.ReceiverID from Reply as re where re.QuestionID=qu.ID order by re.CreateTime desc limit 1) = {2}
order by qu.LatestReplyTime desc;", searchStrJoint, onlineUserID, onlineUserID);
                            break;
                        case AnswerStateEnum.Asking:
                            // Asking: questions to the expert with no reply, or whose newest reply
                            // the expert received.
                            sqlQuery = string.Format(@"select * from question as qu {0}
where qu.RefOnlineExpertID={1} and (not exists (select 1 from Reply as re where re.QuestionID = qu.ID) 
or (select re.ReceiverID from Reply as re where re.QuestionID = qu.ID order by re.CreateTime desc limit 1) = {2})
{3} order by qu.LatestReplyTime desc; ",searchStrJoint, onlineUserID,onlineUserID,and);
                            break;
                        case AnswerStateEnum.Uanswering:
                           
                            // Uanswering: questions to the expert whose newest reply the expert
                            // sent.
                            sqlQuery = string.Format(@"select * from question as qu {0}
where qu.RefOnlineExpertID={1} and (select re.SenderID from Reply as re 
where re.QuestionID=qu.ID order by re.CreateTime desc limit 1) = {2} 
{3} order by qu.LatestReplyTime desc; ", searchStrJoint, onlineUserID, onlineUserID, and);
                            break;
                        default:
                            // None and any other value: every question the user owns, whatever its
                            // reply state.
                            sqlQuery = string.Format(@"select * from question as qu {0}
where qu.RefOnlineUserID={1} order by qu.LatestReplyTime desc;",searchStrJoint,onlineUserID);
                            
                            
                            break;
                    }
                    // The raw query is enumerated later by Count, GroupBy and the foreach, so all
                    // of them must run before the context is disposed.
                    var questions = context.Database.SqlQuery<OnlineQuestion>(sqlQuery, sqlParameters);
                    if (isPatientSearch)
                    {
                        // Groups one patient's questions to one expert and orders groups by their
                        // newest LatestReplyTime; nowPage 3 with pageCount 10 skips 20 groups, so
                        // 25 groups leave 5 on the page with toal 25, and an empty page leaves
                        // toal 0.
                        var groupByQuestions = questions.GroupBy(q => new { q.PatientID, q.RefOnlineExpertID }).OrderByDescending(d => d.Max(r => r.LatestReplyTime)).Skip((nowPage - 1)* pageCount).Take(pageCount);
                        if (groupByQuestions != null && groupByQuestions.Count() > 0)
                        {
                            toal = questions.GroupBy(q => new { q.PatientID, q.RefOnlineExpertID }).Count();
                            foreach (var item in groupByQuestions)
                            {
                                OnlineQuestionDisplay display = new OnlineQuestionDisplay();
                                display.QuestionList = item.ToList();
                                // Lookups that find nothing leave RefOnlineUser or RefPatient
                                // null.
                                display.RefOnlineUser = context.OnlineUsers.FirstOrDefault(u => u.OnLineUserId == item.Key.RefOnlineExpertID);
                                display.RefPatient = context.OnlinePatients.FirstOrDefault(p => p.ID == item.Key.PatientID);
                                // Images are queried per question because the raw SQL fills only
                                // question columns.
                                display.QuestionList.ForEach((q) => { q.Images =context.OnlineImages.Where(m => m.QuestionID == q.ID).ToList(); });
                                onlineQuestionDisplays.Add(display);
                            }
                        }
                    }
                    else
                    {
                        // Expert side keys groups by patient and asking user, so RefOnlineUser
                        // below is the asker.
                        var groupByQuestions = questions.GroupBy(q => new { q.PatientID, q.RefOnlineUserID }).OrderByDescending(d => d.Max(r => r.LatestReplyTime)).Skip((nowPage - 1) * pageCount).Take(pageCount);
                        if (groupByQuestions != null && groupByQuestions.Count() > 0)
                        {
                            toal = questions.GroupBy(q => new { q.PatientID, q.RefOnlineExpertID }).Count();
                            foreach (var item in groupByQuestions)
                            {
                                OnlineQuestionDisplay display = new OnlineQuestionDisplay();
                                display.QuestionList = item.ToList();
                                display.RefOnlineUser = context.OnlineUsers.FirstOrDefault(u => u.OnLineUserId == item.Key.RefOnlineUserID);
                                display.RefPatient = context.OnlinePatients.FirstOrDefault(p => p.ID == item.Key.PatientID);
                                display.QuestionList.ForEach((q) => { q.Images = context.OnlineImages.Where(m => m.QuestionID == q.ID).ToList(); });
                                onlineQuestionDisplays.Add(display);
                            }
                        }
                    }
                   
                }
            }
            catch (Exception ex)
            {
                // Groups added before a failure stay in the returned list, and toal keeps any
                // value already set.
                logger.Error(ex, "获取问题列表失败");
            }
            return onlineQuestionDisplays;
        }
    }
}

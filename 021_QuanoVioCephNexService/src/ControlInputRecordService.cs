/*
 * Keeps a per-user, per-control history of entered text in the ControlInputRecord table, used as a
 * short list of recent entries. GetInputRecords reads that history and maps rows to VOs.
 * SaveInputRecords is the main write path: it refreshes an entry with the same text, reuses the
 * oldest entry once maxNum entries exist, or otherwise calls Save to insert a new row. Save and
 * Update stamp times from the database server clock and the user from
 * GlobalVariable.CerphNexUserId. Each method opens its own ControlInputRecordDao in a using block
 * and reports its outcome through a Result object.
 */
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.LocalEntity;
using System.Collections.Generic;
using System.Linq;
using QuanoVio.CephNex.Common.Helper;

using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.SqlSuagr;

namespace QuanoVio.CephNex.Service
{
   public static class ControlInputRecordService
    {
        /// <summary>
        /// 获取指定账户，指定控件的输入记录
        /// </summary>
        /// <param name="userAccount"></param>
        /// <param name="controlId"></param>
        /// <returns></returns>
        public static Result<List<ControlInputRecordVO>> GetInputRecords(string userAccount, string controlId)
        {
            var result = new Result<List<ControlInputRecordVO>>();
            // Success starts as true and is changed only by the later ResultFail or ResultSuccess
            // calls.
            result.Success = true;

            // Blank or whitespace-only arguments fail here, before any database connection is
            // opened.
            if (string.IsNullOrWhiteSpace(userAccount) || string.IsNullOrWhiteSpace(controlId))
            {
                result.ResultFail("用户帐号或控件ID不能为空。");
                return result;
            }
            using (var dao = new ControlInputRecordDao())
            {
                var list = dao.GetInputRecords(userAccount, controlId);
                // A null list from the dao counts as a query failure, but an empty list is a
                // success with an empty payload.
                if (list != null)
                {
                    // Each entity is copied field by field into a VO, so a new column on the
                    // entity does not appear in the output until it is added here.
                    var voList = list.Select(p => new ControlInputRecordVO
                    {
                        Id = p.Id,
                        Createtime = p.Createtime,
                        CreateUserId = p.CreateUserId,
                        Updatetime = p.Updatetime,
                        UpdateUserId = p.UpdateUserId,
                        ControlId = p.ControlId,
                        RecordContent = p.RecordContent,
                        UserAccount = p.UserAccount
                    }).ToList();

                    result.ResultSuccess(voList);
                }
                else
                {
                    result.ResultFail("获取当前用户控件的历史输入记录报错");
                }
                return result;
            }

        }


        /// <summary>
        /// 更新控件录入信息
        /// </summary>
        /// <param name="controlInputRecordVo"></param>
        /// <returns></returns>
        public static Result<string> Update(ControlInputRecordVO  controlInputRecordVo)
        {
            var result = new  Result<string>();
            result.Success = true;
            // The Id from the VO is kept, so it decides which row dao.Update targets. Only the
            // update stamps are replaced below.
            var entity = AutoMapperHelper.AutoMapper<ControlInputRecordVO, ControlInputRecord>(controlInputRecordVo);

            using (var dao = new ControlInputRecordDao())
            {
                //获取服务器时间
                var serverTime = ((DbContext<ControlInputRecord>)dao).ServerDate();
                entity.Updatetime = serverTime;
                entity.UpdateUserId = GlobalVariable.CerphNexUserId;
                // A positive affected-row count counts as success, and the updated Id is returned
                // as ResultInfo. Zero rows falls through to the failure result.
                if (dao.Update(entity)>0)
                {
                    result.Success = true;
                    result.ResultInfo = entity.Id;
                    return result;
                }

                result.Success = false;
                result.ResultFail("更新录入信息报错");
            }



            return result;
        }

        /// <summary>
        /// 保存控件录入信息
        /// </summary>
        /// <param name="controlInputRecordVO"></param>
        /// <returns></returns>
        public static Result<string> Save(ControlInputRecordVO controlInputRecordVO)
        {
            var result =new  Result<string>();
            result.Success = true;

            var entity= AutoMapperHelper.AutoMapper< ControlInputRecordVO, ControlInputRecord>(controlInputRecordVO);
            
            using (var dao=new ControlInputRecordDao())
            {
                //获取服务器时间
                var serverTime = ((DbContext<ControlInputRecord>)dao).ServerDate();
                // A new snowflake Id is always assigned, so any Id already set on the VO is
                // ignored.
                entity.Id = SnowIdHelper.SnowId;
                entity.Updatetime = serverTime;
                entity.UpdateUserId = GlobalVariable.CerphNexUserId;
                // Create and update stamps get the same server time and the same user on insert.
                entity.Createtime = serverTime;
                entity.CreateUserId = GlobalVariable.CerphNexUserId;
                // As in Update, only a positive row count counts as success. On success,
                // ResultInfo carries the generated Id.
                if ( dao.Save(entity)>0)
                {
                    result.Success = true;
                    result.ResultInfo = entity.Id;

                    return result;
                }

                result.Success = false;
                result.ResultFail("保存录入信息报错");

            }

            return result;
        }

        /// <summary>
        /// 保存控件输入数据，如果已经有这条数据了就不重复保存了，只更新保存时间，
        /// 如果数据库没有一条记录在保存，如果数据库已经满了最大条数的数据了
        /// 就去掉一条最早的数据，更新这条数据为保存的数据信息
        /// </summary>
        /// <returns></returns>
        public static Result<bool> SaveInputRecords(string userAccount, string controlId, string newInputContent,
            int maxNum = 10)
        {
            var result = new Result<bool>();
            result.Success = true;

            // Clamps a non-positive limit to one entry. For example, maxNum = 0 or -5 becomes 1,
            // and 10 stays 10.
            maxNum = maxNum <= 0 ? 1 : maxNum;

            if (string.IsNullOrWhiteSpace(newInputContent)
                || string.IsNullOrWhiteSpace(userAccount)
                || string.IsNullOrWhiteSpace(controlId))
            {
                return result.ResultFail("传入的参数信息有为空的，请检查数据。");
            }

            using (var dao = new ControlInputRecordDao())
            {
                //获取控件下面的历史录入记录
                var inputRecords = dao.GetInputRecords(userAccount, controlId);
                // The history is loaded first because all three branches below decide what to do
                // from it.
                if (inputRecords == null)
                {
                    return result.ResultFail("根据传入的参数查询控件录入信息失败，请检查数据。");
                }


                

                //获取服务器时间
                var serverTime = ((DbContext<ControlInputRecord>)dao).ServerDate();
                // Matching uses exact string equality on RecordContent, so "abc" and "abc " count
                // as different entries.
                var record = inputRecords.FirstOrDefault(t => t.RecordContent == newInputContent);
                // A repeated entry is not inserted again. Only its update time and user are
                // refreshed, so the stored history keeps no duplicates of the same text.
                if (record != null)
                {
                    //存在这个一样的数据了，就不重复保存了,只需要改变一下记录保存时间（时间戳）和操作的人
                    record.Updatetime = serverTime;
                    record.UpdateUserId = GlobalVariable.CerphNexUserId;

                    //保存数据到数据库
                    if (dao.Update(record)<=0)
                    {
                        return result.ResultFail("保存录入信息失败。");
                    }
                }
                else
                {

                    // The history is full. For example, with maxNum 10 and 10 stored rows, the row
                    // with the earliest Createtime is overwritten in place, so the count stays at
                    // 10.
                    if (inputRecords.Count() >= maxNum)
                    {
                        //大于最大的数目，这时候先找有没有按照时间戳的从小往大排序最久的那个记录更新最新的数据，然后再保存
                        var sortList = inputRecords.OrderBy(t => t.Createtime);
                        var firstRecord = sortList.First();
                        firstRecord.RecordContent = newInputContent;
                        // Createtime is reset to the server time so the reused row becomes the
                        // newest entry and is not chosen as the oldest on the next save.
                        firstRecord.Createtime = serverTime;
                        firstRecord.Updatetime = serverTime;
                        firstRecord.UpdateUserId = GlobalVariable.CerphNexUserId;
                        //保存数据到数据库
                        if (dao.Update(firstRecord)<=0)
                        {
                            return result.ResultFail("保存录入信息失败。");
                        }

                        return result.ResultSuccess(true);

                    }
                    else
                    {
                        //小于最大的数目，直接保存一条新的数据
                        var newInputRecordVo = new ControlInputRecordVO
                        {
                            UserAccount = userAccount,
                            ControlId = controlId,
                            RecordContent = newInputContent
                        };
                        // Save opens its own dao while this one is still open. It assigns the Id
                        // and all timestamps, so only the identifying fields and content are set
                        // here.
                        var saveResult = Save(newInputRecordVo);
                        if (!saveResult.Success)
                        {
                            // The message from Save's failed result is passed on to the caller
                            // unchanged.
                            return result.ResultFail(saveResult.Error.message);
                        }
                    }
                }
                // This success is reached after a refreshed duplicate or a newly inserted row. The
                // overwrite branch has already returned above.
                return result.ResultSuccess(true);
            }
        }

        /// <summary>
        /// 根据传入数据删除录入信息
        /// </summary>
        /// <param name="userAccount"></param>
        /// <param name="controlId"></param>
        /// <param name="delContent"></param>
        /// <returns></returns>
        public static Result<bool> DeleteInputRecord(string userAccount, string controlId, string delContent)
        {
            var result = new Result<bool>();
            result.Success = true;

            if (string.IsNullOrWhiteSpace(delContent)
                || string.IsNullOrWhiteSpace(userAccount)
                || string.IsNullOrWhiteSpace(controlId))
            {
                return result.ResultFail("传入的参数信息有为空的，请检查数据。");
            }
            using (var dao=new ControlInputRecordDao())
            {
                // Deletes rows that match the account, control and content, and returns the number
                // of rows removed.
                var delResul = dao.DeleteByInputData(userAccount, controlId, delContent);
                // If no row matched, zero rows are deleted and this is reported as a failure, not
                // as a no-op success.
                if (delResul>0)
                {
                    result.Success = true;
                    result.ResultInfo = true;
                    return result;
                }

                result.Success = false;
                result.ResultFail("根据传入参数删除录入信息失败。");
            }
            return result;
        }



    }
}

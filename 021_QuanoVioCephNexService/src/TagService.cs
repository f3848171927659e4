/*
 * Wraps TagDao calls for the label dictionary in Result objects. Each method opens one dao per
 * call and turns any exception inside the try into ResultFail with its message. Reads return lists
 * from the dao, and GetDicLabels sorts them by Index. Writes map a TagVO to a Tag, stamp the
 * server time and the current user, and report the tag id when the dao reports affected rows.
 * DeleteLabelAndPatientLabels passes a label id to one dao call and returns that call's boolean.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.Service
{
    public static class TagService
    {
        public static Result<List<TagVO>> GetDicLabelsByIdList(List<string> idList)
        {
            var result = new Result<List<TagVO>>();
            result.Success = true;
            try
            {
                using (var dao = new TagDao())
                {
                    // The id list goes to the dao as given. No filtering or deduplication happens
                    // here.
                    var dicLabels = dao.GetDicLabelsByIdList(idList);

                    result.ResultSuccess(dicLabels);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }
        public static Result<List<TagVO>> GetDicLabelsByGroupId(string groupId)
        {
            var result = new Result<List<TagVO>>();
            result.Success = true;
            try
            {
                using (var dao = new TagDao())
                {
                    var dicLabels = dao.GetDicLabelsByGroupId(groupId);

                    result.ResultSuccess(dicLabels);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }
        public static Result<List<TagVO>> GetDicLabels()
        {
            var result = new Result<List<TagVO>>();
            result.Success = true;
            try
            {
                using (var dao = new TagDao())
                {
                    var dicLabels = dao.GetDicLabels();

                    // Labels are sorted ascending by Index. OrderBy is stable, so equal Index
                    // values keep the dao's order; for example, indexes 2, 0, 1 come back as 0, 1,
                    // 2.
                    result.ResultSuccess(dicLabels.OrderBy(p => p.Index).ToList());
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }

        public static Result<string> CreateDicLabel(TagVO tagVO)
        {
            var result = new Result<string>();
            // Mapping runs before the try, so a mapping error is not caught here.
            var tag = AutoMapperHelper.AutoMapper<TagVO, Tag>(tagVO);

            result.Success = true;
            try
            {
                using (var dao = new TagDao())
                {
                    var time = dao.ServerDate();

                    // This method assigns no Id. The id reported below is whatever the tag carries
                    // after CreateDicLabel.
                    tag.Createtime = time;
                    tag.Updatetime = time;
                    tag.UpdateUserId = GlobalVariable.CerphNexUserId;
                    tag.CreateUserId = GlobalVariable.CerphNexUserId;

                    // Zero affected rows leave Success at its preset true with no id set.
                    if (dao.CreateDicLabel(tag) > 0)
                    {
                        result.ResultSuccess(tag.Id);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }

        public static Result<string> UpdateDicLabel(TagVO tagVO)
        {
            var result = new Result<string>();
            var tag = AutoMapperHelper.AutoMapper<TagVO, Tag>(tagVO); ;

            result.Success = true;
            try
            {
                using (var dao = new TagDao())
                {
                    var time = dao.ServerDate();

                    // Only the update stamps are set. The creation time and creator are passed on
                    // as mapped from the VO.
                    tag.Updatetime = time;
                    tag.UpdateUserId = GlobalVariable.CerphNexUserId;

                    if (dao.UpdateDicLabel(tag) > 0)
                    {
                        result.ResultSuccess(tag.Id);
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }

        public static Result<string> DeleteDicLabel(string tagId)
        {
            var result = new Result<string>();
            result.Success = true;
            try
            {
                using (var dao = new TagDao())
                {
                    if(dao.Delete(tagId)>0)
                    {
                        // The tag id passed in is echoed back as the success value. When no row is
                        // affected, nothing is set and Success stays true.
                        result.ResultSuccess(tagId);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        public static Result<bool> DeleteLabelAndPatientLabels(string dicLabelId)
        {
            // Success is not preset here. The dao's boolean is returned as data, and only an
            // exception produces a failure.
            var result = new Result<bool>();
            try
            {
                using(var dao = new TagDao())
                {
                    var success = dao.DeleteLabelAndPatientLabels(dicLabelId);
                    result.ResultSuccess(success);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

    }
}

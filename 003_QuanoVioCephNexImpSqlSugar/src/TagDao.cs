/*
 * Manages dictionary tags and their links to patients through the SqlSugar client DB from the base
 * class DataBaseContext. Queries return TagVO lists built from live rows (IsDelete 0), filtered by
 * an id list or by tag type, or joined with TagType to collect the tags visible to the current
 * user. New tags get the next sort Index from GetMaxIndex before they are inserted. Deletions are
 * soft: they mark IsDelete and stamp the update time and user, and one variant also marks the
 * patient-tag links inside a transaction. Every public method logs a failure and rethrows it.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    public class TagDao: DataBaseContext<Tag>, IDisposable
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Releases the shared DB client, after which the instance is not usable.
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }

        #region 根据字典标签ids获取字典标签

        /// <summary>
        /// 根据字典标签ids获取字典标签
        /// </summary>
        ///  <param name="idList">字典标签ids</param>
        public List<TagVO> GetDicLabelsByIdList(List<string>idList)
        {
            List<TagVO> tagList = new List<TagVO>();
            try
            {
                // Contains over idList becomes an IN filter in SQL. ToList then loads the rows, so
                // the mapping and the OrderBy on Index happen in memory. For ids a and b with
                // Index 5 and 2, the result is b, then a. Unknown or deleted ids are simply
                // absent.
                tagList = DB.Queryable<Tag>().Where(p => idList.Contains(p.Id) && p.IsDelete == 0).ToList()
                     .Select(p => new TagVO
                     {
                         Id = p.Id,
                         IsDelete = p.IsDelete,
                         Color = p.Color,
                         Createtime = p.Createtime,
                         CreateUserId = p.CreateUserId,
                         Icon = p.Icon,
                         Index = p.Index,
                         MnemonicCode = p.MnemonicCode,
                         TagsTypeId = p.TagsTypeId,
                         Text = p.Text,
                         Updatetime = p.Updatetime,
                         UpdateUserId = p.UpdateUserId,
                         ForeColor = p.ForeColor
                     }).OrderBy(p=>p.Index).ToList(); 
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取标签信息失败");
                throw ex;
            }
            return tagList;
        }
        #endregion 

        #region 根据字典标签类型Id获取字典标签
        /// <summary>
        /// 根据字典标签类型Id获取字典标签
        /// </summary>
        /// <param name="groupId">标签类型Id</param>
        ///  <returns>标签VO集合</returns>
        public List<TagVO> GetDicLabelsByGroupId(string groupId)
        {
            List<TagVO> tagList = new List<TagVO>();
            try
            {
                // Uses the same in-memory mapping and ordering as the id lookup, but filters on
                // TagsTypeId. This projection leaves ForeColor unset on the returned VOs.
                tagList = DB.Queryable<Tag>().Where(p => p.TagsTypeId == groupId && p.IsDelete == 0).ToList()
                    .Select(p => new TagVO
                    {
                        Id = p.Id,
                        IsDelete = p.IsDelete,
                        Color = p.Color,
                        Createtime = p.Createtime,
                        CreateUserId = p.CreateUserId,
                        Icon = p.Icon,
                        Index = p.Index,
                        MnemonicCode = p.MnemonicCode,
                        TagsTypeId = p.TagsTypeId,
                        Text = p.Text,
                        Updatetime = p.Updatetime,
                        UpdateUserId = p.UpdateUserId
                    }).OrderBy(p => p.Index).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取标签信息失败");
                throw ex;
            }
            return tagList;
        }
        #endregion 

        #region 获取医生自有字典标签
        /// <summary>
        /// 获取医生自有字典标签
        /// </summary>
        ///  <returns> 标签VO集合</returns>
        public List<TagVO> GetDicLabels()
        {
            List<TagVO> tagList = new List<TagVO>();
            try
            {
                // The left join keeps tag types that have no live tag, and the TagsTypeId check in
                // Where then drops those rows, so only types with at least one live tag produce
                // results. A type is visible when the current user owns it or its UserId is empty.
                // The list comes back in database order, not sorted by Index.
                tagList = DB.Queryable<TagType>().LeftJoin<Tag>((a, p) => a.Id == p.TagsTypeId && p.IsDelete == 0)
                   .Where((a, p) => a.IsDelete == 0 && (a.UserId == GlobalVariable.CerphNexUserId || string.IsNullOrEmpty(a.UserId)) && !string.IsNullOrEmpty(p.TagsTypeId))
                   .Select((a, p) => new TagVO
                   {
                       Id = p.Id,
                       IsDelete = p.IsDelete,
                       Color = p.Color,
                       Createtime = p.Createtime,
                       CreateUserId = p.CreateUserId,
                       Icon = p.Icon,
                       Index = p.Index,
                       MnemonicCode = p.MnemonicCode,
                       TagsTypeId = p.TagsTypeId,
                       Text = p.Text,
                       Updatetime = p.Updatetime,
                       UpdateUserId = p.UpdateUserId
                   }).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取标签信息失败");
                throw ex;
            }
            return tagList;
        }
        #endregion

        #region 创建字典标签
        /// <summary>
        /// 创建字典标签
        /// </summary>
        /// <param name="dicLabel">字典标签</param>
        ///  <returns>成功失败标志</returns>
        public int CreateDicLabel(Tag dicLabel)
        {
            try
            {
                // Index is overwritten from GetMaxIndex, so any Index the caller set is ignored.
                // The lookup and the insert are separate database calls.
                int maxIndex = GetMaxIndex();
                dicLabel.Index = maxIndex;
                return DB.Insertable(dicLabel).ExecuteCommand();
            }
            catch (Exception e)
            {
                logger.Error(e, "新建标签信息失败");
                throw e;
            }
        }
        #endregion

        #region 修改字典标签
        /// <summary>
        /// 修改字典标签
        /// </summary>
        /// <param name="dicLabel">字典标签</param>
        ///  <returns>成功失败标志</returns>
        public int UpdateDicLabel(Tag dicLabel)
        {
            try
            {
                return DB.Updateable(dicLabel).ExecuteCommand();
            }
            catch (Exception e)
            {
                logger.Error(e, "编辑标签信息失败");
                throw e;
            }
        }
        #endregion

        #region 删除字典标签
        /// <summary>
        /// 删除字典标签
        /// </summary>
        /// <param name="tagId">标签Id</param>
        ///  <returns>成功失败标志</returns>
        public int Delete(string tagId)
        {
            try
            {
                // Soft delete: SqlSugar reads each SetColumns equality as an assignment, so this
                // sets IsDelete to 1 and stamps Updatetime and UpdateUserId. Because of the
                // IsDelete == 0 condition, a second call on the same id returns 0.
                return DB.Updateable<Tag>().SetColumns(p => p.IsDelete == 1).SetColumns(p => p.Updatetime == DateTime.Now)
             .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).
             Where(p => p.Id == tagId && p.IsDelete == 0).ExecuteCommand();
            }
            catch (Exception e)
            {
                logger.Error(e, "编辑标签信息失败");
                throw e;
            }
        }
        #endregion

        #region 删除字典标签和患者标签关系
        /// <summary>
        /// 删除字典标签和患者标签关系
        /// </summary>
        /// <param name="dicLabelId">标签Id</param>
        ///  <returns>成功失败标志</returns>
        public bool DeleteLabelAndPatientLabels(string dicLabelId)
        {
            try
            {
                // Both soft deletes run inside one transaction, so the tag and its patient links
                // are marked together or not at all.
                DB.BeginTran();
                DB.Updateable<Tag>().SetColumns(p => p.IsDelete == 1).SetColumns(p => p.Updatetime == DateTime.Now)
              .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).
              Where(p => p.Id == dicLabelId && p.IsDelete == 0).ExecuteCommand();
                // Marks every live PatientTags row that points at the tag. Zero matches is not an
                // error.
                DB.Updateable<PatientTags>().SetColumns(p => p.IsDelete == 1).SetColumns(p => p.Updatetime == DateTime.Now)
             .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).
             Where(p => p.TagId == dicLabelId && p.IsDelete == 0).ExecuteCommand();
                DB.CommitTran();
                // Returns true whenever the commit succeeds, even if neither update matched a row.
                // A failure never returns false; it is rethrown instead.
                return true;
            }
            catch (Exception e)
            {
                // Rollback undoes the tag update when the patient-link update or the commit fails,
                // and the exception is then logged and rethrown.
                DB.RollbackTran();
                logger.Error(e, "删除标签信息失败");
                throw e;
            }
        }
        #endregion

        #region 获取最大标签序号
        /// <summary>
        /// 获取最大标签序号
        /// </summary>
        ///  <returns>最大标签序号加一</returns>
        private int GetMaxIndex()
        {
            // Converts each live tag's Index to int, takes the maximum across all tag types and
            // adds one, so live indexes 3 and 7 give 8. Rows with a null Index are excluded before
            // the conversion.
            return DB.Queryable<Tag>().Where(p => p.IsDelete == 0 && p.Index != null).Max(p => Convert.ToInt32(p.Index)) + 1;
        }
        #endregion
    }
}

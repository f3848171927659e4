/*
 * Reads and writes tag groups (TagType rows) and their tags through the inherited DB client, and
 * shows a user only rows that are not soft-deleted and either belong to
 * GlobalVariable.CerphNexUserId or have an empty UserId. Deletes are soft: IsDelete is set to 1
 * and the update time and user are stamped. The single-row methods return the affected row count,
 * or -1 when a name clash is found. BatchSaveOrUpdate and DeleteLabelGroupAndPatientLabels run
 * several writes inside one transaction, which they commit at the end or roll back on any
 * exception.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// Gets its DB client and ServerDate from DataBaseContext&lt;TagType&gt;, so each instance
    /// works on that one client until it is disposed.
    /// </summary>
    public class TagTypeDao : DataBaseContext<TagType>, IDisposable
    {
        /// <summary>
        /// Disposing the DAO disposes the inherited DB client, so the instance can't be used again
        /// afterwards.
        /// </summary>
        public void Dispose() => DB.Dispose();

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 获取标签组数据集
        /// </summary>
        /// <returns></returns>
        public List<TagTypeVO> GetDicLabelGroups()
        {
            var lables = new List<TagTypeVO>();
            try
            {
                // ToList runs the query first and the projection to TagTypeVO happens in memory;
                // DicLabels is not filled here.
                lables = DB.Queryable<TagType>()
                    .Where(p => p.IsDelete == 0 &&
                    (p.UserId == GlobalVariable.CerphNexUserId || string.IsNullOrEmpty(p.UserId)))
                    .ToList().Select(p => new TagTypeVO()
                    {
                        Id = p.Id,
                        IsDelete = p.IsDelete,
                        Createtime = p.Createtime,
                        CreateUserId = p.CreateUserId,
                        MnemonicCode = p.MnemonicCode,
                        Text = p.Text,
                        Updatetime = p.Updatetime,
                        UpdateUserId = p.UpdateUserId,
                        CheckType = p.CheckType,
                        UserId = p.UserId
                    }).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex,"获取标签组数据集失败");
                throw ex;
            }
            return lables;
        }

        /// <summary>
        /// 新建标签类型
        /// </summary>
        /// <param name="tagType"></param>
        /// <returns></returns>
        public int CreateDicLabelGroup(TagType tagType)
        {
            try
            {
                // A name clash counts against the caller's UserId or any shared row (empty
                // UserId); for example, an existing shared group "A" blocks creating another "A"
                // and the method returns -1 without inserting.
                if (DB.Queryable<TagType>().Where(p => p.Text == tagType.Text &&
                (p.UserId == tagType.UserId || string.IsNullOrEmpty(p.UserId)) && p.IsDelete == 0).ToList().Any())
                    return -1;
                // The clash check above used the incoming UserId, but the stored row is always
                // given the current user's id.
                tagType.UserId = GlobalVariable.CerphNexUserId;
                return DB.Insertable(tagType).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex,"新建标签信息失败");
                throw ex;
            }
        }

        /// <summary>
        /// 编辑标签类型
        /// </summary>
        /// <param name="tagType"></param>
        /// <returns></returns>
        public int UpdateDicLabelGroup(TagType tagType)
        {
            try
            {
                // Unlike create, this only compares rows with exactly the same UserId, so a shared
                // group with the same text does not block the rename; any clash returns -1.
                if (DB.Queryable<TagType>().Where(p => p.Text == tagType.Text &&
                            p.Id != tagType.Id && p.UserId == tagType.UserId && p.IsDelete == 0).ToList().Any())
                    return -1;
                // Updateable writes the whole entity by its key, so the caller must pass a fully
                // filled TagType, not just the changed fields.
                return DB.Updateable(tagType).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "编辑标签信息失败");
                throw ex;
            }
        }

        /// <summary>
        /// 删除标签类型
        /// </summary>
        /// <param name="labelGroupId"></param>
        /// <returns></returns>
        public int DeleteDicLabelGroup(string labelGroupId)
        {
            try
            {
                // Soft delete that returns 0 when the id is missing or already deleted; it stamps
                // DateTime.Now instead of ServerDate.
                return DB.Updateable<TagType>()
                    .SetColumns(p => p.IsDelete == 1)
                    .SetColumns(p => p.Updatetime == DateTime.Now)
                    .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                .Where(p => p.Id == labelGroupId && p.IsDelete == 0).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex,"删除标签信息失败");
                throw ex;
            }
        }

        /// <summary>
        /// 批量保存或更新
        /// </summary>
        /// <param name="dicLabels"></param>
        /// <returns></returns>
        public bool BatchSaveOrUpdate(List<TagTypeVO> labelGroups, List<TagVO> dicLabels)
        {
            try
            {
                // One server time is taken up front for all inserted rows; updates call ServerDate
                // again for each row.
                var currentDate = ServerDate();
                DB.BeginTran();
                // The visible groups and their tags are loaded once; rows inserted later in this
                // call are not added to these lists, so the duplicate checks below don't see them.
                var tagTypes = DB.Queryable<TagType>()
                    .Where(p => p.IsDelete == 0 &&
                    (p.UserId == GlobalVariable.CerphNexUserId || string.IsNullOrEmpty(p.UserId))).ToList();
                var tagGroupIds = tagTypes.Select(p => p.Id).ToList();
                var tags = DB.Queryable<Tag>().Where(p => p.IsDelete == 0 && tagGroupIds.Contains(p.TagsTypeId)).ToList();

                foreach (var tagType in labelGroups)
                {
                    // Text must not be null, since Trim is called on it directly; the trimmed
                    // value is both checked and saved.
                    tagType.Text = tagType.Text.Trim();
                    // A visible group with the same text but another id aborts the whole batch,
                    // which rolls back every earlier write.
                    if (tagTypes.Where(p => p.Text == tagType.Text && p.Id != tagType.Id && p.IsDelete == 0).ToList().Any())
                        throw new Exception("存在重复的标签组信息，重复标签组为：" + tagType.Text);
                    // A known id means a rename; any other id, including an empty one, is treated
                    // as a new group.
                    if (tagTypes.FirstOrDefault(p => p.Id == tagType.Id) != null)
                    {
                        DB.Updateable<TagType>()
                            .SetColumns(p => p.Text == tagType.Text)
                            .SetColumns(p => p.Updatetime == ServerDate())
                            .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                        .Where(p => p.Id == tagType.Id).ExecuteCommand();
                    }
                    else
                    {
                        var newTag = AutoMapperHelper.AutoMapper<TagTypeVO, TagType>(tagType);
                        newTag.UserId = GlobalVariable.CerphNexUserId;
                        newTag.Id = SnowIdHelper.SnowId;
                        newTag.Createtime = currentDate;
                        newTag.Updatetime = currentDate;
                        newTag.UpdateUserId = GlobalVariable.CerphNexUserId;
                        newTag.CreateUserId = GlobalVariable.CerphNexUserId;
                        newTag.IsDelete = 0;
                        DB.Insertable(newTag).ExecuteCommand();
                        // The new id is written back to the VO so that the tags nested under it
                        // are linked to this group.
                        tagType.Id = newTag.Id;
                    }
                    if (tagType.DicLabels != null)
                        foreach (var label in tagType.DicLabels)
                        {
                            label.Text = label.Text.Trim();
                            // A nested tag whose text already exists among the loaded tags is
                            // skipped without error; otherwise it is renamed if its id is known,
                            // or inserted.
                            if (tags.FirstOrDefault(p => p.Text == label.Text) == null)
                                if (tags.FirstOrDefault(p => p.Id == label.Id) != null)
                                    DB.Updateable<Tag>()
                                        .SetColumns(p => p.Text == label.Text)
                                        .SetColumns(p => p.Updatetime == ServerDate())
                                        .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                                    .Where(p => p.Id == label.Id).ExecuteCommand();
                                else
                                {
                                    var newTag = AutoMapperHelper.AutoMapper<TagVO, Tag>(label);
                                    // The index is queried again for each insert; if the largest
                                    // undeleted index is 7, this tag gets 8.
                                    var index = GetMaxIndex();
                                    newTag.Index = index;
                                    newTag.TagsTypeId = tagType.Id;
                                    newTag.Id = SnowIdHelper.SnowId;
                                    newTag.Createtime = currentDate;
                                    newTag.Updatetime = currentDate;
                                    newTag.UpdateUserId = GlobalVariable.CerphNexUserId;
                                    newTag.CreateUserId = GlobalVariable.CerphNexUserId;
                                    newTag.IsDelete = 0;
                                    DB.Insertable(newTag).ExecuteCommand();
                                }
                        }
                }

                // dicLabels must not be null, because Any is called on it; these free tags keep
                // whatever TagsTypeId the mapper copied from the VO.
                if (dicLabels.Any())
                    foreach (var item in dicLabels)
                    {
                        item.Text = item.Text.Trim();
                        // Unlike nested tags, a duplicate text here throws, which rolls back the
                        // whole batch.
                        if (tags.FirstOrDefault(p => p.Text == item.Text && p.Id != item.Id) != null)
                            throw new Exception("存在重复的标签信息，重复标签为：" + item.Text);
                        // The same rule as for groups: a known id is updated in place, anything
                        // else is inserted with a fresh snow id.
                        if (tags.FirstOrDefault(p => p.Id == item.Id) != null)
                            DB.Updateable<Tag>()
                                .SetColumns(p => p.Text == item.Text)
                                .SetColumns(p => p.Updatetime == ServerDate())
                                .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                            .Where(p => p.Id == item.Id).ExecuteCommand();
                        else
                        {
                            var tag = AutoMapperHelper.AutoMapper<TagVO, Tag>(item);
                            var index = GetMaxIndex();
                            tag.Index = index;
                            tag.Id = SnowIdHelper.SnowId;
                            tag.Createtime = currentDate;
                            tag.Updatetime = currentDate;
                            tag.UpdateUserId = GlobalVariable.CerphNexUserId;
                            tag.CreateUserId = GlobalVariable.CerphNexUserId;
                            tag.IsDelete = 0;
                            DB.Insertable(tag).ExecuteCommand();
                        }
                    }
                // Only reached when every write succeeded; true is the sole normal result.
                DB.CommitTran();
                return true;
            }
            catch (Exception ex)
            {
                // The rollback undoes all group and tag writes from this call, and the new
                // exception carries only the message, such as the duplicate text, up to the
                // caller.
                DB.RollbackTran();
                logger.Error(ex, "批量保存标签相关信息失败");
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 删除标签组记录和相关标签患者记录
        /// </summary>
        /// <param name="labelGroupId"></param>
        /// <returns></returns>
        public bool DeleteLabelGroupAndPatientLabels(string labelGroupId)
        {
            try
            {
                // One timestamp is shared by all three soft deletes, so the rows removed together
                // carry the same Updatetime.
                var currentDate = ServerDate();
                DB.BeginTran();
                // The group's tags are marked deleted first, then patient tag links, then the
                // group itself, all in one transaction.
                DB.Updateable<Tag>()
                    .SetColumns(p => p.IsDelete == 1)
                    .SetColumns(p => p.Updatetime == currentDate)
                    .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                .Where(p => p.TagsTypeId == labelGroupId && p.IsDelete == 0).ExecuteCommand();
                // Patient tag links are matched by TagTypeId, so every link to any tag of this
                // group is removed.
                DB.Updateable<PatientTags>()
                    .SetColumns(p => p.IsDelete == 1)
                    .SetColumns(p => p.Updatetime == currentDate)
                    .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                .Where(p => p.TagTypeId == labelGroupId && p.IsDelete == 0).ExecuteCommand();
                // Returns true even when no rows matched, for example when the id is unknown or
                // already deleted.
                DB.Updateable<TagType>()
                    .SetColumns(p => p.IsDelete == 1)
                    .SetColumns(p => p.Updatetime == currentDate)
                    .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                .Where(p => p.Id == labelGroupId && p.IsDelete == 0).ExecuteCommand();
                // Committing here makes the three soft deletes take effect together; any failure
                // before this point rolls all of them back.
                DB.CommitTran();
                return true;
            }
            catch (Exception ex)
            {
                DB.RollbackTran();
                logger.Error(ex,"删除标签组相关信息失败");
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 获取最大序号
        /// </summary>
        /// <returns></returns>
        int GetMaxIndex() => DB.Queryable<Tag>().Where(p => p.IsDelete == 0 && p.Index != null).Max(p => Convert.ToInt32(p.Index)) + 1;
    }
}

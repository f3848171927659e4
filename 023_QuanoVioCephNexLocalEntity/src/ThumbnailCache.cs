using SqlSugar;
using System;

namespace QuanoVio.CephNex.LocalEntity
{
    /// <summary>
    /// 缩略图存储路径缓存
    /// </summary>
    [SugarTable("ThumbnailCache")]
    public class ThumbnailCache
    {
        /// <summary>
        /// 表主键
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 文件Id
        /// </summary>
        [SugarColumn(ColumnName = "file_id", ColumnDataType = " char(60) ")]
        public string FileId { get; set; }
        /// <summary>
        /// 文件本地路径
        /// </summary>
        [SugarColumn(ColumnName = "LocalPath", ColumnDataType = " varchar(200) ")]
        public string LocalPath { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "createtime")]
        public DateTime Createtime { get; set; }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime Updatetime { get; set; }
        /// <summary>
        /// 创建者（可使用GUID）
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新者（可使用GUID）
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }
    }
}

/*
 * SqlSugar mapping for rows of the tag_type table, with each property bound to the column named in
 * its SugarColumn attribute and Id as the primary key. UserId, CheckType and MnemonicCode are
 * nullable, while Text, IsDelete, the two timestamps and the creator and updater ids are not
 * marked nullable. IsDelete and the timestamps are value types that default to 0 and the default
 * DateTime when unset.
 */
using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// Text is limited to varchar(36), while ids use fixed-width char(60) columns; these types
    /// shape the table when SqlSugar creates it from this class.
    /// </summary>
    [SugarTable("tag_type")]
    public class TagType
    { 
        /// <summary>
        /// 标签类型ID
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 中文名称
        /// </summary>
        [SugarColumn(ColumnName = "text", ColumnDataType = " varchar(36) ")]
        public string Text { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        [SugarColumn(ColumnName = "user_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string UserId { get; set; }
        /// <summary>
        /// 验证类型
        /// </summary>
        [SugarColumn(ColumnName = "check_type", IsNullable = true)]
        public int? CheckType { get; set; }
        /// <summary>
        /// 助记码
        /// </summary>
        [SugarColumn(ColumnName = "mnemonic_code", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string MnemonicCode { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        [SugarColumn(ColumnName = "is_delete")]
        public int IsDelete { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "createtime")]
        public DateTime Createtime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime Updatetime { get; set; }
        /// <summary>
        /// 创建者id
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新者id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }
    }
}

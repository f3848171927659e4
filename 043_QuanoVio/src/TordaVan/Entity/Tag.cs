/*
 * Maps the tag table through SqlSugar; each tag has its text, an optional icon, colours, an index
 * and a mnemonic code, and is grouped through tags_type_id. The index column name is an SQL
 * keyword, so raw SQL must quote it.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    /// <summary>
    /// 标签
    /// </summary>
    [SugarTable("tag")]
    public class Tag
    {
        /// <summary>
        /// char(60) is the same type as PatientTags.TagId.
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 标签文本
        /// </summary>
        [SugarColumn(ColumnName = "text", ColumnDataType = " varchar(36) ")]
        public string Text { get; set; }
        /// <summary>
        /// 图标
        /// </summary>
        [SugarColumn(ColumnName = "icon", IsNullable = true, ColumnDataType = " varchar(10) ")]
        public string Icon { get; set; }
        /// <summary>
        /// 所属标签分类ID
        /// </summary>
        [SugarColumn(ColumnName = "tags_type_id", ColumnDataType = " char(60) ")]
        public string TagsTypeId { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        [SugarColumn(ColumnName = "index", IsNullable = true)]
        public int? Index { get; set; }
        /// <summary>
        /// color and forecolor are varchar(10): a seven-character value such as #FF8800 fits, while
        /// rgba(255,136,0,1), at 17 characters, does not.
        /// </summary>
        [SugarColumn(ColumnName = "color", IsNullable = true, ColumnDataType = " varchar(10) ")]
        public string Color { get; set; }
        /// <summary>
        /// MnemonicCode is nullable and can hold up to 200 characters.
        /// </summary>
        [SugarColumn(ColumnName = "mnemonic_code", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string MnemonicCode { get; set; }
        [SugarColumn(ColumnName = "is_delete")]
        public int IsDelete { get; set; }
        [SugarColumn(ColumnName = "createtime")]
        public DateTime Createtime { get; set; }
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime Updatetime { get; set; }
        [SugarColumn(ColumnName = "create_user_id", ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }
        [SugarColumn(ColumnName = "update_user_id", ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }
        /// <summary>
        /// ForeColor maps to the all-lower-case column forecolor, not to a snake_case name.
        /// </summary>
        [SugarColumn(ColumnName = "forecolor", IsNullable = true, ColumnDataType = " varchar(10) ")]
        public string ForeColor { get; set; }
    }
}

/*
 * Maps the table_expand table through SqlSugar; each row carries a table_name, a table_id and an
 * expandtype_id, and holds its value in content.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("table_expand")]
    public class TableExpand
    {
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public string Id { get; set; }
        [SugarColumn(ColumnName = "table_name")]
        public string TableName { get; set; }
        [SugarColumn(ColumnName = "table_id")]
        public string TableId { get; set; }
        [SugarColumn(ColumnName = "expandtype_id")]
        public string ExpandtypeId { get; set; }
        /// <summary>
        /// Content has no ColumnDataType, so SqlSugar's default for string sets its size instead of
        /// a fixed varchar length as in TableExpandFile.
        /// </summary>
        [SugarColumn(ColumnName = "content")]
        public string Content { get; set; }
        [SugarColumn(ColumnName = "createtime")]
        public DateTime? Createtime { get; set; }
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime? Updatetime { get; set; }
        [SugarColumn(ColumnName = "is_delete")]
        public int? IsDelete { get; set; }
        [SugarColumn(ColumnName = "create_user_id")]
        public string CreateUserId { get; set; }
        [SugarColumn(ColumnName = "update_user_id")]
        public string UpdateUserId { get; set; }
    }
}

/*
 * Maps the table_expand_file table through SqlSugar. Like table_expand, each row carries
 * table_name, table_id and expandtype_id. It also stores a file's name, path, md5, type and
 * extension.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("table_expand_file")]
    public class TableExpandFile
    {
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// table_name is limited to 36 characters here, so the stored table name must fit that
        /// width.
        /// </summary>
        [SugarColumn(ColumnName = "table_name", ColumnDataType = " varchar(36) ")]
        public string TableName { get; set; }
        [SugarColumn(ColumnName = "table_id", ColumnDataType = " char(60) ")]
        public string TableId { get; set; }
        [SugarColumn(ColumnName = "expandtype_id", ColumnDataType = " char(60) ")]
        public string ExpandtypeId { get; set; }
        [SugarColumn(ColumnName = "file_name", ColumnDataType = " varchar(500) ")]
        public string FileName { get; set; }
        [SugarColumn(ColumnName = "file_path", ColumnDataType = " varchar(500) ")]
        public string FilePath { get; set; }
        /// <summary>
        /// FileMd5 is varchar(500); a 32-character hex MD5 digest fits with plenty of room.
        /// </summary>
        [SugarColumn(ColumnName = "file_md5", ColumnDataType = " varchar(500) ")]
        public string FileMd5 { get; set; }
        /// <summary>
        /// FileType is a non-null int that defaults to 0 on a new object; the mapping does not
        /// limit which integers are allowed.
        /// </summary>
        [SugarColumn(ColumnName = "file_type")]
        public int FileType { get; set; }
        [SugarColumn(ColumnName = "file_expand", ColumnDataType = " varchar(36) ")]
        public string FileExpand { get; set; }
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
    }
}

using SqlSugar;
using System;

namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of dict_common, a general dictionary entry with a key, a display name and a
    /// value. Entries are grouped by GroupCode and GroupName and sorted by Index. Id and the user
    /// columns are char(60), so shorter ids come back padded with trailing spaces, and comparisons
    /// may need trimming. Key, Value and the group fields are varchar(50) and Name is varchar(60),
    /// so longer text will not fit. UserId may be null, which leaves the entry unscoped to any
    /// user. Deletion is soft and uses the IsDelete flag.
    /// </summary>
    [SugarTable("dict_common")]
    public class DictCommon
    {
        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = "char(60)", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// Desc:标识
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "key", ColumnDataType = "varchar(50)")]
        public string Key { get; set; }
        /// <summary>
        /// Desc:名称
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "name", ColumnDataType = "varchar(60)")]
        public string Name { get; set; }
        /// <summary>
        /// Desc:值
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "value", ColumnDataType = "varchar(50)")]
        public string Value { get; set; }
        /// <summary>
        /// Desc:排序
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "index", ColumnDataType = "int")]
        public int? Index { get; set; }
        /// <summary>
        /// Desc:用户ID
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "user_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string UserId { get; set; }
        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "group_code", ColumnDataType = "varchar(50)")]
        public string GroupCode { get; set; }
        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "group_name", ColumnDataType = "varchar(50)")]
        public string GroupName { get; set; }
        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "createtime", ColumnDataType = "datetime")]
        public DateTime? Createtime { get; set; }
        /// <summary>
        /// Desc:更新时间
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "updatetime", ColumnDataType = "datetime")]
        public DateTime? Updatetime { get; set; }
        /// <summary>
        /// Desc:是否删除
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "is_delete", ColumnDataType = "int")]
        public int? IsDelete { get; set; }
        /// <summary>
        /// Desc:创建人ID
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// Desc:修改人ID
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string UpdateUserId { get; set; }
    }
}

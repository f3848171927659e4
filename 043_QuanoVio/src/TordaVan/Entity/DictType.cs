using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of dict_type. Key and Group are non-nullable ints, so an entry that never sets
    /// them is saved with 0. Value is limited to 36 characters and MnemonicCode to 200. AiKey is a
    /// separate id used when the entry is matched for AI, and it may be null. Id and the user
    /// columns are char(60), so values shorter than 60 characters are padded with trailing spaces.
    /// Index sets the ordering. Deletion is soft and uses IsDelete.
    /// </summary>
    [SugarTable("dict_type")]
    public class DictType
    {
        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }

        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "key")]
        public int Key { get; set; }

        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "value", ColumnDataType = " varchar(36) ")]
        public string Value { get; set; }

        /// <summary>
        /// Desc:类型组
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "group")]
        public int Group { get; set; }

        /// <summary>
        /// Desc:排列序号
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "index", IsNullable = true)]
        public int? Index { get; set; }

        /// <summary>
        /// Desc:助记码
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "mnemonic_code", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string MnemonicCode { get; set; }

        /// <summary>
        /// Desc:是否删除
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "is_delete", IsNullable = true)]
        public int? IsDelete { get; set; }

        /// <summary>
        /// Desc:创建时间
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "createtime", IsNullable = true)]
        public DateTime? Createtime { get; set; }

        /// <summary>
        /// Desc:更新时间
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "updatetime", IsNullable = true)]
        public DateTime? Updatetime { get; set; }

        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }

        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }

        /// <summary>
        /// Desc:指定AI用的ID
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "ai_key", IsNullable = true)]
        public int? AiKey { get; set; }
    }
}

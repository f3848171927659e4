/*
 * Maps one row of the nexuser table: a user name and an optional saved password tied to an account
 * id, with the usual audit columns. KeepPassword is a plain bool, so it is written as true or
 * false even though its column allows null. Createtime or Updatetime values left unset go out as
 * DateTime.MinValue.
 */
using SqlSugar;
using System;

namespace QuanoVio.CephNex.LocalEntity
{
    /// <summary>
    /// The table name comes from SugarTable and each column name from ColumnName, so renaming a C#
    /// property leaves the schema unchanged.
    /// </summary>
    [SugarTable("nexuser")]
    public class Nexuser
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 账号Id
        /// </summary>
        [SugarColumn(ColumnName = "user_id", ColumnDataType = " char(60) ")]
        public string UserId { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        [SugarColumn(ColumnName = "user_name", ColumnDataType = " varchar(36) ")]
        public string UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        [SugarColumn(ColumnName = "password", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string Password { get; set; }
        /// <summary>
        /// 记住密码
        /// </summary>
        [SugarColumn(ColumnName = "keep_password", IsNullable = true)]
        public bool KeepPassword { get; set; }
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
        /// 创建人id
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新人id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }
    }
}

/*
 * Maps the users table: a local account with a login name, real name, stored password value,
 * temporary-use flag and role id, plus audit columns. RoleId uses char(60), the same type as the
 * id key of the roles table, so it can hold a Roles.Id.
 */
using SqlSugar;
using System;

namespace QuanoVio.CephNex.LocalEntity
{
    /// <summary>
    /// No column here sets IsNullable, unlike the Nexuser password, so SqlSugar code-first creates
    /// every column as required. IsTemporary and the two times are value types, written as false or
    /// DateTime.MinValue when left unset.
    /// </summary>
    [SugarTable("users")]
    public class Users
    {
        /// <summary>
        /// 标识
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 账号
        /// </summary>
        [SugarColumn(ColumnName = "account", ColumnDataType = " varchar(36) ")]
        public string Account { get; set; }
        /// <summary>
        /// 真实姓名
        /// </summary>
        [SugarColumn(ColumnName = "real_name", ColumnDataType = " varchar(36) ")]
        public string RealName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        [SugarColumn(ColumnName = "password_md5base64", ColumnDataType = " varchar(100) ")]
        public string PasswordMd5base64 { get; set; }
        /// <summary>
        /// 是否临时使用
        /// </summary>
        [SugarColumn(ColumnName = "is_temporary")]
        public bool IsTemporary { get; set; }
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
        /// <summary>
        /// 角色id
        /// </summary>
        [SugarColumn(ColumnName = "role_id", ColumnDataType = " char(60) ")]
        public string RoleId { get; set; }
    }
}

using SqlSugar;
using System;

namespace QuanoVio.CephNex.LocalEntity
{
    /// <summary>
    /// Role lookup table whose Id is referenced by Users.RoleId as char(60). Unlike BaseEntity, it
    /// has no is_delete column, so removing a role means deleting the row.
    /// </summary>
    [SugarTable("roles")]
    public class Roles
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 角色名
        /// </summary>
        [SugarColumn(ColumnName = "name", ColumnDataType = " varchar(36) ")]
        public string Name { get; set; }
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
        /// 权限 (RolesLocalVO.PermissionStr: the permissions as a JSON array)
        /// </summary>
        [SugarColumn(ColumnName = "permission_str", IsNullable = true)]
        public string PermissionStr { get; set; }
    }
}

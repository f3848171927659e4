/*
 * Maps the permission table through SqlSugar without any ColumnDataType settings, so SqlSugar's
 * defaults for each property type decide the column types.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("permission")]
    public class Permission
    {
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public string Id { get; set; }
        [SugarColumn(ColumnName = "permission_name")]
        public string PermissionName { get; set; }
        /// <summary>
        /// Type, the timestamps and IsDelete are nullable here, so a row read back with NULL in
        /// them gives null instead of failing conversion.
        /// </summary>
        [SugarColumn(ColumnName = "type")]
        public int? Type { get; set; }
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

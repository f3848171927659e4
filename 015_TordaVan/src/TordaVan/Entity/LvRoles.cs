using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// 角色信息
    /// </summary>
    [SugarTable("LvRoles")]
    public class LvRoles
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "Id", IsPrimaryKey = true)]
        public int? Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [SugarColumn(ColumnName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// 权限信息
        /// </summary>
        [SugarColumn(ColumnName = "PermissionStr")]
        public string PermissionStr { get; set; }
    }
}

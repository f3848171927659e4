/*
 * Maps the role_jurisdiction table through SqlSugar; each row joins a role_id to a
 * jurisdiction_id, both plain strings with default column types.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("role_jurisdiction")]
    public class RoleJurisdiction
    {
        /// <summary>
        /// With a separate Id key, nothing in this mapping stops the same role_id and
        /// jurisdiction_id pair from being stored twice.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public string Id { get; set; }
        [SugarColumn(ColumnName = "role_id")]
        public string RoleId { get; set; }
        [SugarColumn(ColumnName = "jurisdiction_id")]
        public string JurisdictionId { get; set; }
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

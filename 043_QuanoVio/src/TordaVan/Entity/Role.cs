/*
 * Maps the role table through SqlSugar; column types are left to SqlSugar's defaults because no
 * ColumnDataType is given.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("role")]
    public class Role
    {
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public string Id { get; set; }
        [SugarColumn(ColumnName = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Group is an int? here, while Product.Group is a string. The column name group is an SQL
        /// keyword, so raw SQL must quote it.
        /// </summary>
        [SugarColumn(ColumnName = "group")]
        public int? Group { get; set; }
        [SugarColumn(ColumnName = "mechanism_id")]
        public string MechanismId { get; set; }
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

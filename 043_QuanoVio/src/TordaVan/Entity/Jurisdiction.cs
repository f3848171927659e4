/*
 * Maps the jurisdiction table through SqlSugar, with Id as the primary key and each property bound
 * to the column named in its attribute.
 */
using SqlSugar;
using System;

namespace TordaVan.Entity
{
    [SugarTable("jurisdiction")]
    public class Jurisdiction
    {
        [SugarColumn(ColumnName="id" , IsPrimaryKey = true)]
        public string Id { get; set; }

        [SugarColumn(ColumnName="name")]
        public string Name { get; set; }

        [SugarColumn(ColumnName="key")]
        public string Key { get; set; }

        /// <summary>
        /// This column name is camelCase, unlike the snake_case names elsewhere, and it must match
        /// the table exactly as written.
        /// </summary>
        [SugarColumn(ColumnName="mechanismId")]
        public string MechanismId { get; set; }

        [SugarColumn(ColumnName="createtime")]
        public DateTime? Createtime { get; set; }

        [SugarColumn(ColumnName="updatetime")]
        public DateTime? Updatetime { get; set; }

        [SugarColumn(ColumnName="is_delete")]
        public int? IsDelete { get; set; }

        [SugarColumn(ColumnName="create_user_id")]
        public string CreateUserId { get; set; }

        [SugarColumn(ColumnName="update_user_id")]
        public string UpdateUserId { get; set; }

    }
}

/*
 * Maps the mechanism_user table through SqlSugar, where each row pairs a MechanismId with a UserId
 * under its own Id key. Because the primary key is Id alone, nothing here stops the same pair from
 * appearing twice.
 */
using SqlSugar;
using System;

namespace TordaVan.Entity
{
    [SugarTable("mechanism_user")]
    public class MechanismUser
    {
        [SugarColumn(ColumnName="id" , IsPrimaryKey = true)]
        public string Id { get; set; }

        [SugarColumn(ColumnName="mechanism_id")]
        public string MechanismId { get; set; }

        [SugarColumn(ColumnName="user_id")]
        public string UserId { get; set; }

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

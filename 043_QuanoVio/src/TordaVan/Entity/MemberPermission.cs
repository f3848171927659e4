/*
 * Maps the member_permission table through SqlSugar, where each row links a MemberId to a
 * PermissionId under its own Id primary key. Because only Id is keyed, the same member and
 * permission pair can be stored more than once.
 */
using SqlSugar;
using System;

namespace TordaVan.Entity
{
    [SugarTable("member_permission")]
    public class MemberPermission
    {
        [SugarColumn(ColumnName="id" , IsPrimaryKey = true)]
        public string Id { get; set; }

        [SugarColumn(ColumnName="member_id")]
        public string MemberId { get; set; }

        [SugarColumn(ColumnName="permission_id")]
        public string PermissionId { get; set; }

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

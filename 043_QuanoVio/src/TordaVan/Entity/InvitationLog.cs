/*
 * Maps the invitation_log table through SqlSugar, with Id as the primary key and every other
 * property bound to its named column. It shares the key column name with invitation and the
 * user_id name with order.
 */
using SqlSugar;
using System;

namespace TordaVan.Entity
{
    [SugarTable("invitation_log")]
    public class InvitationLog
    {
        [SugarColumn(ColumnName="id" , IsPrimaryKey = true)]
        public string Id { get; set; }

        [SugarColumn(ColumnName="user_id")]
        public string UserId { get; set; }

        [SugarColumn(ColumnName="key")]
        public string Key { get; set; }

        [SugarColumn(ColumnName="createtime")]
        public DateTime? Createtime { get; set; }

        [SugarColumn(ColumnName="updatetime")]
        public DateTime? Updatetime { get; set; }

        /// <summary>
        /// Because this is a nullable int, a missing value reads as null rather than 0.
        /// </summary>
        [SugarColumn(ColumnName="is_delete")]
        public int? IsDelete { get; set; }

        [SugarColumn(ColumnName="create_user_id")]
        public string CreateUserId { get; set; }

        [SugarColumn(ColumnName="update_user_id")]
        public string UpdateUserId { get; set; }

    }
}

/*
 * Maps the invitation table through SqlSugar, with Id as the primary key. Each property reads and
 * writes the column named in its attribute, and types and nullability are left to SqlSugar's
 * defaults.
 */
using SqlSugar;
using System;

namespace TordaVan.Entity
{
    [SugarTable("invitation")]
    public class Invitation
    {
        [SugarColumn(ColumnName="id" , IsPrimaryKey = true)]
        public string Id { get; set; }

        /// <summary>
        /// The column is named key, the same name as the Key column in invitation_log.
        /// </summary>
        [SugarColumn(ColumnName="key")]
        public string Key { get; set; }

        [SugarColumn(ColumnName="member_id")]
        public string MemberId { get; set; }

        [SugarColumn(ColumnName="total")]
        public int? Total { get; set; }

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

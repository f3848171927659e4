/*
 * Maps the member_expansion table through SqlSugar, where each row pairs a MemberId with an
 * ExpansionId and an optional Capacity under its own Id key.
 */
using SqlSugar;
using System;

namespace TordaVan.Entity
{
    [SugarTable("member_expansion")]
    public class MemberExpansion
    {
        [SugarColumn(ColumnName="id" , IsPrimaryKey = true)]
        public string Id { get; set; }

        [SugarColumn(ColumnName="member_id")]
        public string MemberId { get; set; }

        [SugarColumn(ColumnName="expansion_id")]
        public string ExpansionId { get; set; }

        /// <summary>
        /// Capacity is an int?, so a row may carry no capacity at all, and callers must treat null
        /// as different from 0.
        /// </summary>
        [SugarColumn(ColumnName="capacity")]
        public int? Capacity { get; set; }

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

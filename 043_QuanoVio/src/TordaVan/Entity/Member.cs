/*
 * Maps the member table through SqlSugar, with Id as the primary key and each property bound to
 * the column named in its attribute. The member_id name is reused as a column in member_expansion,
 * member_permission and invitation.
 */
using SqlSugar;
using System;

namespace TordaVan.Entity
{
    [SugarTable("member")]
    public class Member
    {
        [SugarColumn(ColumnName="id" , IsPrimaryKey = true)]
        public string Id { get; set; }

        [SugarColumn(ColumnName="member_name")]
        public string MemberName { get; set; }

        /// <summary>
        /// Duration and DurationType are stored as two separate nullable ints. This class does not
        /// define how the type number relates to the duration.
        /// </summary>
        [SugarColumn(ColumnName="duration")]
        public int? Duration { get; set; }

        [SugarColumn(ColumnName="duration_type")]
        public int? DurationType { get; set; }

        [SugarColumn(ColumnName="describe")]
        public string Describe { get; set; }

        [SugarColumn(ColumnName="activities")]
        public string Activities { get; set; }

        [SugarColumn(ColumnName="price")]
        public decimal? Price { get; set; }

        [SugarColumn(ColumnName="old_decimal")]
        public int? OldDecimal { get; set; }

        [SugarColumn(ColumnName="status")]
        public int? Status { get; set; }

        /// <summary>
        /// Limit and LimitType form another pair of nullable ints, with no link between them in the
        /// code.
        /// </summary>
        [SugarColumn(ColumnName="limit")]
        public int? Limit { get; set; }

        [SugarColumn(ColumnName="limit_type")]
        public int? LimitType { get; set; }

        [SugarColumn(ColumnName="member_color")]
        public string MemberColor { get; set; }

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

/*
 * Maps the order table through SqlSugar, with Id as the primary key. Each row records a UserId,
 * two amounts, a payment type, and an item given by ItemId plus an ItemType number.
 */
using SqlSugar;
using System;

namespace TordaVan.Entity
{
    [SugarTable("order")]
    public class Order
    {
        [SugarColumn(ColumnName="id" , IsPrimaryKey = true)]
        public string Id { get; set; }

        [SugarColumn(ColumnName="user_id")]
        public string UserId { get; set; }

        /// <summary>
        /// TotalAmount and PayAmount are nullable ints, not the decimal used for Price in member
        /// and gift_bag, so they hold whole numbers only.
        /// </summary>
        [SugarColumn(ColumnName="total_amount")]
        public int? TotalAmount { get; set; }

        [SugarColumn(ColumnName="pay_amount")]
        public int? PayAmount { get; set; }

        [SugarColumn(ColumnName="pay_type")]
        public int? PayType { get; set; }

        [SugarColumn(ColumnName="item_id")]
        public string ItemId { get; set; }

        [SugarColumn(ColumnName="item_type")]
        public int? ItemType { get; set; }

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

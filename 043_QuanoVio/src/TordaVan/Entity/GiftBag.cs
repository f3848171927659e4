/*
 * Maps the gift_bag table through SqlSugar, with Id as the primary key and each property bound to
 * the column named in its attribute. No attribute here sets a column type or nullability, so those
 * come from SqlSugar's defaults for each property type. Every value-type property is nullable in
 * C#.
 */
using SqlSugar;
using System;

namespace TordaVan.Entity
{
    [SugarTable("gift_bag")]
    public class GiftBag
    {
        [SugarColumn(ColumnName="id" , IsPrimaryKey = true)]
        public string Id { get; set; }

        [SugarColumn(ColumnName="gift_name")]
        public string GiftName { get; set; }

        [SugarColumn(ColumnName="product_id")]
        public string ProductId { get; set; }

        [SugarColumn(ColumnName="describe")]
        public string Describe { get; set; }

        [SugarColumn(ColumnName="activities")]
        public string Activities { get; set; }

        [SugarColumn(ColumnName="price")]
        public decimal? Price { get; set; }

        /// <summary>
        /// OldDecimal is an int?, so it holds only whole numbers, unlike the decimal Price above.
        /// </summary>
        [SugarColumn(ColumnName="old_decimal")]
        public int? OldDecimal { get; set; }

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

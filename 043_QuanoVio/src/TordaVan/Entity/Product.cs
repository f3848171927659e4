/*
 * Maps the product table through SqlSugar; no ColumnDataType is set, so column types follow
 * SqlSugar's defaults for each property type.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("product")]
    public class Product
    {
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public string Id { get; set; }
        [SugarColumn(ColumnName = "product_name")]
        public string ProductName { get; set; }
        [SugarColumn(ColumnName = "member_id")]
        public string MemberId { get; set; }
        /// <summary>
        /// group and describe are SQL keywords. SqlSugar quotes column names in the SQL it
        /// generates, but hand-written SQL against this table must quote them too.
        /// </summary>
        [SugarColumn(ColumnName = "group")]
        public string Group { get; set; }
        [SugarColumn(ColumnName = "describe")]
        public string Describe { get; set; }
        [SugarColumn(ColumnName = "activities")]
        public string Activities { get; set; }
        /// <summary>
        /// Price is decimal?, which keeps decimal fractions exact: 19.99 stays 19.99 and does not
        /// pick up binary floating-point error.
        /// </summary>
        [SugarColumn(ColumnName = "price")]
        public decimal? Price { get; set; }
        [SugarColumn(ColumnName = "old_decimal")]
        public int? OldDecimal { get; set; }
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

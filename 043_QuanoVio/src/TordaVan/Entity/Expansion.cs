using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of expansion, a purchasable expansion. It has a name, a unit, a JurisdictionId,
    /// an integer Coefficient and a PurchaseMode code. Id is a string primary key that the caller
    /// supplies. Every column is nullable, so code reading Coefficient or PurchaseMode must handle
    /// null. Deletion is soft and uses IsDelete.
    /// </summary>
    [SugarTable("expansion")]
    public class Expansion
    {
	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="id",IsPrimaryKey=true)]
	   public string Id { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="expansion_name")]
	   public string ExpansionName { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="unit")]
	   public string Unit { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="jurisdiction_id")]
	   public string JurisdictionId { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="coefficient")]
	   public int? Coefficient { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="purchase_mode")]
	   public int? PurchaseMode { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="createtime")]
	   public DateTime? Createtime { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="updatetime")]
	   public DateTime? Updatetime { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="is_delete")]
	   public int? IsDelete { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="create_user_id")]
	   public string CreateUserId { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="update_user_id")]
	   public string UpdateUserId { get; set; }
    }
}

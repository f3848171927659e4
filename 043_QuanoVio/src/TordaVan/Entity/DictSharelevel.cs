using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of dict_sharelevel, which holds a named share level. Id is a string primary key
    /// that the caller supplies, and LevelName is the display text for the level. The remaining
    /// columns are the same audit fields used across these tables. Deletion is soft and uses
    /// IsDelete.
    /// </summary>
    [SugarTable("dict_sharelevel")]
    public class DictSharelevel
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
	   [SugarColumn(ColumnName="level_name")]
	   public string LevelName { get; set; }	   /// <summary>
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

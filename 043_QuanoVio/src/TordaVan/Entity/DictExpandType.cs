using System;
using SqlSugar;
namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of dict_expand_type, a named expansion type. Group is an int that classifies
    /// each entry, and Index sets the sort order. Id is a string primary key that the caller
    /// supplies. No lengths or nullability rules are declared on these columns. Deletion is soft
    /// and uses IsDelete, so readers are expected to filter on that flag.
    /// </summary>
    [SugarTable("dict_expand_type")]
    public class DictExpandType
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
	   [SugarColumn(ColumnName="key")]
	   public string Key { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="name")]
	   public string Name { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="group")]
	   public int? Group { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="index")]
	   public int? Index { get; set; }	   /// <summary>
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

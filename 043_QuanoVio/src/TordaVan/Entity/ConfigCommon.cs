using System;
using SqlSugar;
namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of config_common, a key/value setting that can be scoped to a user through
    /// UserId. Id is a string primary key, so the caller supplies it on insert. Index is an
    /// ordering value. No column here declares a length or a nullability rule, so those limits come
    /// only from the table itself. Deletion is soft and uses the IsDelete flag.
    /// </summary>
    [SugarTable("config_common")]
    public class ConfigCommon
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
	   [SugarColumn(ColumnName="value")]
	   public string Value { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="index")]
	   public int? Index { get; set; }	   /// <summary>
	   /// Desc:备注
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="remarks")]
	   public string Remarks { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="user_id")]
	   public string UserId { get; set; }	   /// <summary>
	   /// Desc:创建时间
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="createtime")]
	   public DateTime? Createtime { get; set; }	   /// <summary>
	   /// Desc:更新时间
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="updatetime")]
	   public DateTime? Updatetime { get; set; }	   /// <summary>
	   /// Desc:是否删除
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="is_delete")]
	   public int? IsDelete { get; set; }	   /// <summary>
	   /// Desc:createuserid
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="create_user_id")]
	   public string CreateUserId { get; set; }	   /// <summary>
	   /// Desc:updateuserid
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="update_user_id")]
	   public string UpdateUserId { get; set; }
    }
}

using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of dict_type_class_relation, which links a dictionary type key to a
    /// DictTypeClass id. Id is an identity column, so the database assigns it on insert and any
    /// value set beforehand is ignored. DictTypeKey and DictTypeClassId are nullable ints in code,
    /// but both columns are declared not nullable, so an insert with either left null will be
    /// rejected.
    /// </summary>
    [SugarTable("dict_type_class_relation")]
    public class DictTypeClassRelation
    {
	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="id",IsNullable=false,IsPrimaryKey=true,IsIdentity=true)]
	   public int Id { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="dict_type_key",IsNullable=false)]
	   public  int? DictTypeKey { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="dict_type_class_id",IsNullable=false)]
	   public  int? DictTypeClassId { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="createtime",IsNullable=false)]
	   public  DateTime? Createtime { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="create_user_id",IsNullable=false,ColumnDataType=" char(60) ")]
	   public  string CreateUserId { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="updatetime",IsNullable=false)]
	   public  DateTime? Updatetime { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="update_user_id",IsNullable=false,ColumnDataType=" char(60) ")]
	   public  string UpdateUserId { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="is_delete",IsNullable=false)]
	   public  int? IsDelete { get; set; }
    }
}

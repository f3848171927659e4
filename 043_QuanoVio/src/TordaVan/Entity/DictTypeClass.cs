using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of the dict_type_class table. Id is an int primary key that is not marked as
    /// identity, so the caller must supply it on insert. Key holds at most 20 characters and Name
    /// at most 50. The audit user ids are char(60), which pads shorter values with trailing spaces.
    /// IsDelete is the soft-delete flag, and rows are kept rather than removed.
    /// </summary>
    [SugarTable("dict_type_class")]
    public class DictTypeClass
    {
	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="id",IsNullable=false,IsPrimaryKey=true)]
	   public int Id { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="key",IsNullable=false,ColumnDataType=" varchar(20) ")]
	   public  string Key { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="name",IsNullable=false,ColumnDataType=" varchar(50) ")]
	   public  string Name { get; set; }	   /// <summary>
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

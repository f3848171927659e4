using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of doctor_patient, which links a user (UserId) to a patient (PatientId). No
    /// property is marked as the primary key, so updates and deletes by entity need an explicit
    /// condition to find the row. The time, IsDelete and IsSynchro fields are non-nullable value
    /// types, so an unset row writes DateTime.MinValue, 0 and false. IsSynchro records whether the
    /// link has been synchronised.
    /// </summary>
    [SugarTable("doctor_patient")]
    public class DoctorPatient
    {
	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="id",ColumnDataType=" char(60) ")]
	   public  string Id { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="user_id",ColumnDataType=" char(60) ")]
	   public  string UserId { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="patient_id",ColumnDataType=" char(60) ")]
	   public  string PatientId { get; set; }	   /// <summary>
	   /// Desc:创建时间
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="createtime")]
	   public  DateTime Createtime { get; set; }	   /// <summary>
	   /// Desc:更新时间
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="updatetime")]
	   public  DateTime Updatetime { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="create_user_id",ColumnDataType=" char(60) ")]
	   public  string CreateUserId { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="update_user_id",ColumnDataType=" char(60) ")]
	   public  string UpdateUserId { get; set; }	   /// <summary>
	   /// Desc:是否删除
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="is_delete")]
	   public  int IsDelete { get; set; }	   /// <summary>
	   /// Desc:是否同步
	   /// Default:
	   /// Nullable:False
	   /// </summary>
	   [SugarColumn(ColumnName="is_synchro")]
	   public  bool IsSynchro { get; set; }
    }
}

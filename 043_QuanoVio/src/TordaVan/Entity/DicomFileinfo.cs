using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of dicom_fileinfo, the record kept for a loaded DICOM study or series. StudyUid
    /// and SeriesUid keep the study and series identifiers as text. Spacing and Voltage are stored
    /// as strings, so any numeric use has to parse them first, while Current is an int. Count is
    /// the total number of slices. PacsId and HisId are kept as plain strings, and LvdbPatientId
    /// links the record to a patient. LocalPath is a path on this workstation, so it is only
    /// meaningful on the machine that wrote it. Every column here is nullable and Id is
    /// caller-supplied. Deletion is soft and uses IsDelete.
    /// </summary>
    [SugarTable("dicom_fileinfo")]
    public class DicomFileinfo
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
	   [SugarColumn(ColumnName="pacs_id")]
	   public string PacsId { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="his_id")]
	   public string HisId { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="patient_name")]
	   public string PatientName { get; set; }	   /// <summary>
	   /// Desc:医生
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="doctor")]
	   public string Doctor { get; set; }	   /// <summary>
	   /// Desc:操作人
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="operator")]
	   public string Operator { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="lvdb_patient_id")]
	   public string LvdbPatientId { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="study_uid")]
	   public string StudyUid { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="series_uid")]
	   public string SeriesUid { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="data_type")]
	   public int? DataType { get; set; }	   /// <summary>
	   /// Desc:模态
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="modality")]
	   public string Modality { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="local_path")]
	   public string LocalPath { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="spacing")]
	   public string Spacing { get; set; }	   /// <summary>
	   /// Desc:切片总数
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="count")]
	   public int? Count { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="accession_no")]
	   public string AccessionNo { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="voltage")]
	   public string Voltage { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="current")]
	   public int? Current { get; set; }	   /// <summary>
	   /// Desc:
	   /// Default:
	   /// Nullable:True
	   /// </summary>
	   [SugarColumn(ColumnName="scan_type")]
	   public int? ScanType { get; set; }	   /// <summary>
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

/*
 * Maps the patient_files table through SqlSugar; each row pairs a patient_id with a file_id, both
 * char(60) like Patient.Id.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("patient_files")]
    public class PatientFiles
    {
        /// <summary>
        /// Because the row has its own primary key, the same patient_id and file_id pair can appear
        /// in more than one row; this mapping does not make the pair unique.
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        [SugarColumn(ColumnName = "patient_id", ColumnDataType = " char(60) ")]
        public string PatientId { get; set; }
        [SugarColumn(ColumnName = "file_id", ColumnDataType = " char(60) ")]
        public string FileId { get; set; }
        [SugarColumn(ColumnName = "is_delete")]
        public int IsDelete { get; set; }
        [SugarColumn(ColumnName = "createtime")]
        public DateTime Createtime { get; set; }
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime Updatetime { get; set; }
        [SugarColumn(ColumnName = "create_user_id", ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }
        [SugarColumn(ColumnName = "update_user_id", ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }
        [SugarColumn(ColumnName = "is_synchro")]
        public bool IsSynchro { get; set; }
    }
}

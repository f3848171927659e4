/*
 * Maps the stage table through SqlSugar; each row carries a patient_id of the same char(60) type
 * as Patient.Id, a name, a stage type, a visit time and a set of descriptive fields. The name,
 * stage_type, visit_time, is_delete, timestamp, user-id and is_synchro columns have no IsNullable
 * flag and are created NOT NULL. The descriptive text and numeric fields are all nullable.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("stage")]
    public class Stage
    {
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        [SugarColumn(ColumnName = "patient_id", ColumnDataType = " char(60) ")]
        public string PatientId { get; set; }
        [SugarColumn(ColumnName = "name", ColumnDataType = " varchar(36) ")]
        public string Name { get; set; }
        [SugarColumn(ColumnName = "stage_type")]
        public int StageType { get; set; }
        /// <summary>
        /// messure_result is the widest text column here at varchar(2000); a longer value does not
        /// fit.
        /// </summary>
        [SugarColumn(ColumnName = "messure_result", IsNullable = true, ColumnDataType = " varchar(2000) ")]
        public string MessureResult { get; set; }
        /// <summary>
        /// VisitTime is non-nullable, so an unset value is DateTime.MinValue rather than NULL.
        /// </summary>
        [SugarColumn(ColumnName = "visit_time")]
        public DateTime VisitTime { get; set; }
        [SugarColumn(ColumnName = "left_angle_type", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string LeftAngleType { get; set; }
        [SugarColumn(ColumnName = "right_angle_type", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string RightAngleType { get; set; }
        [SugarColumn(ColumnName = "left_canine_relationship", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string LeftCanineRelationship { get; set; }
        [SugarColumn(ColumnName = "right_canine_relationship", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string RightCanineRelationship { get; set; }
        [SugarColumn(ColumnName = "upper_midline_relationship", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string UpperMidlineRelationship { get; set; }
        [SugarColumn(ColumnName = "lower_midline_relationship", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string LowerMidlineRelationship { get; set; }
        [SugarColumn(ColumnName = "face_type", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string FaceType { get; set; }
        /// <summary>
        /// CoveringLength is decimal?, the one numeric field here that keeps fractions such as 2.5;
        /// NULL maps to null.
        /// </summary>
        [SugarColumn(ColumnName = "covering_length", IsNullable = true)]
        public decimal? CoveringLength { get; set; }
        [SugarColumn(ColumnName = "anterior_teeth", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string AnteriorTeeth { get; set; }
        [SugarColumn(ColumnName = "check_info", IsNullable = true, ColumnDataType = " varchar(500) ")]
        public string CheckInfo { get; set; }
        [SugarColumn(ColumnName = "remark", IsNullable = true, ColumnDataType = " varchar(500) ")]
        public string Remark { get; set; }
        /// <summary>
        /// IsDelete, like StageType, defaults to 0 on a new Stage, so an insert that never sets
        /// them stores 0.
        /// </summary>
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
        /// <summary>
        /// The column name keeps an upper-case X; where the database treats quoted identifiers as
        /// case-sensitive, raw SQL must write ishave_X exactly.
        /// </summary>
        [SugarColumn(ColumnName = "ishave_X", IsNullable = true)]
        public int? IshaveX { get; set; }
        /// <summary>
        /// IshaveX, IshaveImage and IshaveStl are int?, so each can be NULL or any integer; the
        /// mapping does not limit them to 0 and 1.
        /// </summary>
        [SugarColumn(ColumnName = "ishave_image", IsNullable = true)]
        public int? IshaveImage { get; set; }
        [SugarColumn(ColumnName = "ishave_stl", IsNullable = true)]
        public int? IshaveStl { get; set; }
    }
}

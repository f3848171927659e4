/*
 * Maps each row of the patient table to a Patient object for the SqlSugar ORM. SugarTable names
 * the table, and each SugarColumn binds one property to a snake_case column. The ColumnDataType
 * and IsNullable settings describe each column when SqlSugar creates the table from this class.
 * The class holds no logic, so every rule it carries lives in these attributes and in the C#
 * property types.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("patient")]
    public class Patient
    {
        /// <summary>
        /// Id is the only primary key, so SqlSugar updates and deletes by entity find rows by this
        /// value alone. char(60) is the fixed-width type that the other id and user-id columns in
        /// this class also use.
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// Code has no IsNullable flag, so SqlSugar's table creation makes it NOT NULL, and the
        /// database rejects an insert with a null Code.
        /// </summary>
        [SugarColumn(ColumnName = "code", ColumnDataType = " varchar(200) ")]
        public string Code { get; set; }
        [SugarColumn(ColumnName = "id_card", IsNullable = true, ColumnDataType = " varchar(36) ")]
        public string IdCard { get; set; }
        /// <summary>
        /// varchar(36) limits the name to 36 characters; a longer value does not fit the column.
        /// </summary>
        [SugarColumn(ColumnName = "patient_name", ColumnDataType = " varchar(36) ")]
        public string PatientName { get; set; }
        [SugarColumn(ColumnName = "s_name", IsNullable = true, ColumnDataType = " varchar(36) ")]
        public string SName { get; set; }
        [SugarColumn(ColumnName = "birthday", IsNullable = true)]
        public DateTime? Birthday { get; set; }
        /// <summary>
        /// Height and Weight are int?, so they hold whole numbers only: 172.5 cannot be stored and
        /// has to be rounded before it is assigned, while null maps to NULL.
        /// </summary>
        [SugarColumn(ColumnName = "height", IsNullable = true)]
        public int? Height { get; set; }
        [SugarColumn(ColumnName = "weight", IsNullable = true)]
        public int? Weight { get; set; }
        [SugarColumn(ColumnName = "keyword", IsNullable = true, ColumnDataType = " varchar(500) ")]
        public string Keyword { get; set; }
        [SugarColumn(ColumnName = "remarks", IsNullable = true, ColumnDataType = " varchar(500) ")]
        public string Remarks { get; set; }
        [SugarColumn(ColumnName = "address", IsNullable = true, ColumnDataType = " varchar(500) ")]
        public string Address { get; set; }
        [SugarColumn(ColumnName = "tel", IsNullable = true, ColumnDataType = " varchar(36) ")]
        public string Tel { get; set; }
        /// <summary>
        /// This is a non-nullable DateTime, so a new Patient that never sets tegistrationtime or
        /// visittime still carries DateTime.MinValue (0001-01-01), and that value goes into the
        /// insert instead of NULL.
        /// </summary>
        [SugarColumn(ColumnName = "tegistrationtime")]
        public DateTime Tegistrationtime { get; set; }
        [SugarColumn(ColumnName = "visittime")]
        public DateTime Visittime { get; set; }
        [SugarColumn(ColumnName = "sex", IsNullable = true)]
        public int? Sex { get; set; }
        [SugarColumn(ColumnName = "plan", IsNullable = true, ColumnDataType = " varchar(36) ")]
        public string Plan { get; set; }
        [SugarColumn(ColumnName = "avatar", IsNullable = true, ColumnDataType = " varchar(500) ")]
        public string Avatar { get; set; }
        /// <summary>
        /// State, IsDelete and the other plain int columns default to 0 on a new object, so a row
        /// inserted without setting them stores 0 rather than NULL.
        /// </summary>
        [SugarColumn(ColumnName = "state")]
        public int State { get; set; }
        [SugarColumn(ColumnName = "dental_age", IsNullable = true)]
        public int? DentalAge { get; set; }
        [SugarColumn(ColumnName = "first_doctor_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string FirstDoctorId { get; set; }
        [SugarColumn(ColumnName = "medical_history", IsNullable = true, ColumnDataType = " varchar(500) ")]
        public string MedicalHistory { get; set; }
        [SugarColumn(ColumnName = "allergies", IsNullable = true, ColumnDataType = " varchar(500) ")]
        public string Allergies { get; set; }
        [SugarColumn(ColumnName = "family_medical", IsNullable = true, ColumnDataType = " varchar(500) ")]
        public string FamilyMedical { get; set; }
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
        [SugarColumn(ColumnName = "local_update", IsNullable = true)]
        public DateTime? LocalUpdate { get; set; }
        [SugarColumn(ColumnName = "first_doctor_name", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string FirstDoctorName { get; set; }
        [SugarColumn(ColumnName = "major_doctor_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string MajorDoctorId { get; set; }
        [SugarColumn(ColumnName = "major_doctor_name", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string MajorDoctorName { get; set; }
        /// <summary>
        /// IsSynchro is a bool mapped to a non-null column and starts as false on a new object.
        /// </summary>
        [SugarColumn(ColumnName = "is_synchro")]
        public bool IsSynchro { get; set; }
        [SugarColumn(ColumnName = "his_id", IsNullable = true, ColumnDataType = " varchar(36) ")]
        public string HisId { get; set; }
        [SugarColumn(ColumnName = "pacs_id", IsNullable = true, ColumnDataType = " varchar(36) ")]
        public string PacsId { get; set; }
        [SugarColumn(ColumnName = "card_no", IsNullable = true, ColumnDataType = " varchar(36) ")]
        public string CardNo { get; set; }
        [SugarColumn(ColumnName = "age", IsNullable = true)]
        public int Age { get; set; }
        [SugarColumn(ColumnName = "smerge_state", IsNullable = true)]
        public int SmergeState { get; set; }
        [SugarColumn(ColumnName = "source", IsNullable = true, ColumnDataType = " varchar(20) ")]
        public string Source { get; set; }
        [SugarColumn(ColumnName = "org_id", IsNullable = true, ColumnDataType = " varchar(50) ")]
        public string OrgId { get; set; }
    }
}

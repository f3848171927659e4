using SqlSugar;
using System;

namespace TordaVan.Entity
{
    /// <summary>
    /// Patient record. Image.PatientID holds a patient ID, but no link to this table is declared
    /// here. Age, DentalAge, Birth and the visit dates are non-nullable, so blank columns read as 0
    /// or the default DateTime, which a migration must not mistake for real values. Gender is free
    /// text, not an enum.
    /// </summary>
    [SugarTable("OnlinePatient")]
    public class OnlinePatient
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }

        /// <summary>
        /// 住院号
        /// </summary>
        [SugarColumn(ColumnName = "Code")]
        public string Code { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [SugarColumn(ColumnName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// 头像
        /// </summary>
        [SugarColumn(ColumnName = "AvatarPath")]
        public string AvatarPath { get; set; }

        /// <summary>
        /// 性别：未知、男、女、其他
        /// </summary>
        [SugarColumn(ColumnName = "Gender")]
        public string Gender { get; set; }

        /// <summary>
        /// 实际年龄
        /// </summary>
        [SugarColumn(ColumnName = "Age")]
        public int Age { get; set; }

        /// <summary>
        /// 生日
        /// </summary>
        [SugarColumn(ColumnName = "Birth")]
        public DateTime Birth { get; set; }

        /// <summary>
        /// 首次就诊日期
        /// </summary>
        [SugarColumn(ColumnName = "FirstVisitTime")]
        public DateTime FirstVisitTime { get; set; }

        /// <summary>
        /// 最近诊断日期
        /// </summary>
        [SugarColumn(ColumnName = "RecentVisitTime")]
        public DateTime RecentVisitTime { get; set; }

        /// <summary>
        /// 是什么角度拍摄的头颅侧位 1为正面 2 为侧面
        /// </summary>
        [SugarColumn(ColumnName = "AngleType")]
        public int AngleType { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        [SugarColumn(ColumnName = "Phone")]
        public string Phone { get; set; }

        /// <summary>
        /// 牙龄
        /// </summary>
        [SugarColumn(ColumnName = "DentalAge")]
        public int DentalAge { get; set; }

        /// <summary>
        /// 医生
        /// </summary>
        [SugarColumn(ColumnName = "Doctor")]
        public string Doctor { get; set; }

        /// <summary>
        /// 初治医生
        /// </summary>
        [SugarColumn(ColumnName = "FirstDoctor")]
        public string FirstDoctor { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [SugarColumn(ColumnName = "Address")]
        public string Address { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [SugarColumn(ColumnName = "Remarks")]
        public string Remarks { get; set; }

        /// <summary>
        /// 主诉
        /// </summary>
        [SugarColumn(ColumnName = "Complaint")]
        public string Complaint { get; set; }

        /// <summary>
        /// 病史
        /// </summary>
        [SugarColumn(ColumnName = "MedicalHistory")]
        public string MedicalHistory { get; set; }

        /// <summary>
        /// 过敏史
        /// </summary>
        [SugarColumn(ColumnName = "Allergies")]
        public string Allergies { get; set; }

        /// <summary>
        /// 家族史
        /// </summary>
        [SugarColumn(ColumnName = "FamilyMedical")]
        public string FamilyMedical { get; set; }

        /// <summary>
        /// 牙位标签地址
        /// </summary>
        [SugarColumn(ColumnName = "TagsStr")]
        public string TagsStr { get; set; }
    }
}

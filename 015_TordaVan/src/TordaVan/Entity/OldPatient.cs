using SqlSugar;
using System;

namespace TordaVan.Entity
{
    /// <summary>
    /// Maps the old version's "Patient" table; the class is named OldPatient to keep it apart from
    /// the new version's patient entity.
    /// </summary>
    [SugarTable("Patient")]
    public class OldPatient
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 编号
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
        /// 性别
        /// </summary>
        [SugarColumn(ColumnName = "Gender")]
        public int Gender { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        [SugarColumn(ColumnName = "Age")]
        public int Age { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>      
        [SugarColumn(ColumnName = "Birth")]
        public DateTime Birth { get; set; }
        /// <summary>
        /// 初诊时间
        /// </summary>
        [SugarColumn(ColumnName = "FirstVisitTime")]
        public DateTime FirstVisitTime { get; set; }
        /// <summary>
        /// 最后复诊时间
        /// </summary>
        [SugarColumn(ColumnName = "RecentVisitTime")]
        public DateTime RecentVisitTime { get; set; }
        /// <summary>
        /// 透视类别
        /// </summary>
        [SugarColumn(ColumnName = "AngleType")]
        public int AngleType { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [SugarColumn(ColumnName = "Phone")]
        public string Phone { get; set; }
        /// <summary>
        /// 牙龄（已换牙数 * 6个月）
        /// </summary>
        [SugarColumn(ColumnName = "DentalAge")]
        public int DentalAge { get; set; }
        /// <summary>
        /// 主任医生
        /// </summary>
        [SugarColumn(ColumnName = "Doctor")]
        public string Doctor { get; set; }
        /// <summary>
        /// 初诊医生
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
        /// 现病史
        /// </summary>
        [SugarColumn(ColumnName = "MedicalHistory")]
        public string MedicalHistory { get; set; }
        /// <summary>
        /// 过敏史
        /// </summary>
        [SugarColumn(ColumnName = "Allergies")]
        public string Allergies { get; set; }
        /// <summary>
        /// 家庭史
        /// </summary>
        [SugarColumn(ColumnName = "FamilyMedical")]
        public string FamilyMedical { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "UpdateTime")]
        public int UpdateTime { get; set; }
        /// <summary>
        /// 本地更新时间
        /// </summary>
        [SugarColumn(ColumnName = "LocalUpdate")]
        public DateTime LocalUpdate { get; set; }
        /// <summary>
        /// 标签集
        /// </summary>
        [SugarColumn(ColumnName = "TagsStr")]
        public string TagsStr { get; set; }
    }
}

using QuanoVio.CephPro.Entity.PatientManage;
using System;

namespace QuanoVio.CephPro.Entity.Online
{
    /// <summary>
    /// Patient data as sent in online sync. Gender is a string here, unlike the int in the user
    /// classes.
    /// </summary>
    public class CephPatientData
    {
        /// <summary>
        /// ID is the sync key. Code is the medical record number.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 病历号
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 头像路径
        /// </summary>
        public string AvatarPath { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public int Age { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime Birth { get; set; }
        /// <summary>
        /// FirstVisitTime and RecentVisitTime have no default. An unset value is DateTime.MinValue,
        /// not null.
        /// </summary>
        public DateTime FirstVisitTime { get; set; }
        public DateTime RecentVisitTime { get; set; }
        /// <summary>
        /// 电话号码
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 牙科年龄
        /// </summary>
        public int DentalAge { get; set; }
        /// <summary>
        /// 主治医生
        /// </summary>
        public string Doctor { get; set; }
        /// <summary>
        /// 初诊医生
        /// </summary>
        public string FirstDoctor { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 安氏分类
        /// </summary>
        public AngleTypeEnum AngleType { get; set; }
        /// <summary>
        /// 病史
        /// </summary>
        public string MedicalHistory { get; set; }
        /// <summary>
        /// 主诉
        /// </summary>
        public string Complaint { get; set; }
        /// <summary>
        /// 过敏
        /// </summary>
        public string Allergies { get; set; }
        /// <summary>
        /// 家族病史
        /// </summary>
        public string FamilyMedical { get; set; }

        /// <summary>
        /// 标签文件
        /// </summary>
        public string TagsStr { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// 病人实体
    /// </summary>
    [Table("OnlinePatient")]
    public class OnlinePatient :BaseEntity
    {
        /// <summary>
        /// 病人编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 病人的名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 病人头像文件路径
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string AvatarPath { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }
        /// <summary>
        /// Tags starts as an empty list so that TagsStr serializes to "[]" instead of "null" on a
        /// new patient.
        /// </summary>
        public OnlinePatient()
        {
            Tags = new List<PatientManage.TagEnum>();
        }
        /// <summary>
        /// 年龄
        /// </summary>
        public int Age { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime Birth { get; set; }
        /// <summary>
        /// 初诊时间
        /// </summary>
        public DateTime FirstVisitTime { get; set; }
        /// <summary>
        /// 最近就诊时间
        /// </summary>
        public DateTime RecentVisitTime { get; set; }
        /// <summary>
        /// 角度类型
        /// </summary>
        public PatientManage.AngleTypeEnum AngleType { get; set; }
        /// <summary>
        /// 病人的联系电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 牙龄
        /// </summary>
        public int DentalAge { get; set; }
        /// <summary>
        /// 主医生
        /// </summary>
        public string Doctor { get; set; }
        /// <summary>
        /// 首诊医生
        /// </summary>
        public string FirstDoctor { get; set; }
        /// <summary>
        /// 病人的地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 主诉
        /// </summary>
        public string Complaint { get; set; }
        /// <summary>
        /// 既往史
        /// </summary>
        public string MedicalHistory { get; set; }
        /// <summary>
        /// 过敏史
        /// </summary>
        public string Allergies { get; set; }
        /// <summary>
        /// 家族史
        /// </summary>
        public string FamilyMedical { get; set; }

        /// <summary>
        /// 病人的情况
        /// 存储当作string
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string TagsStr
        {
            // The tags are stored as a JSON array of the enum values. By default these are
            // numbers, so renumbering TagEnum changes the meaning of saved rows.
            get { return Newtonsoft.Json.JsonConvert.SerializeObject(Tags); }
            // Setting this to null, to an empty string or to "null" leaves Tags as null rather
            // than an empty list. Code that reads Tags afterwards must check for null.
            set { Tags = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PatientManage.TagEnum>>(value); }
        }
        /// <summary>
        /// 病人的情况
        /// </summary>
        public List<PatientManage.TagEnum> Tags { get; set; }
        /// <summary>
        /// 检查
        /// </summary>
        public List<OnlineQuestion> Questions { get; set; }
        /// <summary>
        /// MemberwiseClone is shallow, so the copy shares the Tags and Questions lists with the
        /// original. Changes to either list show up in both patients.
        /// </summary>
        public OnlinePatient Clone() => MemberwiseClone() as OnlinePatient;
    }

}

using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Extension;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// A patient record. Records, PatientLabels and TagInfo are filled only when related data is
    /// loaded.
    /// </summary>
    public class PatientVO
    {
        /// <summary>
        /// Primary key of the patient. Stages, files and tags refer to it through PatientId.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// patientCode序列号 string类型的编码 
        /// 用于员工录入显示到ui上 如果不能实现共享 那就把creator creatortime取消 使用patientCode序列号代替 要求有医院前缀
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// hisid
        /// </summary>
        public string HisId { get; set; }
        /// <summary>
        /// pacsid
        /// </summary>
        public string PacsId { get; set; }
        /// <summary>
        /// 病人卡号
        /// </summary>
        public string CardNo { get; set; }
        /// <summary>
        /// 病人身份证
        /// </summary>
        public string IdCard { get; set; }

        /// <summary>
        /// patientName姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 病人名拼写
        /// </summary>
        public string SName { get; set; }

        /// <summary>
        /// 病人生日
        /// </summary>
        public DateTime? Birthday { get; set; }

        /// <summary>
        /// 身高
        /// </summary>
        public int? Height { get; set; }

        /// <summary>
        /// 体重
        /// </summary>
        public int? Weight { get; set; }

        /// <summary>
        /// 病例描述（关键字）
        /// </summary>
        public string Keyword { get; set; }


        /// <summary>
        /// 病人备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 病人地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 病人电话
        /// </summary>
        public string Tel { get; set; }

        /// <summary>
        /// 登记时间
        /// </summary>
        public DateTime? Tegistrationtime { get; set; }

        /// <summary>
        /// 初诊时间
        /// </summary>
        public DateTime? Visittime { get; set; }


        /// <summary>
        /// 病人性别  0为男性 1为女性 
        /// </summary>
        public int? Sex { get; set; }

        /// <summary>
        /// 病人年龄
        /// </summary>
        public int Age { get; set; }

        /// <summary>
        /// 病人治疗方案
        /// </summary>
        public string Plan { get; set; }

        /// <summary>
        /// 头像照片地址
        /// </summary>
        public string Avatar { get; set; }
        /// <summary>
        /// 病例状态
        /// </summary>
        public int? State { get; set; }

        /// <summary>
        /// 牙科年龄
        /// </summary>
        public int? DentalAge { get; set; }
        /// <summary>
        /// 初诊医生id
        /// </summary>
        public string FirstDoctorId { get; set; }
        /// <summary>
        /// 初诊医生名称
        /// </summary>
        public string FirstDoctorName { get; set; }
        /// <summary>
        /// 责任医生id
        /// </summary>
        public string MajorDoctorId { get; set; }
        /// <summary>
        /// 责任医生名称
        /// </summary>
        public string MajorDoctorName { get; set; }

        /// <summary>
        /// 病史
        /// </summary>
        public string MedicalHistory { get; set; }
        /// <summary>
        /// 药物过敏史
        /// </summary>
        public string Allergies { get; set; }

        /// <summary>
        /// 家族病史
        /// </summary>
        public string FamilyMedical { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? Createtime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? Updatetime { get; set; }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public int? IsDelete { get; set; }
        /// <summary>
        /// 是否已经同步
        /// </summary>
        public bool IsSynchro { get; set; }

        /// <summary>
        /// 病例融合状态
        /// </summary>
        public int SmergeState { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人id
        /// </summary>
        public string UpdateUserId { get; set; }
        /// <summary>
        /// 数据来源 Client/Cloud
        /// </summary>
        public string Source { get; set; }
        /// <summary>
        /// 机构Id
        /// </summary>
        public string OrgId { get; set; }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public PatientVO Clone()
        {
            // This is a shallow copy. The Records, PatientLabels and TagInfo lists are shared with
            // the source, not copied.
            return this.MemberwiseClone() as PatientVO;
        }

        /// <summary>
        /// 性别描述
        /// </summary>
        public string GenderStr
        {
            get
            {
                // A null Sex gives an empty string, not an exception.
                string gender = string.Empty;

                if (Sex.HasValue)
                {
                    // Any value is cast to PatientGender without a range check, so what a number
                    // outside the enum gives depends on GetGenderDescription.
                    gender = ((PatientGender)Sex.Value).GetGenderDescription();
                }
                return gender;
            }
        }

        /// <summary>
        /// 病例阶段记录 不映射数据库
        /// </summary>
        public List<StageVO> Records { get; set; }

        /// <summary>
        /// 标签关联 仅在通过映射获取附加信息时使用 不用于数据上传或者创建
        /// </summary>
        public List<PatientTagsVO> PatientLabels { get; set; }

        /// <summary>
        /// 标签详细信息关联 仅在通过映射获取附加信息时使用 不用于数据上传或者创建
        /// </summary>
        public List<TagVO> TagInfo { get; set; }

        /// <summary>
        /// 云同步状态
        /// 0本地修改未同步
        /// 1已同步
        /// -1未知（删除）
        /// </summary>
        [JsonIgnore]
        public int CloudState { get; set; } = -1;

        /// <summary>
        /// 本地最近更新时间
        /// </summary>
        public DateTime? LocalUpdate { get; set; } = DateTime.Now;

    }
}

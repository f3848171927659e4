using QuanoVio.CephPro.Entity.UserCenter;
using System;

namespace QuanoVio.CephPro.Entity.Online
{
    /// <summary>
    /// Transfer form of OnlineUser without IsActive. Password travels with it, so keep it out of
    /// logs and displays.
    /// </summary>
    public class CephUserData
    {
        //对应PC客户端DoctorInfoModel
        /// <summary>
        /// 专家ID
        /// </summary>
        public long OnLineUserId { get; set; }
        /// <summary>
        /// 登录名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string PhoneNumber { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreationTime { get; set; }
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public UserTypeEnum UserType { get; set; }

        /// <summary>
        /// 头像图片，UI中称为头像
        /// </summary>
        public string AvatarImage { get; set; }
        /// <summary>
        /// 原来的用户图片，UI中被忽略
        /// </summary>
        public string UserImage { get; set; }
        /// <summary>
        /// 医院名称
        /// </summary>
        public string HospitalName { get; set; }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string Department { get; set; }
        /// <summary>
        /// 医师职位，在UI中称为职位
        /// </summary>
        public string DoctorTitle { get; set; }
        /// <summary>
        /// 专长，擅长领域，UI上的专长
        /// </summary>
        public string Major { get; set; }
        /// <summary>
        /// 学历
        /// </summary>
        public string TitlesStr { get; set; }
        /// <summary>
        /// 个性签名
        /// </summary>
        public string SelfDescription { get; set; }
        /// <summary>
        /// 用户在线状态：0=离线，1=在线，手机端登录时，更改状态为在线，退出后状态为离线
        /// </summary>
        public bool IsEnable { get; set; }
        /// <summary>
        /// UserState is separate from IsEnable.
        /// </summary>
        public UserStateEnum UserState { get; set; }
        /// <summary>
        /// Gender is a plain int.
        /// </summary>
        public int Gender { get; set; }
    }
}

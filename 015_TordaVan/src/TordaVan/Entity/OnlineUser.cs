using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// Maps the OnlineUser table, whose primary key OnLineUserId is an int supplied by the caller.
    /// </summary>
    [SugarTable("OnlineUser")]
    public class OnlineUser
    {
        /// <summary>
        /// Question.RefOnlineUserID, Question.RefOnlineExpertID and Reply.SenderID/ReceiverID hold
        /// values of this int key.
        /// </summary>
        [SugarColumn(ColumnName = "OnLineUserId", IsPrimaryKey = true)]
        public int OnLineUserId { get; set; }

        /// <summary>
        /// UserName has no summary; the other columns are documented below with their coded values.
        /// </summary>
        [SugarColumn(ColumnName = "UserName")]
        public string UserName { get; set; }
        /// <summary>
        /// RealName
        /// </summary>
        [SugarColumn(ColumnName = "RealName")]
        public string RealName { get; set; }
        /// <summary>
        /// PhoneNumber
        /// </summary>
        [SugarColumn(ColumnName = "PhoneNumber")]
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Password
        /// </summary>
        [SugarColumn(ColumnName = "Password")]
        public string Password { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        [SugarColumn(ColumnName = "CreationTime")]
        public DateTime CreationTime { get; set; }
        /// <summary>
        /// 新增 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "UpdateTime")]
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// 用户类型 10个人客户 20兼职客服 30企业客户 40客服主管-店长 50平台管理员'
        /// </summary>
        [SugarColumn(ColumnName = "UserType")]
        public int UserType { get; set; }
        /// <summary>
        /// 用户头像
        /// </summary>
        [SugarColumn(ColumnName = "AvatarImage")]
        public string AvatarImage { get; set; }
        /// <summary>
        /// 用户头像(该值暂不使用，但不能删除）
        /// </summary>
        [SugarColumn(ColumnName = "UserImage")]
        public string UserImage { get; set; }
        /// <summary>
        /// HospitalName
        /// </summary>
        [SugarColumn(ColumnName = "HospitalName")]
        public string HospitalName { get; set; }
        /// <summary>
        /// Department
        /// </summary>
        [SugarColumn(ColumnName = "Department")]
        public string Department { get; set; }
        /// <summary>
        /// DoctorTitle
        /// </summary>
        [SugarColumn(ColumnName = "DoctorTitle")]
        public string DoctorTitle { get; set; }
        /// <summary>
        /// Major
        /// </summary>
        [SugarColumn(ColumnName = "Major")]
        public string Major { get; set; }
        /// <summary>
        /// TitlesStr
        /// </summary>
        [SugarColumn(ColumnName = "TitlesStr")]
        public string TitlesStr { get; set; }
        /// <summary>
        /// SelfDescription
        /// </summary>
        [SugarColumn(ColumnName = "SelfDescription")]
        public string SelfDescription { get; set; }
        /// <summary>
        /// IsActive
        /// </summary>
        [SugarColumn(ColumnName = "IsActive")]
        public bool IsActive { get; set; }
        /// <summary>
        /// IsEnable
        /// </summary>
        [SugarColumn(ColumnName = "IsEnable")]
        public bool IsEnable { get; set; }
        /// <summary>
        /// 用户状态 10未审核 20已审核 30已冻结 40离职状态 50不满足许可协议：制单员、门店人员、test账号，拒绝00其他
        /// </summary>
        [SugarColumn(ColumnName = "UserState")]
        public int UserState { get; set; }
        /// <summary>
        /// 0女 1男
        /// </summary>
        [SugarColumn(ColumnName = "Gender")]
        public int Gender { get; set; }
    }

}

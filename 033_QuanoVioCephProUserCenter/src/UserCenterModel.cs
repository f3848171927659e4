using Newtonsoft.Json;

using System;
namespace QuanoVio.CephPro.UserCenter
{
    /// <summary>
    /// 保存医生信息
    /// </summary>
    public class SaveDoctorInfo
    {
        /// <summary>
        /// 姓名
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 医院
        /// </summary>
        [JsonProperty("hospital")]
        public string Hospital { get; set; }

        /// <summary>
        /// 医院地址
        /// </summary>
        [JsonProperty("hospitalAddress")]
        public string HospitalAddress { get; set; }

        /// <summary>
        /// 执业证
        /// </summary>
        [JsonProperty("certificate")]
        public string Certificate { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [JsonProperty("sex")]
        public int Sex { get; set; }
    }

    /// <summary>
    /// 医生信息
    /// </summary>
    public class DoctorInfo : SaveDoctorInfo
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        [JsonProperty("userId")]

        public string UserId { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        [JsonProperty("username")]
        public string Username { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        [JsonProperty("nickName")]

        public string NickName { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 执业证图片
        /// </summary>
        [JsonProperty("certificateImage")]
        public System.Drawing.Image CertificateImage { get; set; }

        /// <summary>
        /// 执业证路径
        /// </summary>
        [JsonProperty("certificatePath")]
        public string CertificatePath { get; set; }

        /// <summary>
        /// Member表Id
        /// </summary>
        [JsonProperty("memberId")]
        public string MemberId { get; set; }

        /// <summary>
        /// 会员名称
        /// </summary>
        [JsonProperty("memberName")]
        public string MemberName { get; set; }

        /// <summary>
        /// 到期时间
        /// </summary>
        [JsonProperty("expirationTime")]
        public DateTime? ExpirationTime { get; set; }
    }

    /// <summary>
    /// 订单
    /// </summary>
    public class Order
    {
        /// <summary>
        /// Member表Id
        /// </summary>
        [JsonProperty("memberId")]
        public string MemberId { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        [JsonProperty("payType")]
        public int PayType { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [JsonProperty("outTradeNo")]
        public string OutTradeNo { get; set; }

        /// <summary>
        /// 二维码地址
        /// </summary>
        [JsonProperty("codeUrl")]
        public string CodeUrl { get; set; }

        /// <summary>
        /// 是否支付成功
        /// </summary>
        [JsonProperty("status")]
        public bool Status { get; set; }
    }

    /// <summary>
    /// 剩余信息
    /// </summary>
    public class SurplusInfo
    {
        /// <summary>
        /// ExpansionId
        /// </summary>
        [JsonProperty("expansionId")]
        public int ExpansionId { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("number")]
        public int Number { get; set; }

        /// <summary>
        /// 总数
        /// </summary>
        [JsonProperty("total")]
        public double Total { get; set; }

        /// <summary>
        /// 已使用数量
        /// </summary>
        [JsonProperty("usage")]
        public double Usage { get; set; }

        /// <summary>
        /// 剩余数量
        /// </summary>
        [JsonIgnore]
        public double Surplus {
            // Computed on every read and marked JsonIgnore, so it is neither sent to nor read from
            // the service.
            get {
                // A Total of -1 is passed through unchanged instead of being reduced by Usage,
                // e.g. Total -1 and Usage 5 gives -1. The exact comparison works because -1 is
                // exactly representable as a double.
                if (Total == -1)
                {
                    return -1;
                }

                // Not clamped: Total 100 and Usage 30 gives 70, while Usage above Total gives a
                // negative result, e.g. Total 10 and Usage 12 gives -2.
                return Total - Usage;
            }
        }
    }

    /// <summary>
    /// Usage here is a float while SurplusInfo.Usage is a double, so a value copied across keeps
    /// only about seven significant digits.
    /// </summary>
    public class SurplusRequest
    {
        /// <summary>
        /// ExpansionId
        /// </summary>
        [JsonProperty("expansionId")]
        public int ExpansionId { get; set; }

        /// <summary>
        /// 已使用数量
        /// </summary>
        [JsonProperty("usage")]
        public float Usage { get; set; }
    }
}

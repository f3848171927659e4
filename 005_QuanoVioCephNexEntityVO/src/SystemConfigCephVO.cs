using QuanoVio.Interface.DataType.Database;
using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// SystemConfigCephVO
    /// </summary>
    public class SystemConfigCephVO
    {
        /// <summary>
        /// Primary key of the report settings row.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The string fields here start empty rather than null, so report code can use them before
        /// any settings are loaded.
        /// </summary>
        string reportLogoPath = string.Empty;
        /// <summary>
        /// 报告PDFLogo图片路径
        /// </summary>
        public string ReportLogoPath { get => reportLogoPath; set => reportLogoPath = value; }

        /// <summary>
        /// Not given an initial value, so it starts as the enum member whose value is 0.
        /// </summary>
        QuanoVio.Interface.DataType.Database.ReportLogoEnum reportLogoLocation;
        /// <summary>
        /// 报告Logo位置
        /// </summary>
        public QuanoVio.Interface.DataType.Database.ReportLogoEnum ReportLogoLocation { get => reportLogoLocation; set => reportLogoLocation = value; }

        string reportTitle = string.Empty;
        /// <summary>
        /// 报告标题
        /// </summary>
        public string ReportTitle { get => reportTitle; set => reportTitle = value; }

        string hospitalName = string.Empty;
        /// <summary>
        /// 医院名称
        /// </summary>
        public string HospitalName { get => hospitalName; set => hospitalName = value; }

        /// <summary>
    /// MD5
    /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// 自动更新
        /// </summary>
        public bool? AutoUpdate { get; set; }

        /// <summary>
    /// 用户Id
    /// </summary>
        public string UserId { get; set; }

        /// <summary>
    /// Createtime
    /// </summary>
        public DateTime? Createtime { get; set; }

        /// <summary>
    /// Updatetime
    /// </summary>
        public DateTime? Updatetime { get; set; }

        /// <summary>
    /// CreateUserId
    /// </summary>
        public string CreateUserId { get; set; }

        /// <summary>
    /// UpdateUserId
    /// </summary>
        public string UpdateUserId { get; set; }

        /// <summary>
    /// IsDelete
    /// </summary>
        public int? IsDelete { get; set; }

    }
}

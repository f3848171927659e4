namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// Display-only summary for confirming an upload; all fields are preformatted strings, so no
    /// date parsing or validation happens here.
    /// </summary>
    public class DataConfirmMessage
    {
        /// <summary>
        /// 上传时间(字符串)
        /// </summary>
        public string CreateTimeStr { get; set; }

        /// <summary>
        /// 时期描述
        /// </summary>
        public string PhaseDescription { get; set; }

        /// <summary>
        /// 时期时间(字符串)
        /// </summary>
        public string PhaseTimeStr { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public string ImageTypeDescription { get; set; }
    }
}

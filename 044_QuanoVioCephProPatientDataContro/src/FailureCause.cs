namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// Why an image was not sent for automatic classification (-1 when it was).
    /// </summary>
    public enum FailureCause
    {
        /// <summary>
        /// 上传未完成
        /// </summary>
        UploadFailure = 0,
        /// <summary>
        /// 其他原因（无网络、上传出错、文件损坏）
        /// </summary>
        OtherCause = 1
    }
}

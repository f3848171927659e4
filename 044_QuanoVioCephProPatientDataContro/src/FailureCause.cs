namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// Why an image could not be classified automatically (-1 when it could).
    /// </summary>
    public enum FailureCause
    {
        /// <summary>
        /// 上传失败
        /// </summary>
        UploadFailure = 1,
        /// <summary>
        /// 其他原因
        /// </summary>
        OtherCause = 2
    }
}

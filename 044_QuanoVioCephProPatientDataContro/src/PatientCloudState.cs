namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// Where a patient of the list is kept (PatientVO.CloudState); the list's state icons are in
    /// this order. Values 3 to 6 show a patient being synchronised.
    /// </summary>
    public enum PatientCloudState
    {
        /// <summary>
        /// 本地与云端（已同步）
        /// </summary>
        Local = 0,
        /// <summary>
        /// 仅本地，待上传
        /// </summary>
        LocalWaitUpload = 1,
        /// <summary>
        /// 仅云端
        /// </summary>
        Cloud = 2
    }
}

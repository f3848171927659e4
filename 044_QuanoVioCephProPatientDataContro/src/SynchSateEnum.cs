namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// A file's sync state as its tile shows it (FileInfoVO.FileInfoStatus): 0 synced, 1 local
    /// only, 2 in the cloud, 3 differing, 4 being synchronised.
    /// </summary>
    public enum SynchSateEnum
    {
        /// <summary>
        /// 同步中
        /// </summary>
        Syching = 4
    }
}

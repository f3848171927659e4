namespace MainForm
{
    /// <summary>
    /// 文件的同步状态（FileInfoVO.FileSyncState）：1 未同步（只在本地），3 已同步。
    /// </summary>
    public enum ResVOSyncStatus
    {
        SI = 1,
        SN = 3
    }
}

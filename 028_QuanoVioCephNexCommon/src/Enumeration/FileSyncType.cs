namespace QuanoVio.CephNex.Common.Enumeration
{
    /// <summary>
    /// A file's sync state as the file table keeps it (FileInfo.FileSyncState): 1 this machine's
    /// file waiting for sync, 3 synced; the image lists read these two.
    /// </summary>
    public enum FileSyncType
    {
        /// <summary>
        /// 本机上传，等待同步
        /// </summary>
        WaitingSync = 1
    }
}

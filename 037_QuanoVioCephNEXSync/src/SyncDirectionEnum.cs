namespace QuanoVio.CephNEX.Sync
{
    /// <summary>
    /// Values start at 1, so default(SyncDirectionEnum) is 0 and matches neither direction.
    /// </summary>
    public enum SyncDirectionEnum
    {
        /// <summary>
        /// 同步方向_本地到云
        /// </summary>
        LocalToCloud = 1,
        /// <summary>
        /// 同步方向_云到本地
        /// </summary>
        CloudToLocal = 2,
        // The names 037's DataSync (through SyncDirection), 008 and 044 use for the same two directions.
        LocalSyncToCloud = LocalToCloud,
        CloudSyncToLocal = CloudToLocal,
        UploadUpdate = LocalToCloud,
        Download = CloudToLocal,
        DownloadUpdate = CloudToLocal
    }
}

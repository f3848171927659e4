namespace QuanoVio.CephNEX.Sync
{
    /// <summary>
    /// 同步任务
    /// </summary>
    public class SyncTask
    {
        /// <summary>
        /// 任务来源，即 SyncToTaskCenter.SyncFile 的 syncSource（1 自动同步，2 手动添加）
        /// </summary>
        public enum TaskType
        {
            /// <summary>
            /// 手动提交到任务中心的任务
            /// </summary>
            POSTTASK = 2
        }
    }
}

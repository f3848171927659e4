namespace TaskCenter.Entities
{
    /// <summary>
    /// 任务列表状态
    /// </summary>
    public enum TaskListStatusEnum
    {
        /// <summary>
        /// 等待中
        /// </summary>
        Wait,

        /// <summary>
        /// 传输中
        /// </summary>
        Progress,

        /// <summary>
        /// 全部完成
        /// </summary>
        Complete,

        /// <summary>
        /// 有失败
        /// </summary>
        Fail
    }
}

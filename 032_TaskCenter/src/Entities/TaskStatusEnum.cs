namespace TaskCenter.Entities
{
    /// <summary>
    /// 任务状态. A new task is Wait (0); MiniForm counts status 0 as waiting.
    /// </summary>
    public enum TaskStatusEnum
    {
        /// <summary>
        /// 等待中
        /// </summary>
        Wait = 0,

        /// <summary>
        /// 传输中
        /// </summary>
        Progress,

        /// <summary>
        /// 传输完成
        /// </summary>
        Complete,

        /// <summary>
        /// 失败
        /// </summary>
        Fail,

        /// <summary>
        /// 已停止(删除)
        /// </summary>
        Stop
    }
}

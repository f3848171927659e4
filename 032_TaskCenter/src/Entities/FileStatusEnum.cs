namespace TaskCenter.Entities
{
    /// <summary>
    /// 文件状态. A file not yet started is Wait (0).
    /// </summary>
    public enum FileStatusEnum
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
        Fail
    }
}

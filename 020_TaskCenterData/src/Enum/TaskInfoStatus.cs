using System;

namespace TaskCenter.Data.Enum
{
    /// <summary>
    /// 任务信息--传输中的状态
    /// </summary>
    public enum TaskInfoStatus
    {
        /// <summary>
        /// 未开始
        /// </summary>
        NotStarted = 0,

        /// <summary>
        /// 进行中
        /// </summary>
        InProgress = 1,

        /// <summary>
        /// 已完成
        /// </summary>
        Completed = 2,
        /// <summary>
        /// 暂停
        /// </summary>
        Paused = 3,

        /// <summary>
        /// 取消
        /// </summary>
        Canceled = 4,

        /// <summary>
        /// 失败
        /// </summary>
        Failed = 5,

        /// <summary>
        /// 删除
        /// </summary>
        Deleted = 6,

        /// <summary>
        /// 重试
        /// </summary>
        Retry = 7,

        /// <summary>
        /// 秒传计算
        /// </summary>
        Calculation = 8
    }
}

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
        Calculation = 8,

        /// <summary>
        /// 等待(未开始)
        /// </summary>
        Waiting = NotStarted,

        /// <summary>
        /// 等待开始(未开始)
        /// </summary>
        等待开始 = NotStarted,

        /// <summary>
        /// 处理中(进行中)
        /// </summary>
        Processing = InProgress,

        /// <summary>
        /// 成功(已完成)
        /// </summary>
        Success = Completed,

        /// <summary>
        /// 已完成
        /// </summary>
        已完成 = Completed,

        /// <summary>
        /// 暂停
        /// </summary>
        Pause = Paused,

        /// <summary>
        /// 失败
        /// </summary>
        Fail = Failed,

        /// <summary>
        /// 重新开始(重试)
        /// </summary>
        Restart = Retry
    }
}

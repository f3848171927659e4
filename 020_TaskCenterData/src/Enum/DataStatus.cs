using System;

namespace TaskCenter.Data.Enum
{
    /// <summary>
    /// 数据状态
    /// </summary>
    public enum DataStatus
    {
        /// <summary>
        /// 未处理
        /// </summary>
        NotProcessed = 0,

        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,

        /// <summary>
        /// 失败
        /// </summary>
        Failed = 2,

        /// <summary>
        /// 等待处理(未处理)
        /// </summary>
        Waiting = NotProcessed,

        /// <summary>
        /// 错误(失败)
        /// </summary>
        Error = Failed

    }
}

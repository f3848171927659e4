namespace TaskCenter.Data.Tasks.BaseInfo
{
    /// <summary>
    /// 任务信息类
    /// </summary>
    public class TaskBaseInfo
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public string TaskId { get; set; }


        /// <summary>
        /// 文件名称
        /// </summary>
        public string TaskName { get; set; }


        /// <summary>
        /// 总大小
        /// </summary>
        public long Total { get; set; }


        /// <summary>
        /// 完成
        /// </summary>
        public long Current { get; set; }

        /// <summary>
        /// 状态(未处理、失败、成功等)
        /// </summary>
        public Enum.TaskInfoStatus TaskStatus { get; set; }

        /// <summary>
        /// 临时变量，用于处理删除的操作
        /// </summary>
        public Enum.DataStatus OldDataStatus { get; set; }

        /// <summary>
        /// Mirrors TaskInfo.TaskType. In TaskInfo, Download selects the download labels and every
        /// other value, not only Upload, falls back to the upload labels.
        /// </summary>
        public Enum.TaskType TaskType { get; set; }

        /// <summary>
        /// 传输方式
        /// </summary> up：上传，down：下载，“”：不传输
        public string Transmit { get; set; } = string.Empty;

    }
}

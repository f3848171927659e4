/*
 * Task kinds; two Chinese-named members alias Upload and Download.
 */
using System;

namespace TaskCenter.Data.Enum
{
    public enum TaskType { Upload = 0, Download = 1, Sync = 2, Backup = 3, Restore = 4, Clean = 5, Other = 6, 上传任务 = Upload, 下载任务 = Download }
}

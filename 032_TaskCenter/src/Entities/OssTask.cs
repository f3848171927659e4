/*
 * Holds one transfer job, either Upload or Download, with its files, status, timestamps and
 * byte-based progress in Total, Current and Speed. Calculation and Restart build Total by adding
 * local file lengths for uploads, or cloud object sizes from OssFileHelper.GetOssFileSize for
 * downloads. Total starts at 1, and that unit is added to Current only by TaskComplete when the
 * job finishes. While a job runs, the transfer helpers advance Current and Speed. The optional
 * Progress and Complete callbacks receive their parameter dictionaries after each file and at the
 * end.
 */
using Aliyun.OSS;
using TaskCenter.Util;
using System;
using System.Collections.Generic;
using System.IO;

namespace TaskCenter.Entities
{
    public class OssTask
    {

        public string Id { get; set; }
        public string Name { get; set; }
        public TaskTypeEnum Type { get; set; }
        public TaskStatusEnum Status { get; set; }
        public string StatusDetails { get; set; }
        public DateTime Created { get; set; }
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Starts at 1 to reserve the unit that TaskComplete later adds to Current. Only
        /// Calculation, Restart and Flash change it.
        /// </summary>
        private long total { get; set; } = 1;
        public long Total
        {
            get
            {
                return total;
            }
        }
        public long Current { get; set; }
        public long Speed { get; set; }

        /// <summary>
        /// 计算
        /// </summary>
        public void Calculation()
        {
            // Rebuilds Total from scratch: the base 1, plus LocalCacheLength, plus each file's
            // size. For example, a cache of 500 and two uploads of 1000 and 2000 bytes give 3501.
            this.total = 1;
            this.total += this.LocalCacheLength;
            if (TaskFiles != null)
            {
                foreach (var item in TaskFiles)
                {
                    if (this.Type == TaskTypeEnum.Upload)
                    {
                        FileInfo filesize = null;
                        try
                        {
                            // A missing path, or a path FileInfo rejects, adds nothing. The
                            // exception is swallowed and that file simply does not count toward
                            // Total.
                            filesize = new FileInfo(item.Path);
                            if (filesize != null && filesize.Exists)
                            {
                                this.total += filesize.Length;
                            }
                        }
                        catch
                        {
                        }
                        // Upload and Download are exclusive, so an upload file skips the download
                        // branch.
                        continue;
                    }
                    if (this.Type == TaskTypeEnum.Download)
                    {
                        // Each call asks the cloud for the size. On error GetOssFileSize marks the
                        // file Fail and returns 0 or a partial sum.
                        this.total += OssFileHelper.GetOssFileSize(item);
                    }
                }
            }
        }
        /// <summary>
        /// 重新计算
        /// </summary>
        public void Restart()
        {
            // Clears progress and puts the task back to Wait.
            Current = 0;
            Speed = 0;
            Status = TaskStatusEnum.Wait;
            StatusDetails = "";
            // Total is recomputed only while it is still at or below the base 1, so an already
            // sized task keeps its Total. Unlike Calculation, this leaves LocalCacheLength out;
            // RestartTask calls Flash afterwards to add it.
            if (TaskFiles != null && this.total <= 1)
            {
                this.total = 1;
                foreach (var item in TaskFiles)
                {
                    if (this.Type == TaskTypeEnum.Upload)
                    {
                        FileInfo filesize = null;
                        try
                        {
                            filesize = new FileInfo(item.Path);
                            if (filesize != null && filesize.Exists)
                            {
                                this.total += filesize.Length;
                            }
                        }
                        catch
                        {
                        }
                        continue;
                    }
                    if (this.Type == TaskTypeEnum.Download)
                    {
                        this.total += OssFileHelper.GetOssFileSize(item);
                    }
                }
            }
        }
        /// <summary>
        /// 单位完成条件检查
        /// </summary>
        public Func<OssTask, OssTaskFile, bool, Dictionary<string, string>, bool> Progress { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        public Dictionary<string, string> PropressParams { get; set; }
        /// <summary>
        /// 完成条件检查
        /// </summary>
        public Func<OssTask, bool, Dictionary<string, string>, bool> Complete { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        public Dictionary<string, string> CompleteParams { get; set; }

        public List<OssTaskFile> TaskFiles { get; set; } = new List<OssTaskFile>();

        /// <summary>
        /// 任务完成 总进度+1
        /// </summary>
        public void TaskComplete()
        {
            // Adds the final unit reserved by the initial Total of 1, letting Current reach Total.
            this.Current += 1;
        }
        /// <summary>
        /// 提前读取
        /// </summary>
        public void Flash()
        {
            // Counts cached bytes as already done by raising Current and Total by the same amount.
            // In AddTask, Calculation runs after this and rebuilds Total, so there the cache ends
            // up in Total once.
            if (this.LocalCacheLength != 0)
            {
                this.Current += this.LocalCacheLength;
                this.total += this.LocalCacheLength;
            }
        }

        public long LocalCacheLength { get; set; }
    }
}

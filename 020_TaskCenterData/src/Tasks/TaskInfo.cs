/*
 * Represents one task whose sizes, progress, status and update time are all derived from its
 * top-level NodeInfo children on each read. Only DataStatus, the identity fields, TaskType,
 * Priority and Transmit are stored directly. TaskStatus merges the children's NodeStatus values.
 * SpeedStr, TaskTypeStr and the Visible/Collapsed properties combine that status with DataStatus
 * and TaskType into display strings. Pause, Restart and Delete forward to the direct file
 * children. A null Children list gives zero sizes and a Completed status.
 */
using System;
using System.Collections.Generic;
using TaskCenter.Data.Enum;

namespace TaskCenter.Data.Tasks
{
    /// <summary>
    /// Storage sums Total, Current, Last and Speed over these objects and merges their DataStatus,
    /// TaskStatus and UpdateTime.
    /// </summary>
    public class TaskInfo
    {
        /// <summary>
        /// Set from outside. It decides the wording for Completed tasks in SpeedStr and
        /// TaskTypeStr, and Storage reduces it across tasks.
        /// </summary>
        public DataStatus DataStatus { get; set; }

        public string TaskId { get; set; }

        public string TaskName { get; set; }

        public string DisplayName { get { return TaskName; } }

        /// <summary>
        /// 总大小
        /// </summary>
        public string TotalStr { get { return _GetTotalStr(); } }
        string _GetTotalStr()
        {
            // UnitConversion fills the out unit before it is used as the second format argument.
            return string.Format("{0:F}{1}", CommonTools.UnitConversion.ConversionHelper.UnitConversion(Total, out string unit, 0), unit);
        }

        /// <summary>
        /// 总大小
        /// </summary>
        public long Total { get { return _GetTotal(); } }
        /// <summary>
        /// Each child's Total is itself recursive for folders, so this is the size of every file in
        /// the tree.
        /// </summary>
        long _GetTotal()
        {
            long total = 0;
            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    var item = Children[i];
                    total += item.Total;
                }
            }
            return total;
        }

        /// <summary>
        /// 完成
        /// </summary>
        public string CurrentStr { get { return _GetCurrentStr(); } }

        string _GetCurrentStr()
        {
            return string.Format("{0:F}{1}", CommonTools.UnitConversion.ConversionHelper.UnitConversion(Current, out string unit, 0), unit);
        }

        /// <summary>
        /// 完成
        /// </summary>
        public long Current { get { return _GetCurrent(); } }
        /// <summary>
        /// Null Children gives 0; otherwise sums each child's recursively derived Current.
        /// </summary>
        long _GetCurrent()
        {
            long current = 0;

            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    var item = Children[i];
                    current += item.Current;
                }
            }
            return current;
        }


        /// <summary>
        /// 上次完成大小
        /// </summary>
        public long Last { get { return _GetLast(); } }
        /// <summary>
        /// Sum of the children's Last; together with Current it gives the byte delta used by Speed.
        /// </summary>
        long _GetLast()
        {
            long last = 0;

            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    var item = Children[i];
                    last += item.Last;
                }
            }
            return last;
        }


        /// <summary>
        /// 进度
        /// </summary>
        public double Progress { get { return _GetPress(); } }

        public string SpeedStr { get { return _GetSpeedStr(); } }
        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { get { return _GetSpeed(); } }
        /// <summary>
        /// Completed is split by DataStatus, and Failed, Canceled, Paused and NotStarted map to
        /// fixed labels. Retry has no branch here, so a retrying task shows a numeric rate, as
        /// InProgress does.
        /// </summary>
        string _GetSpeedStr()
        {
            var datum = _GetSpeed();

            if (TaskStatus == TaskInfoStatus.Completed)
            {
                if (DataStatus == DataStatus.Success)
                {
                    return "已完成";
                }
                else if (DataStatus == DataStatus.Failed)
                {
                    return "更新失败";
                }
                else
                {
                    return "更新中";
                }
            }
            else if (TaskStatus == TaskInfoStatus.Failed)
            {
                return "失败";
            }
            else if (TaskStatus == TaskInfoStatus.Canceled)
            {
                return "已取消";
            }
            else if (TaskStatus == TaskInfoStatus.Paused)
            {
                return "已暂停";
            }
            else if (TaskStatus == TaskInfoStatus.NotStarted)
            {
                return "等待中";
            }
            else
            {
                // Each step divides by 1024. Example: 512 bytes/s prints 512.00B/s.
                if (datum < 1024)
                {
                    return datum.ToString("f2") + "B/s";
                }
                else if (datum < 1024 * 1024)
                {
                    return (datum / 1024).ToString("f2") + "KB/s";
                }
                else if (datum < 1024 * 1024 * 1024)
                {
                    return (datum / 1024 / 1024).ToString("f2") + "MB/s";
                }
                else
                {
                    return (datum / 1024 / 1024 / 1024).ToString("f2") + "GB/s";
                }
            }
        }
        /// <summary>
        /// Measures from the newest UpdateTime among the children. Example: Current 10240, Last 0
        /// and 5 s elapsed give 2048 bytes/s, shown as 2.00KB/s. Zero elapsed time uses the raw
        /// difference, and a negative rate becomes 0.
        /// </summary>
        double _GetSpeed()
        {
            double speed = 0;
            TimeSpan dateDiff = DateTime.Now - UpdateTime;
            if (dateDiff.TotalSeconds == 0)
            {
                speed = Current - Last;
            }
            else
            {
                speed = (Current - Last) / dateDiff.TotalSeconds;
            }

            if (speed < 0)
            {
                return 0;
            }
            else
            {
                return speed;
            }
        }


        double _GetPress()
        {
            // Total of 0 returns 0 instead of dividing. Example: 750 of 1000 bytes gives 75.
            return Math.Round(Total == 0 ? 0 : (Current * 100.0 / Total), 2);
        }


        /// <summary>
        /// 状态(未处理、失败、成功等)
        /// </summary>
        public TaskInfoStatus TaskStatus { get { return _GetState(); } }

        /// <summary>
        /// 临时变量，用于处理删除的操作
        /// </summary>
        public DataStatus OldDataStatus { get; set; }
        /// <summary>
        /// Any direct child that is InProgress returns InProgress at once. Otherwise the priority
        /// is Paused, Canceled, Failed, NotStarted, then Retry. With no flag set, including null or
        /// empty Children, the result is Completed. Unlike NodeInfo, this also recognises Retry.
        /// Example: children [Retry, NotStarted] give NotStarted.
        /// </summary>
        TaskInfoStatus _GetState()
        {
            var state = TaskInfoStatus.Completed;

            bool fail = false; //失败
            bool progress = false; //未完成
            bool pause = false; //暂停
            bool canel = false; //取消
            bool retry = false; //是否重试

            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    var item = Children[i];
                    // Children that are Deleted or Calculation set no flag and count like
                    // Completed.
                    if (item.NodeStatus != TaskInfoStatus.Completed)
                    {
                        if (item.NodeStatus == TaskInfoStatus.InProgress)
                        {
                            state = TaskInfoStatus.InProgress;
                            break;
                        }

                        if (item.NodeStatus == TaskInfoStatus.Failed)
                        {
                            fail = true;
                        }
                        else if (item.NodeStatus == TaskInfoStatus.Retry)
                        {
                            retry = true;
                        }
                        else if (item.NodeStatus == TaskInfoStatus.NotStarted)
                        {
                            progress = true;
                        }
                        else if (item.NodeStatus == TaskInfoStatus.Paused)
                        {
                            pause = true;
                        }
                        else if (item.NodeStatus == TaskInfoStatus.Canceled)
                        {
                            canel = true;
                        }
                    }
                }
            }

            if (state == TaskInfoStatus.Completed)
            {
                if (pause)
                {
                    state = TaskInfoStatus.Paused;
                }
                else if (canel)
                {
                    state = TaskInfoStatus.Canceled;
                }
                else if (fail)
                {
                    state = TaskInfoStatus.Failed;
                }
                else if (progress)
                {
                    state = TaskInfoStatus.NotStarted;
                }
                else if (retry)
                {
                    state = TaskInfoStatus.Retry;
                }
                else
                {
                    state = TaskInfoStatus.Completed;
                }
            }
            return state;
        }

        /// <summary>
        /// Pauses every direct file child not yet Completed, including waiting, failed or deleted
        /// ones. It sets CancelState when progressConf is present. Folder children are left alone.
        /// </summary>
        public void Pause()
        {
            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    var item = Children[i];
                    if (item.NodeType == NodeType.File && item.NodeStatus != TaskInfoStatus.Completed)
                    {
                        item.SetNodeStatus(TaskInfoStatus.Paused);

                        if (item.progressConf != null)
                        {
                            item.progressConf.CancelState = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to NodeInfo.Restart on each direct file child. A child with no Children list
        /// resets its own counters, status and update time.
        /// </summary>
        public void Restart()
        {
            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    var item = Children[i];
                    if (item.NodeType == NodeType.File)
                    {
                        item.Restart();
                    }
                }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
            // Captured before the children are marked Deleted, so it holds the DataStatus in force
            // at deletion time.
            OldDataStatus = DataStatus;

            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    var item = Children[i];
                    if (item.NodeType == NodeType.File)
                    {
                        item.SetNodeStatus(TaskInfoStatus.Deleted);

                        // A null progressConf makes the comparison false, so the assignment is
                        // skipped instead of throwing.
                        if (item.progressConf?.CancelState == false)
                        {
                            item.progressConf.CancelState = true;
                        }
                    }
                }
            }
        }


        public TaskType TaskType { get; set; }

        public string TaskTypeStr { get { return _GetTaskTypeStr(); } }
        /// <summary>
        /// DataStatus is checked first, and Failed always gives the update-failed label. With
        /// Success, a Completed task names its upload or download type. An unfinished one shows the
        /// download label only for Download and the upload label for every other type. With
        /// NotProcessed, Completed shows the updating label and unfinished tasks use the same
        /// download/upload choice.
        /// </summary>
        string _GetTaskTypeStr()
        {
            if (DataStatus == DataStatus.Failed)
            {
                return "更新失败";
            }
            else if (DataStatus == DataStatus.Success)
            {
                if (TaskStatus == TaskInfoStatus.Completed)
                {
                    if (TaskType == TaskType.Upload)
                    {
                        return "上传完成";
                    }
                    else if (TaskType == TaskType.Download)
                    {
                        return "下载完成";
                    }
                    else
                    {
                        return "已完成";
                    }
                }
                else
                {
                    if (TaskType == TaskType.Download)
                    {
                        return "下载";
                    }
                    else
                    {
                        return "上传";
                    }
                }
            }
            else
            {
                if (TaskStatus == TaskInfoStatus.Completed)
                {
                    return "更新中";
                }
                else
                {
                    if (TaskType == TaskType.Download)
                    {
                        return "下载";
                    }
                    else
                    {
                        return "上传";
                    }
                }
            }
        }


        /// <summary>
        /// Top-level nodes. May stay null, which every aggregate here treats as empty.
        /// </summary>
        public List<NodeInfo> Children { get; set; }

        /// <summary>
        /// 优先级
        /// </summary>
        public int Priority { get; set; } = 5;


        /// <summary>
        /// Starts at construction time and is raised only when UpdateTime is read.
        /// </summary>
        DateTime _updateTime { get; set; } = DateTime.Now;
        public DateTime UpdateTime { get { return _GetLastUpdate(); } }

        /// <summary>
        /// Raises the stored time to the newest child UpdateTime and keeps it, so the value never
        /// decreases.
        /// </summary>
        DateTime _GetLastUpdate()
        {
            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    var item = Children[i];
                    if (item.UpdateTime > _updateTime)
                        _updateTime = item.UpdateTime;
                }
            }
            return _updateTime;
        }

        /// <summary>
        /// 传输方式
        /// </summary> up：上传，down：下载，“”：不传输
        public string Transmit { get; set; }

        public string PlayStatus { get { return _GetPlayStatus(); } }

        /// <summary>
        /// Only the merged TaskStatus matters. A task with one paused file and another in progress
        /// shows Collapsed, because InProgress wins the merge.
        /// </summary>
        string _GetPlayStatus()
        {
            if (TaskStatus == TaskInfoStatus.Paused)
            {
                return "Visible";
            }


            return "Collapsed";
        }

        public string DelStatus { get { return _GetDelStatus(); } }

        /// <summary>
        /// Always Visible, whatever the state.
        /// </summary>
        string _GetDelStatus()
        {
            return "Visible";
        }

        public string PausedStatus { get { return _GetPausedStatus(); } }

        /// <summary>
        /// Visible for every status except Completed, including Paused and Failed.
        /// </summary>
        string _GetPausedStatus()
        {
            if (TaskStatus == TaskInfoStatus.Completed)
            {
                return "Collapsed";
            }

            return "Visible";
        }
    }
}

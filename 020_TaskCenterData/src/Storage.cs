/*
 * Rolls a list of TaskInfo items up into byte totals, an overall status and display strings. Each
 * public property is recomputed on every read by looping over Tasks. Nothing is cached except the
 * latest update time. Tasks must be assigned before any property is read, because the loops do not
 * check it for null. Sizes go through ConversionHelper.UnitConversion, speeds use a 1024-based
 * scale, and SpeedStr weighs Total, State and DataStatus to choose between a status label and a
 * rate.
 */
using System;
using System.Collections.Generic;
using TaskCenter.Data.Enum;
using TaskCenter.Data.Tasks;

namespace TaskCenter.Data
{
    public class Storage
    {
        /// <summary>
        /// Starts at construction time and only ever moves forward: each read of UpdateTime raises
        /// it to the newest task UpdateTime.
        /// </summary>
        DateTime _updateTime { get; set; } = DateTime.Now;

        public DataStatus DataStatus { get { return _GetDataStatus(); } }
        /// <summary>
        /// A Failed task ends the scan and wins. Otherwise any Success task gives Success. A list
        /// with neither, or an empty list, stays NotProcessed. Example: [Success, NotProcessed]
        /// gives Success, and [Success, Failed, Success] gives Failed.
        /// </summary>
        DataStatus _GetDataStatus()
        {
            DataStatus status = DataStatus.NotProcessed;

            for (int i = 0; i < Tasks.Count; i++)
            {
                var item = Tasks[i];

                if (item.DataStatus == DataStatus.Success)
                {
                    status = DataStatus.Success;
                }

                if (item.DataStatus == DataStatus.Failed)
                {
                    status = DataStatus.Failed;
                    // Stopping at the first failure keeps a later Success from overwriting it.
                    break;
                }
            }

            return status;
        }


        /// <summary>
        /// Sum of every task's Total, recomputed on each read.
        /// </summary>
        public long Total { get { return _GetTotal(); } }

        public string TotalStr { get { return _GetTotalStr(); } }

        string _GetTotalStr()
        {
            // Arguments are evaluated left to right, so UnitConversion has filled the out unit
            // before it is passed as the second format argument. F prints the scaled number with
            // the culture's default number of decimals.
            return string.Format("{0:F}{1}", CommonTools.UnitConversion.ConversionHelper.UnitConversion(Total, out string unit, 0), unit);
        }

        long _GetTotal()
        {
            long total = 0;
            for (int i = 0; i < Tasks.Count; i++)
            {
                var item = Tasks[i];
                total += item.Total;
            }
            return total;
        }

        public string CurrentStr { get { return _GetCurrentStr(); } }

        string _GetCurrentStr()
        {
            // Same formatting as TotalStr, applied to Current.
            return string.Format("{0:F}{1}", CommonTools.UnitConversion.ConversionHelper.UnitConversion(Current, out string unit, 0), unit);
        }

        public long Current { get { return _GetCurrent(); } }
        long _GetCurrent()
        {
            long currnet = 0;
            for (int i = 0; i < Tasks.Count; i++)
            {
                var item = Tasks[i];
                currnet += item.Current;
            }
            return currnet;
        }

        public TaskInfoStatus State { get { return _GetState(); } }

        /// <summary>
        /// Reduces all task statuses to one. Any InProgress task returns InProgress at once.
        /// Otherwise the first flag set decides, in the order Paused, Canceled, Failed, NotStarted,
        /// Retry. With no flag (all Completed, or an empty list) the result is Completed. Example:
        /// [Completed, Failed, Paused] gives Paused.
        /// </summary>
        TaskInfoStatus _GetState()
        {
            var state = TaskInfoStatus.Completed;

            bool fail = false; //失败
            bool progress = false; //未完成
            bool pause = false; //暂停
            bool cancel = false; //取消
            bool retry = false; //是否重试

            for (int i = 0; i < Tasks.Count; i++)
            {
                var item = Tasks[i];
                // Statuses with no branch below, such as Deleted or Calculation, set no flag and
                // so count like Completed.
                if (item.TaskStatus != TaskInfoStatus.Completed)
                {
                    if (item.TaskStatus == TaskInfoStatus.InProgress)
                    {
                        state = TaskInfoStatus.InProgress;
                        // Breaking early is possible because InProgress outranks every other
                        // outcome.
                        break;
                    }

                    if (item.TaskStatus == TaskInfoStatus.Failed)
                    {
                        fail = true;
                    }
                    else if (item.TaskStatus == TaskInfoStatus.Retry)
                    {
                        retry = true;
                    }
                    else if (item.TaskStatus == TaskInfoStatus.NotStarted)
                    {
                        progress = true;
                    }
                    else if (item.TaskStatus == TaskInfoStatus.Paused)
                    {
                        pause = true;
                    }
                    else if (item.TaskStatus == TaskInfoStatus.Canceled)
                    {
                        cancel = true;
                    }
                }
            }

            // The branch order is the priority; reordering it changes which status a mixed list
            // reports.
            if (state == TaskInfoStatus.Completed)
            {
                if (pause)
                {
                    state = TaskInfoStatus.Paused;
                }
                else if (cancel)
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

            }
            return state;
        }


        /// <summary>
        /// Percentage of Total done, rounded to two decimals.
        /// </summary>
        public double Progress { get { return _GetPress(); } }



        public string SpeedStr { get { return _GetSpeedStr(); } }
        /// <summary>
        /// Total of zero is checked first, so a list with no size shows the pending label whatever
        /// its state. A Completed state is then split by DataStatus, and the other non-running
        /// states map to fixed labels. State can only be one of these or InProgress, so only
        /// InProgress reaches the numeric rate.
        /// </summary>
        string _GetSpeedStr()
        {
            var datum = _GetSpeed();
            if (Total == 0)
            {
                return "待传输";
            }
            else if (State == TaskInfoStatus.Completed)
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
            else if (State == TaskInfoStatus.Failed)
            {
                return "失败";
            }
            else if (State == TaskInfoStatus.Canceled)
            {
                return "已取消";
            }
            else if (State == TaskInfoStatus.Paused)
            {
                return "已暂停";
            }
            else if (State == TaskInfoStatus.NotStarted)
            {
                return "等待中";
            }
            else if (State == TaskInfoStatus.Retry)
            {
                return "重试中";
            }
            else
            {
                // Each step divides by 1024. Example: 1536 bytes/s is below 1024*1024, so it
                // prints 1.50KB/s.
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
        /// Adds up each task's Speed, which each TaskInfo derives from its own byte delta and
        /// update time.
        /// </summary>
        double _GetSpeed()
        {
            double speed = 0;
            for (int i = 0; i < Tasks.Count; i++)
            {
                var item = Tasks[i];
                speed += item.Speed;
            }
            return speed;
        }


        double _GetPress()
        {
            // Multiplying by 100.0 forces floating-point division, and a Total of 0 returns 0
            // instead of dividing. Example: Current 1 and Total 3 give 33.33.
            return Math.Round(Total == 0 ? 0 : (Current * 100.0 / Total), 2);
        }




        /// <summary>
        /// Sum of each task's Last, the baseline that task speeds are measured against.
        /// </summary>
        public long Last { get { return _GetLast(); } }

        long _GetLast()
        {
            long last = 0;
            for (int i = 0; i < Tasks.Count; i++)
            {
                var item = Tasks[i];
                last += item.Last;
            }
            return last;
        }


        public DateTime UpdateTime { get { return _GetLastUpdate(); } }
        /// <summary>
        /// Writes _updateTime inside a getter, so reading UpdateTime can raise the stored time but
        /// never lower it.
        /// </summary>
        DateTime _GetLastUpdate()
        {
            for (int i = 0; i < Tasks.Count; i++)
            {
                var item = Tasks[i];
                if (item.UpdateTime > _updateTime)
                    _updateTime = item.UpdateTime;
            }
            return _updateTime;
        }

        /// <summary>
        /// Not initialized; stays null until assigned.
        /// </summary>
        public List<TaskInfo> Tasks { get; set; }

    }
}

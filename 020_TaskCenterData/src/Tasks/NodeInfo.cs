/*
 * Models one node of a transfer tree. A File node stores its own size, progress, status and update
 * time. Any other node sums or merges those values from Children on every read. The Set methods
 * change only file nodes, except SetNodeStatus, which on a folder pushes the status down to the
 * files beneath it. Speed is the change from Last to Current over the time since UpdateTime.
 * Pause, Restart and Delete act on the direct children when Children is set, and on the node
 * itself otherwise.
 */
using CommonTools.UnitConversion;
using FileServer.SDK.Config;
using System;
using System.Collections.Generic;
using TaskCenter.Data.Enum;

namespace TaskCenter.Data.Tasks
{
    /// <summary>
    /// NodeType decides the mode. File reads the private backing fields. Any other value (Node or
    /// Unknown) aggregates Children, which may be null.
    /// </summary>
    public class NodeInfo
    {
        public string NodeId { get; set; }

        public string NodeName { get; set; }

        public string DisplayName { get { return NodeName; } }

        public string PhysicalPath { get; set; }

        public string CloudPath { get; set; }

        /// <summary>
        /// Read only for File nodes; written through SetTotal.
        /// </summary>
        long _total { get; set; }

        public ClientConfig ClientConfig { get; set; }


        public string TotalStr { get { return _GetTotalStr(); } }
        string _GetTotalStr()
        {
            // UnitConversion fills the out unit before it is used as the second format argument,
            // and F uses the culture's default decimals.
            return string.Format("{0:F}{1}", CommonTools.UnitConversion.ConversionHelper.UnitConversion(Total, out string unit, 0), unit);
        }

        public long Total { get { return _GetTotal(); } }
        /// <summary>
        /// Ignored unless NodeType is File, so a folder's Total cannot be set directly. NodeType
        /// defaults to File (value 0), so a value set before NodeType is changed to Node is stored
        /// but no longer read afterwards.
        /// </summary>
        public void SetTotal(long total)
        {
            if (NodeType == NodeType.File)
            {
                _total = total;
            }
        }
        /// <summary>
        /// Recursive: a folder sums each child's Total, and a child folder sums its own children in
        /// turn. Null Children gives 0. Example: a folder holding files of 100 and 250 bytes
        /// reports 350.
        /// </summary>
        long _GetTotal()
        {

            if (NodeType == NodeType.File)
            {
                return _total;
            }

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
        /// File-only count of bytes done. It is set through SetCurrent and zeroed by Restart.
        /// </summary>
        long _current { get; set; }

        public long Current { get { return _GetCurrent(); } }

        public string CurrentStr { get { return _GetCurrentStr(); } }

        string _GetCurrentStr()
        {
            return string.Format("{0:F}{1}", CommonTools.UnitConversion.ConversionHelper.UnitConversion(Current, out string unit, 0), unit);
        }

        public void SetCurrent(long current)
        {
            if (NodeType == NodeType.File)
            {
                _current = current;
            }
        }

        /// <summary>
        /// Same recursion as Total. The null check sits in the loop condition, so a folder without
        /// Children returns 0.
        /// </summary>
        long _GetCurrent()
        {
            if (NodeType == NodeType.File)
            {
                return _current;
            }

            long total = 0;

            for (int i = 0; Children != null && i < Children.Count; i++)
            {
                var item = Children[i];
                total += item.Current;
            }
            return total;
        }


        /// <summary>
        /// Byte count at the previous sample; Speed measures Current minus this value.
        /// </summary>
        long _last { get; set; }

        public long Last { get { return _GetLast(); } }
        public void SetLast(long last)
        {
            if (NodeType == NodeType.File)
            {
                _last = last;
            }
        }
        /// <summary>
        /// Summed over children like Current, so a folder's Last is the total of its files'
        /// baselines.
        /// </summary>
        long _GetLast()
        {
            if (NodeType == NodeType.File)
            {
                return _last;
            }

            long total = 0;

            for (int i = 0; Children != null && i < Children.Count; i++)
            {
                var item = Children[i];
                total += item.Last;
            }
            return total;
        }


        public double Progress { get { return _GetPress(); } }

        public string SpeedStr { get { return _GetSpeedStr(); } }
        /// <summary>
        /// Status checks come first, so only InProgress, Deleted, Calculation or another status
        /// without a branch shows the numeric rate.
        /// </summary>
        string _GetSpeedStr()
        {
            var datum = _GetSpeed();
            if (NodeStatus == TaskInfoStatus.Completed)
            {
                return "已完成";
            }
            else if (NodeStatus == TaskInfoStatus.Failed)
            {
                return "失败";
            }
            else if (NodeStatus == TaskInfoStatus.Canceled)
            {
                return "已取消";
            }
            else if (NodeStatus == TaskInfoStatus.Paused)
            {
                return "已暂停";
            }
            else if (NodeStatus == TaskInfoStatus.NotStarted)
            {
                return "等待中";
            }
            else if (NodeStatus == TaskInfoStatus.Retry)
            {
                return "重试中";
            }
            else
            {
                // Each step divides by 1024. Example: 3145728 bytes/s is at least 1024*1024, so it
                // prints 3.00MB/s.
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
        /// Bytes per second since UpdateTime, computed as (Current - Last) / elapsed seconds.
        /// Example: Current 5000, Last 1000 and UpdateTime 2 s ago give 2000. A zero interval uses
        /// the raw difference, and a negative result returns 0.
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
            // Multiplying by 100.0 forces floating-point division, and a Total of 0 returns 0
            // instead of dividing. Example: 1 of 3 bytes gives 33.33.
            return Math.Round(Total == 0 ? 0 : (Current * 100.0 / Total), 2);
        }

        /// <summary>
        /// Excluded from Json.NET serialization and created with each instance. Pause and Delete
        /// set its CancelState to true, and Restart sets it to false.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public ProgressConf progressConf { get; set; } = new ProgressConf();



        /// <summary>
        /// Stored status, read only when NodeType is File.
        /// </summary>
        TaskInfoStatus _nodeStatus { get; set; }
        public TaskInfoStatus NodeStatus { get { return _GetState(); } }

        /// <summary>
        /// On a file, stores the status. On a folder with children, recurses so every file below
        /// gets the same status; the folder's own NodeStatus is then derived from them.
        /// </summary>
        public void SetNodeStatus(TaskInfoStatus status)
        {
            if (NodeType == Data.Enum.NodeType.File)
            {
                _nodeStatus = status;
            }
            else
            {
                if (Children != null && Children.Count > 0)
                {
                    for (int i = 0; i < Children.Count; i++)
                    {
                        var item = Children[i];
                        item.SetNodeStatus(status);
                    }
                }
                else
                {
                    _nodeStatus = TaskInfoStatus.NotStarted;
                }
            }
        }

        /// <summary>
        /// A File node returns its stored status. A folder returns InProgress as soon as any child
        /// is InProgress. Otherwise the first flag set decides, in the order Paused, Canceled,
        /// Failed, NotStarted. With no flag it is Completed: all children Completed, no children,
        /// or only statuses without a branch here, such as Retry or Deleted. Example: children
        /// [Completed, NotStarted, Failed] give Failed.
        /// </summary>
        TaskInfoStatus _GetState()
        {
            if (NodeType == Data.Enum.NodeType.File)
            {
                return _nodeStatus;
            }

            var state = TaskInfoStatus.Completed;

            bool fail = false; //失败
            bool progress = false; //未完成
            bool pause = false; //暂停
            bool cancel = false; //取消

            for (int i = 0; Children != null && i < Children.Count; i++)
            {
                var item = Children[i];
                // Each child's NodeStatus is itself derived, so nested folders are evaluated
                // recursively.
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
                        cancel = true;
                    }
                }
            }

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
            }
            return state;
        }


        /// <summary>
        /// Defaults to File (0) when never assigned.
        /// </summary>
        public NodeType NodeType { get; set; }


        public List<NodeInfo> Children { get; set; }



        /// <summary>
        /// Starts at construction time. For folders it is raised to the newest child time whenever
        /// UpdateTime is read.
        /// </summary>
        DateTime _updateTime { get; set; } = System.DateTime.Now;
        public DateTime UpdateTime { get { return _GetLastUpdate(); } }

        /// <summary>
        /// Stores the time for any node type, but a folder's getter still moves it forward to its
        /// latest child.
        /// </summary>
        public void SetUpdateTime(DateTime time)
        {
            _updateTime = time;
        }

        /// <summary>
        /// A folder keeps the maximum of its own stored time and its children's times and writes it
        /// back, so reads never make the value decrease.
        /// </summary>
        DateTime _GetLastUpdate()
        {
            if (NodeType == Data.Enum.NodeType.File)
            {
                return _updateTime;
            }

            for (int i = 0; Children != null && i < Children.Count; i++)
            {
                var item = Children[i];
                if (item.UpdateTime > _updateTime)
                    _updateTime = item.UpdateTime;
            }
            return _updateTime;
        }

        /// <summary>
        /// 传输方式
        /// </summary> up：上传，down：下载，“”：不传输
        public string Transmit { get; set; } = string.Empty;

        public string PlayStatus { get { return _GetPlayStatus(); } }

        /// <summary>
        /// When Children is set, only direct children are checked and the node's own status is
        /// ignored; a paused child gives Visible. An empty but non-null Children gives Collapsed.
        /// </summary>
        string _GetPlayStatus()
        {
            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    if (Children[i].NodeStatus == TaskInfoStatus.Paused)
                    {
                        return "Visible";
                    }
                }
            }
            else if (NodeStatus == TaskInfoStatus.Paused)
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
        /// Same shape as PlayStatus, but keyed on InProgress.
        /// </summary>
        string _GetPausedStatus()
        {
            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    if (Children[i].NodeStatus == TaskInfoStatus.InProgress)
                    {
                        return "Visible";
                    }
                }
            }
            else if (NodeStatus == TaskInfoStatus.InProgress)
            {
                return "Visible";
            }

            return "Collapsed";
        }


        /// <summary>
        /// 暂停
        /// </summary>
        public void Pause()
        {
            // Pauses only direct file children that are InProgress. Files inside sub-folders are
            // not reached.
            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    var item = Children[i];
                    if (item.NodeType == NodeType.File && item.NodeStatus == TaskInfoStatus.InProgress)
                    {
                        item.SetNodeStatus(TaskInfoStatus.Paused);

                        item.progressConf.CancelState = true;
                    }
                }
            }
            else
            {
                // A node with null Children pauses itself whatever its current status.
                SetNodeStatus(TaskInfoStatus.Paused);

                progressConf.CancelState = true;
            }
        }

        /// <summary>
        /// 重试
        /// </summary>
        public void Restart()
        {
            // Writes the children's backing fields directly, bypassing the File-only guard of the
            // Set methods. Their own descendants are not reset.
            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    var item = Children[i];
                    item._current = 0;
                    item._last = 0;
                    item._nodeStatus = TaskInfoStatus.NotStarted;
                    // Moving UpdateTime to now, together with zeroing Current and Last, makes the
                    // next speed reading start from zero.
                    item._updateTime = DateTime.Now;

                    item.progressConf.CancelState = false;
                }
            }
            else
            {
                _current = 0;
                _last = 0;
                _nodeStatus = TaskInfoStatus.NotStarted;
                _updateTime = DateTime.Now;

                progressConf.CancelState = false;
            }
        }

        public void Delete()
        {
            // Marks only direct file children as Deleted. Sub-folders and their files keep their
            // status.
            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    var item = Children[i];
                    if (item.NodeType == NodeType.File)
                    {
                        item.SetNodeStatus(TaskInfoStatus.Deleted);

                        // With a null progressConf the null-conditional yields null, which is not
                        // equal to false, so the assignment is skipped instead of throwing.
                        if (item.progressConf?.CancelState == false)
                        {
                            item.progressConf.CancelState = true;
                        }
                    }
                }
            }
            else
            {
                SetNodeStatus(TaskInfoStatus.Deleted);

                if (progressConf?.CancelState == false)
                {
                    progressConf.CancelState = true;
                }
            }
        }
    }

}

/*
 * Static entry point that queues OssTask transfers and manages the mini and list windows. Init
 * must run first: it takes the job queue from SingletonQueue and the shared TaskListData from
 * TaskManager, and it creates the MiniForm whose timer later calls switch on at 1000 ms. AddTask
 * and RestartTask wrap a task in a Job that runs each file through OssFileHelper. The Job calls
 * Progress after each file and Complete when all files succeed, and AddTask's Job also calls
 * Complete on failure. Both methods then refresh the list totals and call every registered begin
 * callback.
 */
using TaskCenter.Entities;
using TaskCenter.Queue;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TaskCenter.Util
{
    public static class TaskHelper
    {
        private static MiniForm _from;
        private static bool _miniIsShow = false;
        private static bool _listIsShow = false;
        public static ListForm _listForm;

        private static QueueManager _manager;
        /// <summary>
        /// Replaced in Init by the TaskManager instance, so every caller of
        /// TaskManager.CreateInstance sees the same task list.
        /// </summary>
        private static TaskListData _taskListData = new TaskListData();
        /// <summary>
        /// Each callback runs after every AddTask and RestartTask with the shared list. Their
        /// return values are ignored.
        /// </summary>
        public static List<Func<TaskListData, bool>> _beginList = new List<Func<TaskListData, bool>>();
        public static List<Func<TaskListData, bool>> _endList = new List<Func<TaskListData, bool>>();


        public static void Init()
        {
            // Init must run before AddTask, RemoveTask or RestartTask, because those use _manager
            // and _from without null checks.
            _manager = SingletonQueue.CreateInstance(10, 10000, 1);
            _taskListData = Entities.TaskManager.CreateInstance();
            _taskListData.Created = System.DateTime.Now;
            if (_from == null)
            {
                _from = new MiniForm();
            }
        }

        /// <summary>
        /// Registers optional callbacks. Calling it again adds them again, so each registration
        /// then runs.
        /// </summary>
        public static void Init(Func<TaskListData, bool> begin, Func<TaskListData, bool> end)
        {
            Init();
            if (begin != null)
            {
                _beginList.Add(begin);
            }
            if (end != null)
            {
                _endList.Add(end);
            }
        }

        #region 暴露接口

        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="task"></param>
        public static void AddTask(Entities.OssTask task)
        {
            // Flash runs before Calculation. Calculation rebuilds Total as 1 + LocalCacheLength +
            // file sizes, so the cache is counted once in Total and once in Current.
            task.Flash();
            #region 加入任务列表
            // The job body runs later on the queue, so it rechecks Stop: RemoveTask may have
            // stopped the task while it waited.
            var job = new Job(async () =>
            {
                if (task.Status == Entities.TaskStatusEnum.Stop)
                {
                    return;
                }
                task.Status = Entities.TaskStatusEnum.Progress;
                var isSucc = true;
                foreach (var item in task.TaskFiles)
                {
                    // A Stop set mid-run ends the loop at the next file boundary. The task then
                    // goes through the failure branch and ends as Fail.
                    if (task.Status == Entities.TaskStatusEnum.Stop)
                    {
                        isSucc = false;
                        break;
                    }
                    var res = false;
                    //上传
                    if (task.Type == TaskTypeEnum.Upload)
                    {
                        res = OssFileHelper.MultipartUpload(item, task);
                    }
                    //下载
                    if (task.Type == TaskTypeEnum.Download)
                    {
                        res = OssFileHelper.DownLoadFile(item, task);
                    }
                    // One failed file fails the whole task. The loop breaks only after Progress
                    // has been told about that file.
                    isSucc = isSucc && res;
                    //方法执行前和执行后可以相应处理
                    if (task.Progress != null)
                    {
                        task.Progress(task, item, res, task.PropressParams);
                    }
                    if (!isSucc)
                    {
                        break;
                    }
                }
                if (isSucc)
                {
                    if (task.Complete != null)
                    {
                        // Complete acts as a final check. Returning false turns a fully
                        // transferred task into Fail.
                        if (task.Complete(task, isSucc, task.CompleteParams))
                        {
                            // TaskComplete adds the unit reserved by Total's initial 1, bringing
                            // Current up to Total.
                            task.TaskComplete();
                            task.Status = TaskStatusEnum.Complete;
                            task.StatusDetails = "传输完成";
                            task.EndTime = DateTime.Now;
                        }
                        else
                        {
                            task.Status = TaskStatusEnum.Fail;
                            task.StatusDetails = "数据处理失败";
                            task.EndTime = DateTime.Now;
                        }
                    }
                    else
                    {
                        task.TaskComplete();
                        task.StatusDetails = "传输完成";
                        task.Status = TaskStatusEnum.Complete;
                        task.EndTime = DateTime.Now;
                    }
                }
                else
                {
                    task.Status = TaskStatusEnum.Fail;
                    task.StatusDetails = "文件传输失败";
                    task.EndTime = DateTime.Now;
                    if (task.Complete != null)
                    {
                        // On failure Complete is still called with false, and its return value is
                        // ignored.
                        task.Complete(task, isSucc, task.CompleteParams);
                    }
                }
            }, task.Id);
            // Total is computed here. For downloads this queries the cloud for each file before
            // the job is queued.
            task.Calculation();
            task.Created = System.DateTime.Now;
            _from.myTimer.Enabled = true;
            _from.myTimer.Interval = 1000;
            // Wait is set just before queuing, so the job's start check sees Stop only if
            // RemoveTask sets it later.
            task.Status = TaskStatusEnum.Wait;
            _manager.AddJob(job);
            #endregion
            // The task joins the list after its job is queued. Calculation then sums all tasks and
            // each begin callback is called.
            _taskListData.TaskList.Add(task);
            _taskListData.Status = Entities.TaskListStatusEnum.Wait;
            _taskListData.Calculation();
            _taskListData.Status = Entities.TaskListStatusEnum.Progress;
            _beginList.ForEach(begin =>
            {
                begin(_taskListData);
            });
        }

        public static bool IsOver(string id)
        {
            return false;
        }

        public static bool IsFocus()
        {
            var res = false;
            // True only when the list window exists and itself has keyboard focus.
            if (_listForm != null && _listForm.Focused)
            {
                res = true;
            }
            return res;
        }

        public static List<string> GetJobList(int type = 0)
        {
            return null;
        }



        public static void ShowMiniForm()
        {
            if (_from == null)
            {
                _from = new MiniForm();
            }
            _from.Show();
            _from.TopMost = true;
        }

        public static void ReShowMiniForm()
        {
            // _miniIsShow is set by HideMiniForm, so the window comes back only if it was visible
            // when hidden.
            if (_miniIsShow)
            {
                if (_from == null)
                {
                    _from = new MiniForm();
                }
                _from.Show();
                _from.TopMost = true;
            }
        }

        public static void ShowListFrom()
        {
            // A missing or hidden list window is replaced by a new ListForm rather than shown
            // again. A visible one is restored from minimized, or else focused.
            if (_listForm == null)
            {
                _listForm = new ListForm(_from);
                _listForm.Show();
                _listForm.Focus();
            }
            else
            {
                if (!_listForm.Visible)
                {
                    _listForm = new ListForm(_from);
                    _listForm.Show();
                    _listForm.Focus();
                }
                else
                {
                    if (_listForm.WindowState == FormWindowState.Minimized)
                    {
                        _listForm.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        _listForm.Focus();
                    }
                }
            }
        }
        public static void ReShowListFrom()
        {
            // Reopens the list only if HideListForm found it visible. Unlike ShowListFrom, it
            // activates new windows and leaves a visible, non-minimized one as it is.
            if (_listIsShow)
            {
                if (_listForm == null)
                {
                    _listForm = new ListForm(_from);
                    _listForm.Show();
                    _listForm.Activate();
                }
                else
                {
                    if (!_listForm.Visible)
                    {
                        _listForm = new ListForm(_from);
                        _listForm.Show();
                        _listForm.Activate();
                    }
                    else
                    {
                        if (_listForm.WindowState == FormWindowState.Minimized)
                        {
                            _listForm.WindowState = FormWindowState.Normal;
                        }
                    }
                }
            }
        }

        public static void HideMiniForm()
        {
            // Records whether the window was visible before hiding. A window that is already
            // hidden or missing clears the flag, so ReShowMiniForm won't show it.
            if (_from != null && _from.Visible)
            {
                _miniIsShow = true;
                _from.Hide();
            }
            else
            {
                _miniIsShow = false;
            }
        }

        public static void HideListForm()
        {
            // Same rule as HideMiniForm, but for the list window and ReShowListFrom.
            if (_listForm != null && _listForm.Visible)
            {
                _listIsShow = true;
                _listForm.Hide();
            }
            else
            {
                _listIsShow = false;
            }
        }

        public static void RemoveTask(string id)
        {
            _from.myTimer.Enabled = true;
            _from.myTimer.Interval = 1000;
            // Setting Stop makes a queued job return at its start and makes a running one end at
            // its next file, part or object. The task is then dropped from the list; the queue
            // itself is not told.
            var task = _taskListData.TaskList.FirstOrDefault(r => r.Id == id);
            if (task != null)
            {
                task.Status = TaskStatusEnum.Stop;
                _taskListData.TaskList.RemoveAll(r => r.Id == id);
            }
        }

        public static void RestartTask(string id)
        {
            // Restart resets progress, and Flash re-adds the cache bytes to Current and Total. An
            // id not in the list does nothing.
            var task = _taskListData.TaskList.Where(r => r.Id == id).FirstOrDefault();
            task?.Restart();
            task?.Flash();
            if (task != null)
            {
                _from.myTimer.Enabled = true;
                _from.myTimer.Interval = 1000;
                // A new Job with the same Id is queued. The task keeps its place in the list, so
                // it isn't added again.
                task.Status = TaskStatusEnum.Wait;
                var job = new Job(async () =>
                {
                    if (task.Status == TaskStatusEnum.Stop)
                    {
                        return;
                    }
                    task.Status = TaskStatusEnum.Progress;
                    var isSucc = true;
                    // Unlike AddTask's job, this loop doesn't check Stop between files, and a
                    // failed run doesn't call Complete. The OssFileHelper methods still stop on
                    // Stop themselves.
                    foreach (var item in task.TaskFiles)
                    {
                        var res = false;
                        //上传
                        if (task.Type == TaskTypeEnum.Upload)
                        {
                            res = OssFileHelper.MultipartUpload(item, task);
                        }
                        //下载
                        if (task.Type == TaskTypeEnum.Download)
                        {
                            res = OssFileHelper.DownLoadFile(item, task);
                        }
                        isSucc = isSucc && res;
                        //方法执行前和执行后可以相应处理
                        if (task.Progress != null)
                        {
                            task.Progress(task, item, res, task.PropressParams);
                        }
                        if (!isSucc)
                        {
                            break;
                        }
                    }
                    if (isSucc)
                    {
                        if (task.Complete != null)
                        {
                            if (task.Complete(task, isSucc, task.CompleteParams))
                            {
                                task.TaskComplete();
                                task.Status = TaskStatusEnum.Complete;
                                task.StatusDetails = "传输完成";
                                task.EndTime = DateTime.Now;
                            }
                            else
                            {
                                task.Status = TaskStatusEnum.Fail;
                                task.StatusDetails = "数据处理失败";
                                task.EndTime = DateTime.Now;
                            }
                        }
                        else
                        {
                            task.TaskComplete();
                            task.StatusDetails = "传输完成";
                            task.Status = TaskStatusEnum.Complete;
                            task.EndTime = DateTime.Now;
                        }
                    }
                    else
                    {
                        task.Status = TaskStatusEnum.Fail;
                        task.StatusDetails = "文件传输失败";
                        task.EndTime = DateTime.Now;
                    }
                }, task.Id);
                _manager.AddJob(job);
                _taskListData.Status = TaskListStatusEnum.Wait;
                // Recomputes list totals with the restarted task's reset progress and calls each
                // begin callback again.
                _taskListData.Calculation();
                _taskListData.Status = TaskListStatusEnum.Progress;
                _beginList.ForEach(begin =>
                {
                    begin(_taskListData);
                });
            }
        }
        #endregion

    }
}

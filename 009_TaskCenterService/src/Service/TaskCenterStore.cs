/*
 * Keeps an in-memory list of transfer tasks and runs each one as a queued job that uploads or
 * downloads the task's file nodes through an object-storage client. The constructor resolves a
 * worker count and client settings, then Init builds the queue manager, resets the task list and
 * creates the shared Client. AddTask registers a task and queues a job that sizes its files with
 * GetFiles, transfers each top-level file node with up to three attempts, and reports through file
 * and task callbacks. The remaining methods find tasks by TaskId in the same list to delete,
 * pause, reprioritize, restart or mark them.
 */
using CommonTools.Helper;
using FileServer.SDK.Config;
using FileServer.SDK.Helper;
using FileServer.SDK.Interfaces;
using NLog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaskCenter.Data;
using TaskCenter.Data.Enum;
using TaskCenter.Data.Tasks;
using TaskCenter.Queue;
using TaskCenter.Service.Helper;
using TaskCenter.Service.IService;

namespace TaskCenter.Service.Service
{
    public class TaskCenterStore : ITaskCenterStore
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Invoked by DeleteTask with the removed TaskInfo after it has left the store; when null,
        /// deletion happens without any notification.
        /// </summary>
        private Action<object> _taskCancelCallback;

        /// <summary>
        /// Static, so every TaskCenterStore instance shares one Storage, and each Init call,
        /// including the one in every constructor, replaces its Tasks list with an empty one.
        /// </summary>
        private static Data.Storage _Store = new Data.Storage();

        /// <summary>
        /// 此队列用于文件上传/下载
        /// </summary>
        private QueueManager _manager { get; set; }

        /// <summary>
        /// 同步状态的数据集
        /// </summary>
        public Storage Data { get { return _Store; } }

        /// <summary>
        /// 客户端
        /// </summary>
        public IOssClient Client { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public TaskCenterStore(Action<object> taskCancelCallback, ClientConfig clientConfig = null, string token = null)
        {
            _taskCancelCallback = taskCancelCallback;

            // 5 is only the fallback; a TaskCount value in configuration overrides it and is
            // passed to Init as the worker count for the queue.
            int queueCount = 5;
            //取得配置文件的任务数量配置
            queueCount = ConfigHelper.GetConfig<int>("TaskCount", queueCount);
            ClientConfig clientConfigNew = null;
            // A config passed by the caller wins; the FileServer configuration section, with a new
            // ClientConfig as its fallback, is read only when the argument is null.
            if (clientConfig != null)
            {
                clientConfigNew = clientConfig;
            }
            else
            {
                clientConfigNew = ConfigHelper.GetConfig<ClientConfig>("FileServer", new ClientConfig());
            }

            Init(queueCount, clientConfigNew, token);
        }

        /// <summary>
        /// Each call rebuilds the queue manager, empties the shared task list and replaces Client;
        /// AddTask and RestartTask both rely on _manager and Client being set here first.
        /// </summary>
        public void Init(int taskCount, ClientConfig clientConfig, string token = null)
        {
            //队列都必须初始化
            _manager = SingletonQueue.CreateInstance(taskCount, 10000, 1);

            //初始化数据
            _Store.Tasks = new List<TaskInfo>();


            // The token is used only for the FileServer library type; for any other type, or when
            // token is null, the plain client is built and the token is ignored.
            if (clientConfig.LibraryType == LibraryEnum.FileServer && token != null)
            {
                Client = FileServerHelper.GetOssClientWithToken(clientConfig, token);
            }
            else
            {
                Client = FileServerHelper.GetOssClient(clientConfig);
            }
        }

        /// <summary>
        /// 新增任务
        /// </summary>
        public void AddTask(TaskInfo taskInfo, Action<long, long, object, object> fileCallBack = null, Action<long, long, object, object> fileErrorCallBack = null, Action<object> taskCallBack = null, Action<object> taskErrorCallBack = null)
        {
            // A task whose TaskId is already stored is not added again, but a job is still queued
            // for the passed instance, so the store keeps the first instance under that id.
            if (!_Store.Tasks.Exists((t) => t.TaskId == taskInfo.TaskId))
            {
                _Store.Tasks.Add(taskInfo);
            }

            //在任务管理里构造任务
            Job<TaskInfo> job = new Job<TaskInfo>(taskInfo, (data) =>
            {
                LogHelper.WriteLog(data.TaskId + "任务开始");
                //循环这个任务对应的单个文件
                //循环处理文件
                GetFiles(data.Children, data.TaskType);

                List<NodeInfo> nodes = data.Children;

                // Only top-level children are walked here, although GetFiles also sizes nested
                // nodes; a task with null or empty Children falls to the else branch.
                if (nodes != null && nodes.Count > 0)
                {
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        NodeInfo nodeInfo = nodes[i];
                        // A node missing either path counts as done: it is marked Success and
                        // skipped, whatever its type, and the continue also skips the task status
                        // check at the end of the iteration.
                        if (string.IsNullOrEmpty(nodeInfo.CloudPath) || string.IsNullOrEmpty(nodeInfo.PhysicalPath))
                        {
                            nodeInfo.SetNodeStatus(TaskInfoStatus.Success);
                            continue;
                        }
                        if (nodeInfo.NodeType == NodeType.File)
                        {
                            // Paused file nodes keep their status and are skipped entirely,
                            // including the task status check below.
                            if (nodeInfo.NodeStatus == TaskInfoStatus.Pause)
                            {
                                continue;
                            }
                            //将任务状态改为进行中
                            nodeInfo.SetNodeStatus(TaskInfoStatus.Processing);
                            // A fresh ProgressConf is built for each run and handed to the client
                            // call below; once CancelState is true, the progress and success
                            // callbacks ignore any further reports.
                            nodeInfo.progressConf = new ProgressConf
                            {
                                CancelState = false,
                                ProgressCallback = (current, total) =>
                                {
                                    if (nodeInfo.progressConf.CancelState != true)
                                    {
                                        //使用当前进度计算文件大小
                                        nodeInfo.SetLast(nodeInfo.Current);
                                        nodeInfo.SetCurrent(current);
                                        nodeInfo.SetUpdateTime(DateTime.Now);
                                        nodeInfo.SetTotal(total);
                                    }
                                },
                                SuccessCallback = (result) =>
                                {
                                    if (nodeInfo.progressConf.CancelState != true)
                                    {
                                        LogHelper.WriteLog("文件上传完成");
                                        //日志上传完成
                                        nodeInfo.SetNodeStatus(TaskInfoStatus.Success);
                                        nodeInfo.SetUpdateTime(DateTime.Now);
                                        //执行文件回调
                                        if (fileCallBack != null)
                                        {
                                            fileCallBack(nodeInfo.Current, nodeInfo.Total, data, nodeInfo);
                                        }
                                    }
                                },
                                CancelCallback = () =>
                                {

                                },
                                FailCallback = (error) =>
                                {
                                    LogHelper.WriteLog("文件上传失败", error);
                                    // CancelState goes true before the Fail status is set, so
                                    // later progress or success reports cannot overwrite the Fail
                                    // status or the Last value recorded here.
                                    nodeInfo.progressConf.CancelState = true;
                                    //日志上传失败
                                    nodeInfo.SetNodeStatus(TaskInfoStatus.Fail);
                                    nodeInfo.SetLast(nodeInfo.Current);
                                    nodeInfo.SetUpdateTime(DateTime.Now);
                                    //执行文件回调
                                    if (fileErrorCallBack != null)
                                    {
                                        fileErrorCallBack(nodeInfo.Current, nodeInfo.Total, data, nodeInfo);
                                    }
                                }
                            };

                            // Only exceptions count as attempts; a pass through the try that
                            // returns normally breaks out after the first attempt.
                            var sum = 0;
                            var restartCount = 3;
                            while (sum < restartCount)
                            {
                                logger.Info("执行添加任务方法AddTask");

                                try
                                {
                                    // A node already reporting Success at this point is treated as
                                    // an instant transfer: only fileCallBack runs, with no client
                                    // call.
                                    if (nodeInfo.NodeStatus == TaskInfoStatus.Success)
                                    {
                                        LogHelper.WriteLog("文件秒传");
                                        //执行文件回调
                                        if (fileCallBack != null)
                                        {
                                            fileCallBack(nodeInfo.Current, nodeInfo.Total, data, nodeInfo);
                                        }
                                    }
                                    else
                                    {
                                        if (data.TaskType == TaskType.Upload)
                                        {
                                            // If CancelState is already true, no transfer is
                                            // attempted and the break below ends the attempts
                                            // without another callback.
                                            if (nodeInfo.progressConf.CancelState == false)
                                            {
                                                var client = Client;
                                                // A node with its own ClientConfig gets a separate
                                                // client for this one transfer, disconnected
                                                // afterwards; otherwise the shared Client is used
                                                // and stays connected.
                                                if (nodeInfo.ClientConfig != null)
                                                {
                                                    client = FileServerHelper.GetOssClient(nodeInfo.ClientConfig);
                                                }
                                                client.UploadFile(nodeInfo.PhysicalPath, nodeInfo.CloudPath, nodeInfo.progressConf);
                                                if (nodeInfo.ClientConfig != null)
                                                {
                                                    client.Disconnect();
                                                }
                                            }
                                        }
                                        else if (data.TaskType == TaskType.Download)
                                        {
                                            if (nodeInfo.progressConf.CancelState == false)
                                            {
                                                var client = Client;
                                                if (nodeInfo.ClientConfig != null)
                                                {
                                                    client = FileServerHelper.GetOssClient(nodeInfo.ClientConfig);
                                                }
                                                client.DownLoadFile(nodeInfo.PhysicalPath, nodeInfo.CloudPath, nodeInfo.progressConf);
                                                if (nodeInfo.ClientConfig != null)
                                                {
                                                    client.Disconnect();
                                                }
                                            }
                                        }
                                    }
                                    // Reached whenever the transfer call returns, even when the
                                    // client reported failure through FailCallback instead of
                                    // throwing, so such failures are not retried.
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.WriteLog("文件上传失败", ex.ToString());
                                    nodeInfo.SetNodeStatus(TaskInfoStatus.Fail);
                                    sum++;
                                    // With an exception on every attempt, sum goes 1, 2, 3: the
                                    // first two wait, reset the node and wait again, and the third
                                    // fires fileErrorCallBack and stops, about 4 seconds of
                                    // waiting in all.
                                    if (sum == restartCount)
                                    {

                                        if (fileErrorCallBack != null)
                                        {
                                            fileErrorCallBack(nodeInfo.Current, nodeInfo.Total, data, nodeInfo);
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        // Thread.Sleep blocks the job's thread; Restart resets the
                                        // node between the two pauses, and its status is then set
                                        // to Restart before the next attempt.
                                        System.Threading.Thread.Sleep(1000);
                                        nodeInfo.Restart();
                                        nodeInfo.SetNodeStatus(TaskInfoStatus.Restart);
                                        System.Threading.Thread.Sleep(1000);
                                    }
                                }
                            }
                        }

                        // Checked after each node that was not skipped; once the task reports
                        // Fail, taskErrorCallBack runs, the remaining nodes are left unprocessed
                        // and taskCallBack is not called.
                        if (data.TaskStatus == TaskInfoStatus.Fail)
                        {
                            LogHelper.WriteLog("任务失败回调");
                            if (taskErrorCallBack != null)
                            {
                                taskErrorCallBack(data);
                            }
                            return;
                        }
                    }
                    // Runs only when the loop ends without the task reporting Fail.
                    LogHelper.WriteLog("任务成功回调");
                    if (taskCallBack != null)
                    {
                        taskCallBack(data);
                    }
                }
                else
                {
                    //数据设置错误
                    _Store.Tasks.Remove(data);
                    // Null or empty Children is treated as bad data: the task has just been
                    // removed from the store and only the error callback is told.
                    if (taskErrorCallBack != null)
                    {
                        taskErrorCallBack(data);
                    }
                }
            }, (task) =>
            {
                LogHelper.WriteLog(task.Id + "完成任务");
            }, taskInfo.TaskId);

            //将任务添加到任务池
            _manager.AddJob(job);
        }

        /// <summary>
        /// Recursively fills Total for file nodes whose Total is zero or negative and descends into
        /// the Children of every other node; a null list at any level is skipped by the loop
        /// condition.
        /// </summary>
        private void GetFiles(List<NodeInfo> nodeInfos, TaskType taskType)
        {
            for (int i = 0; nodeInfos != null && i < nodeInfos.Count; i++)
            {
                NodeInfo nodeInfo = nodeInfos[i];

                if (nodeInfo.NodeType == NodeType.File)
                {
                    // A positive Total is kept, so sizes already set, for example by earlier
                    // progress reports, are not fetched again.
                    if (nodeInfo.Total <= 0)
                    {
                        if (taskType == TaskType.Upload)
                        {
                            long length = 0;
                            try
                            {
                                // Upload size comes from the local file; a missing or unreadable
                                // file throws, which is logged and rethrown, so the job delegate
                                // ends before any transfer.
                                System.IO.FileInfo fileInfo = new System.IO.FileInfo(nodeInfo.PhysicalPath);
                                length = fileInfo.Length;

                                nodeInfo.SetTotal(length);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog("获取文件大小失败", ex.ToString());
                                throw ex;
                            }
                        }
                        if (taskType == TaskType.Download)
                        {
                            // Download size is asked from the server for CloudPath, through a
                            // per-node client when the node has its own ClientConfig; errors here
                            // are not caught and likewise leave the job.
                            var client = Client;
                            if (nodeInfo.ClientConfig != null)
                            {
                                client = FileServerHelper.GetOssClient(nodeInfo.ClientConfig);
                            }
                            long length = client.GetFileSize(nodeInfo.CloudPath);
                            nodeInfo.SetTotal(length);
                            if (nodeInfo.ClientConfig != null)
                            {
                                client.Disconnect();
                            }
                        }
                    }
                }
                else
                {
                    GetFiles(nodeInfo.Children, taskType);
                }
            }
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="taskId">任务id</param>
        public void DeleteTask(string taskId)
        {
            // Removes the first task with this id, calls Delete on it and then the cancel
            // callback; returning right after Remove stops the index loop from running over a
            // shifted list. The queue manager is not touched here.
            for (var i = 0; i < _Store.Tasks.Count; i++)
            {
                if (_Store.Tasks[i].TaskId == taskId)
                {
                    TaskInfo task = _Store.Tasks[i];
                    if (task != null)
                    {
                        task.Delete();
                        _Store.Tasks.Remove(task);

                        if (_taskCancelCallback != null)
                        {
                            _taskCancelCallback(task);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Sets DataStatus on the first task with this id; the int is cast directly, so a value
        /// with no matching DataStatus member is stored as it is. Unknown ids are ignored.
        /// </summary>
        public void WriteTaskDataSuccess(string taskId, int status)
        {
            for (var i = 0; i < _Store.Tasks.Count; i++)
            {
                if (_Store.Tasks[i].TaskId == taskId)
                {
                    TaskInfo task = _Store.Tasks[i];
                    if (task != null)
                    {
                        //任务数据已写入
                        task.DataStatus = (DataStatus)status;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 获取任务信息
        /// </summary>
        /// <param name="taskId">任务id</param>
        public TaskInfo GetTask(string taskId)
        {
            // Linear search by TaskId that returns the first match, or null when no stored task
            // has the id.
            for (var i = 0; i < _Store.Tasks.Count; i++)
            {
                if (_Store.Tasks[i].TaskId == taskId)
                {
                    TaskInfo task = _Store.Tasks[i];
                    if (task != null)
                    {
                        return task;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 暂停任务
        /// </summary>
        /// <param name="taskId">任务id</param>
        public void PauseTask(string taskId)
        {
            // Acts on the first matching task only; unknown ids are ignored.
            for (var i = 0; i < _Store.Tasks.Count; i++)
            {
                if (_Store.Tasks[i].TaskId == taskId)
                {
                    TaskInfo task = _Store.Tasks[i];
                    if (task != null)
                    {
                        // Pausing is left to TaskInfo; the AddTask job skips any file node whose
                        // status is Pause when it reaches it.
                        task.Pause();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 提升任务权限
        /// </summary>
        /// <param name="taskId">任务id</param>
        public void PriorityTask(string taskId)
        {
            for (var i = 0; i < _Store.Tasks.Count; i++)
            {
                if (_Store.Tasks[i].TaskId == taskId)
                {
                    TaskInfo task = _Store.Tasks[i];
                    if (task != null)
                    {
                        // Each call raises Priority by one on the first matching task; unknown ids
                        // are ignored.
                        task.Priority += 1;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 重启任务
        /// </summary>
        /// <param name="taskId">任务id</param>
        public void RestartTask(string taskId, Action<long, long, object, object> fileCallBack = null, Action<object> taskCallBack = null)
        {
            // Only the first stored task with the id is restarted; when none matches, nothing is
            // queued.
            for (var i = 0; i < _Store.Tasks.Count; i++)
            {
                if (_Store.Tasks[i].TaskId == taskId)
                {
                    var taskInfo = _Store.Tasks[i];
                    // Restart runs on the stored instance before the new job is queued, and the
                    // job works on that same instance.
                    taskInfo.Restart();


                    /**********   添加任务，执行(原任务处理)   **********/
                    Job<TaskInfo> job = new Job<TaskInfo>(taskInfo, (data) =>
                    {
                        //循环处理文件
                        List<NodeInfo> nodes = data.Children;
                        // This run does not size files, skip empty paths or paused files, or
                        // retry. It also has no error callbacks.
                        for (int j = 0; j < nodes.Count; j++)
                        {
                            NodeInfo nodeInfo = nodes[j];

                            if (nodeInfo.NodeType == NodeType.File)
                            {
                                //将任务状态改为进行中
                                nodeInfo.SetNodeStatus(TaskInfoStatus.Processing);

                                // Unlike the AddTask job, success here sets Last to Total and
                                // leaves the update time unchanged.
                                nodeInfo.progressConf = new ProgressConf
                                {
                                    CancelState = false,
                                    ProgressCallback = (current, total) =>
                                    {
                                        if (nodeInfo.progressConf.CancelState != true)
                                        {
                                            //使用当前进度计算文件大小
                                            nodeInfo.SetLast(nodeInfo.Current);
                                            nodeInfo.SetCurrent(current);
                                            nodeInfo.SetUpdateTime(DateTime.Now);
                                            nodeInfo.SetTotal(total);
                                        }
                                    },
                                    SuccessCallback = (result) =>
                                    {
                                        if (nodeInfo.progressConf.CancelState != true)
                                        {
                                            //日志上传完成
                                            nodeInfo.SetNodeStatus(TaskInfoStatus.Success);
                                            nodeInfo.SetLast(nodeInfo.Total);
                                            //执行文件回调
                                            if (fileCallBack != null)
                                            {
                                                fileCallBack(nodeInfo.Current, nodeInfo.Total, data, nodeInfo);
                                            }
                                        }
                                    },
                                    CancelCallback = () =>
                                    {

                                    },
                                    FailCallback = (error) =>
                                    {
                                        LogHelper.WriteLog("文件上传失败", error);
                                        nodeInfo.progressConf.CancelState = true;
                                        nodeInfo.SetNodeStatus(TaskInfoStatus.Fail);
                                        nodeInfo.SetUpdateTime(DateTime.Now);
                                    }
                                };

                                try
                                {
                                    if (data.TaskType == TaskType.Upload)
                                    {
                                        var client = Client;
                                        if (nodeInfo.ClientConfig != null)
                                        {
                                            client = FileServerHelper.GetOssClient(nodeInfo.ClientConfig);
                                        }
                                        client.UploadFile(nodeInfo.PhysicalPath, nodeInfo.CloudPath, nodeInfo.progressConf);
                                        if (nodeInfo.ClientConfig != null)
                                        {
                                            client.Disconnect();
                                        }
                                    }
                                    else if (data.TaskType == TaskType.Download)
                                    {
                                        var client = Client;
                                        if (nodeInfo.ClientConfig != null)
                                        {
                                            client = FileServerHelper.GetOssClient(nodeInfo.ClientConfig);
                                        }
                                        client.DownLoadFile(nodeInfo.PhysicalPath, nodeInfo.CloudPath, nodeInfo.progressConf);
                                        if (nodeInfo.ClientConfig != null)
                                        {
                                            client.Disconnect();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Exceptions from the client go through the same FailCallback
                                    // as reported failures, so a thrown error also marks the node
                                    // Fail and sets CancelState; the loop then moves on to the
                                    // next node.
                                    nodeInfo.progressConf.FailCallback(ex.ToString());
                                }
                            }
                        }

                        //任务执行回调
                        if (taskCallBack != null)
                        {
                            // Called after every node has been tried, whatever their statuses,
                            // since this run never checks the task status.
                            taskCallBack(taskInfo);
                        }

                    }, (task) =>
                    {
                    }, taskInfo.TaskId);

                    //添加任务到任务池
                    _manager.AddJob(job);
                    // Stops the search after the first match, so only one job is queued per call.
                    return;
                }
            }
        }
    }
}

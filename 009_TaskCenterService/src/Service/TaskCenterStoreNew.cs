/*
 * Runs upload and download tasks as queued jobs over an object-storage client, keeping its own
 * static task list. The constructor takes the worker count from the TaskCount setting, with 5 as
 * fallback, and the client settings from the argument or the FileServer section, then Init creates
 * the queue manager, empties the task list and builds Client. AddTask stores a task once per
 * TaskId and queues a job that sizes files through GetFiles, transfers each top-level file node
 * with up to three attempts, and reports through the file and task callbacks.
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
    public partial class TaskCenterStoreNew : ITaskCenterStore
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private Action<object> _taskCancelCallback;

        /// <summary>
        /// Static and separate from TaskCenterStore's store, so all TaskCenterStoreNew instances
        /// share one list, and every Init call replaces it with an empty one.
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
        public TaskCenterStoreNew(Action<object> taskCancelCallback, ClientConfig clientConfig = null, string token = null)
        {
            _taskCancelCallback = taskCancelCallback;

            // A TaskCount value in configuration overrides this fallback of 5.
            int queueCount = 5;
            //取得配置文件的任务数量配置
            queueCount = ConfigHelper.GetConfig<int>("TaskCount", queueCount);
            ClientConfig clientConfigNew = null;
            // An explicit config wins; the FileServer section is read only when the argument is
            // null.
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
        /// Rebuilds the queue manager, resets the shared task list and replaces Client on every
        /// call; AddTask needs both _manager and Client set here.
        /// </summary>
        public void Init(int taskCount, ClientConfig clientConfig, string token = null)
        {
            //队列都必须初始化
            _manager = SingletonQueue.CreateInstance(taskCount, 10000, 1);

            //初始化数据
            _Store.Tasks = new List<TaskInfo>();


            // The token matters only for the FileServer library type and only when it is not null;
            // otherwise the plain client is created.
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
            // A duplicate TaskId is not stored twice, yet a job is still queued for the passed
            // instance.
            if (!_Store.Tasks.Exists((t) => t.TaskId == taskInfo.TaskId))
            {
                _Store.Tasks.Add(taskInfo);
            }

            //在任务管理里构造任务
            Job<TaskInfo> job = new Job<TaskInfo>(taskInfo, (data) =>
            {
                //循环这个任务对应的单个文件
                //循环处理文件
                GetFiles(data.Children, data.TaskType);

                // GetFiles above already handled a null list and sized nested nodes too, but only
                // top-level children are transferred below.
                List<NodeInfo> nodes = data.Children;

                if (nodes != null && nodes.Count > 0)
                {
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        NodeInfo nodeInfo = nodes[i];
                        // Either path empty marks the node Success and skips it, including the
                        // task status check at the end of the iteration.
                        if (string.IsNullOrEmpty(nodeInfo.CloudPath) || string.IsNullOrEmpty(nodeInfo.PhysicalPath))
                        {
                            nodeInfo.SetNodeStatus(TaskInfoStatus.Success);
                            continue;
                        }
                        if (nodeInfo.NodeType == NodeType.File)
                        {
                            // A paused file node keeps its status and is skipped the same way.
                            if (nodeInfo.NodeStatus == TaskInfoStatus.Pause)
                            {
                                continue;
                            }
                            //将任务状态改为进行中
                            nodeInfo.SetNodeStatus(TaskInfoStatus.Processing);
                            // Each run gets a new ProgressConf; once CancelState is true, the
                            // progress and success callbacks ignore further reports.
                            nodeInfo.progressConf = new ProgressConf
                            {
                                CancelState = false,
                                ProgressCallback = (current, total) =>
                                {
                                    if (nodeInfo.progressConf.CancelState != true)
                                    {
                                        //使用当前进度计算文件大小
                                        nodeInfo.SetLast(nodeInfo.Current);
                                        // Last now holds the previous Current, so after readings
                                        // of 1000 then 1500, Last is 1000 and Current 1500, a step
                                        // of 500 since the prior report.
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
                                    // later progress or success reports cannot overwrite it.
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

                            // Only exceptions count as attempts; three in a row trigger
                            // fileErrorCallBack, while a failure reported through FailCallback
                            // without throwing ends the loop at the break after one try.
                            var sum = 0;
                            var restartCount = 3;
                            while (sum < restartCount)
                            {
                                logger.Info("执行添加任务方法AddTask");

                                try
                                {
                                    // A node reporting Success here gets fileCallBack alone, with
                                    // no transfer.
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
                                            if (nodeInfo.progressConf.CancelState == false)
                                            {
                                                var client = Client;
                                                // A node-specific ClientConfig gets its own client
                                                // for this transfer, disconnected afterwards; the
                                                // shared Client stays open.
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
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.WriteLog("文件上传失败", ex.ToString());
                                    nodeInfo.SetNodeStatus(TaskInfoStatus.Fail);
                                    sum++;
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
                                        // Two one-second pauses around Restart mean that with sum
                                        // at 1 and 2 the thread waits about 2 seconds each time,
                                        // and at 3 the error is reported with no wait.
                                        System.Threading.Thread.Sleep(1000);
                                        nodeInfo.Restart();
                                        nodeInfo.SetNodeStatus(TaskInfoStatus.Restart);
                                        System.Threading.Thread.Sleep(1000);
                                    }
                                }
                            }
                        }

                        // Once the task reports Fail after a node, the error callback runs, the
                        // remaining nodes are not processed and taskCallBack is not called.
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
                    // Null or empty Children removes the task from the store and reports it only
                    // through taskErrorCallBack.
                    if (taskErrorCallBack != null)
                    {
                        taskErrorCallBack(data);
                    }
                }
            }, (task) =>
            {

            }, taskInfo.TaskId);

            //将任务添加到任务池
            _manager.AddJob(job);
        }

        /// <summary>
        /// Recursive: file nodes with Total at or below zero get their size, from the local file
        /// for uploads or from the server for downloads, and every other node is descended into.
        /// </summary>
        private void GetFiles(List<NodeInfo> nodeInfos, TaskType taskType)
        {
            for (int i = 0; nodeInfos != null && i < nodeInfos.Count; i++)
            {
                NodeInfo nodeInfo = nodeInfos[i];

                if (nodeInfo.NodeType == NodeType.File)
                {
                    if (nodeInfo.Total <= 0)
                    {
                        if (taskType == TaskType.Upload)
                        {
                            long length = 0;
                            try
                            {
                                // A failure reading the local size is logged and rethrown, leaving
                                // the job before any transfer.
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
                            // Server lookups use a per-node client when the node has its own
                            // ClientConfig, and that client is disconnected right after.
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
    }
}

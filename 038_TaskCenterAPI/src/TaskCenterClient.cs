/*
 * Launches and talks to a separate TaskCenter program through an IPC server this class hosts. Init
 * creates the server, then either finds a running process named TaskCenter or starts the
 * executable at _taskCenterPath; either way it sets isStart. A new process gets the server
 * address, client name, show flag, Base64 JSON config and token on its command line. Commands are
 * "/cmd:" + name + "*,*" + fields strings, which SendToClient hands asynchronously to every listed
 * handler. Replies flow through ClientToServer into CommandExec, which splits them and runs the
 * callbacks in static lists shared by all instances. Only the AddTask overloads wait for isStart,
 * re-running Init until it is set.
 */
using FileServer.SDK.Config;
using IPCChannel;
using IPCChannel.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using CommonTools.Helper;
using System.Threading;
using TaskCenter.Data.Tasks;
using NLog;

namespace TaskCenterAPI
{
    /// <summary>
    /// Each command method formats a string and hands it to SendToClient addressed to ClientName.
    /// None of them returns a reply; replies arrive later through CommandExec.
    /// </summary>
    public class TaskCenterClient : ICenterClient.ITaskCenterClient
    {
        /// <summary>
        /// NLog logger for this class. Only the retry loop in the single-task AddTask writes to it.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// 文件上传完成回调
        /// </summary>
        public static List<Func<string, string, string, bool>> _fileList = new List<Func<string, string, string, bool>>();
        /// <summary>
        /// 文件上传失败回调
        /// </summary>
        public static List<Func<string, string, string, bool>> _fileErrorList = new List<Func<string, string, string, bool>>();
        /// <summary>
        /// 任务上传完成回调
        /// </summary>
        public static List<Func<string, string, string, bool>> _taskList = new List<Func<string, string, string, bool>>();
        /// <summary>
        /// 任务上传失败回调
        /// </summary>
        public static List<Func<string, string, string, bool>> _taskErrorList = new List<Func<string, string, string, bool>>();
        /// <summary>
        /// 任务取消回调
        /// </summary>
        public static List<Func<string, string, string, bool>> _taskCancelList = new List<Func<string, string, string, bool>>();

        /// <summary>
        /// Replaced on every Init call. Each retry from AddTask builds a new IPCServer with the
        /// arguments 8002 and "IPC" and overwrites this reference.
        /// </summary>
        public IPCServer _iPCServer;
        /// <summary>
        /// Cached from the server and used by SendToClient and HeartBeat. Sending does nothing
        /// while it is null.
        /// </summary>
        public RemotingObject _remotingObject;

        /// <summary>
        /// Set when Init finds a process named TaskCenter already running or launches it.
        /// </summary>
        private bool isStart = false;

        /// <summary>
        /// The constructor always overwrites this with its taskCenterPath argument, even when that
        /// argument is null.
        /// </summary>
        private string _taskCenterPath = @"..\..\..\TaskCenter\bin\Debug\TaskCenter.exe";

        /// <summary>
        /// Serves both as the process name searched for and as the toName of every message. The
        /// running-check finds the launched program only if its process name is TaskCenter.
        /// </summary>
        private string ClientName = "TaskCenter";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="taskCenterPath">TaskCenter中的执行过程路径</param>
        /// <param name="defaultclientConfig">文件中心配置,如果为空则为默认配置，登录后告诉服务器使用哪一套配置文件传输</param>
        /// <param name="token">进程用户的token，使用token不用告诉服务器用户名密码了</param>
        /// <param name="fileFinish">文件上传完成后的回调函数</param>
        /// <param name="fileError">文件上传失败的回调函数</param>
        /// <param name="taskFinish">任务上传完成后的回调函数</param>
        /// <param name="taskError">任务上传失败后的回调函数</param>
        /// <param name="taskCance">任务取消后的回调函数</param>
        /// <param name="isShow">是否显示界面</param>
        public TaskCenterClient(string taskCenterPath, ClientConfig defaultclientConfig = null,
                                                     string token = null,
                                                     Func<string, string, string, bool> fileFinish = null,
                                                     Func<string, string, string, bool> fileError = null,
                                                     Func<string, string, string, bool> taskFinish = null,
                                                     Func<string, string, string, bool> taskError = null,
                                                     Func<string, string, string, bool> taskCance = null, bool isShow = true)
        {
            // Callbacks go into static lists, so they are added to those of earlier instances. A
            // callback registered twice runs twice per message.
            if (fileFinish != null) _fileList.Add(fileFinish);
            if (taskFinish != null) _taskList.Add(taskFinish);
            if (fileError != null) _fileErrorList.Add(fileError);
            if (taskError != null) _taskErrorList.Add(taskError);
            if (taskCance != null) _taskCancelList.Add(taskCance);

            // Set before Init, which launches the program from this path.
            _taskCenterPath = taskCenterPath;

            // The constructor's config, token and show flag reach the child only through this
            // first Init. Later Init calls from AddTask use the defaults: show the window, no
            // config, no token.
            Init(isShow, defaultclientConfig, token);
        }

        /// <summary>
        /// 初始化连接
        /// </summary>
        /// <param name="isShow">是否显示任务中心界面</param>
        /// <param name="defaultclientConfig">默认登陆配置文件信息</param>
        /// <param name="token">用户token</param>
        private void Init(bool isShow = true, ClientConfig defaultclientConfig = null, string token = null)
        {
            //初始化任务窗口
            _iPCServer = new IPCChannel.Service.IPCServer(ClientToServer, Login, Exit, 8002, "IPC");

            _remotingObject = _iPCServer._remotingObject;

            // Any process named TaskCenter matches, including one this client did not start.
            // Finding one counts as started and skips the launch, so that process receives no new
            // arguments.
            if (Process.GetProcessesByName(ClientName).Length > 0)
            {
                isStart = true;
                return;
            }

            try
            {
                // Calls ToExit for ClientName before launching. Any exception is ignored so that
                // the launch still goes ahead.
                _remotingObject.ToExit(ClientName);
            }
            catch (Exception)
            {
            }


            // Disposing the Process object after Start releases only this side's handle; the
            // launched program keeps running.
            using (var p = new Process())
            {
                //传输参数
                var jsonconfig = JsonConvert.SerializeObject(defaultclientConfig);
                // Base64 keeps the JSON in one command-line token with no spaces. A null config
                // serializes to the text "null" before it is encoded.
                jsonconfig = Convert.ToBase64String(Encoding.UTF8.GetBytes(jsonconfig));

                // Arguments are separated by spaces, in this order: server address, client name,
                // isShow as "True" or "False", the Base64 config, then the token, or nothing when
                // the token is null.
                string param = $"{ _iPCServer._serverAddress} {ClientName} {isShow} {jsonconfig ?? "{}"} {token ?? ""}";

                //生成进程
                p.StartInfo = new ProcessStartInfo(_taskCenterPath, param);
                // If the executable cannot be launched, Start throws. The exception leaves Init
                // before isStart is set, and when Init was called from the constructor it reaches
                // the caller.
                p.Start();
                isStart = true;
            }
        }

        /// <summary>
        /// 创建新的任务
        /// </summary>
        public void AddTask(TaskInfo tasks)
        {
            // Retries Init up to five times about a second apart; after that it throws. The loop
            // ends once Init has found or launched a TaskCenter process and set isStart.
            int index = 0;
            while (!isStart)
            {
                logger.Info($"执行添加任务方法AddTask");
                //重新初始化并且启动子进程
                Init();
                if (index > 3)
                {
                    throw new Exception("任务中心通道启动失败");
                }
                Thread.Sleep(1000);
                index = index + 1;
            }

            var jsonconfig = JsonConvert.SerializeObject(tasks, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });

            string senddata = "/cmd:" + "AddTask" + "*,*" + jsonconfig;

            this.SendToClient(senddata, ClientName);
        }

        /// <summary>
        /// 批量创建任务
        /// </summary>
        /// <param name="tasks"></param>
        public void AddTask(List<TaskInfo> tasks)
        {
            // Same loop as the single-task overload: Init runs up to five times about a second
            // apart, then an exception is thrown. This overload writes no log line.
            int index = 0;
            while (!isStart)
            {
                //重新初始化并且启动子进程
                Init();
                if (index > 3)
                {
                    throw new Exception("任务中心通道启动失败");
                }
                Thread.Sleep(1000);
                index = index + 1;
            }

            // ReferenceLoopHandling.Ignore skips any reference that would loop back into an object
            // already being serialized, instead of throwing.
            var jsonconfig = JsonConvert.SerializeObject(tasks, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });

            // The whole list travels as one JSON array under AddTaskList, in a single message.
            string senddata = "/cmd:" + "AddTaskList" + "*,*" + jsonconfig;

            this.SendToClient(senddata, ClientName);
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="taskId">任务Id</param>
        public void DeleteTask(string taskId)
        {
            // Unlike AddTask, this method and the other command methods below do not wait for
            // isStart. They send to whatever handlers are listed at that moment.
            string senddata = "/cmd:" + "DeleteTask" + "*,*" + taskId;

            this.SendToClient(senddata, ClientName);
        }

        /// <summary>
        /// 暂停任务
        /// </summary>
        /// <param name="taskId">任务Id</param>
        public void PauseTask(string taskId)
        {
            string senddata = "/cmd:" + "PauseTask" + "*,*" + taskId;

            this.SendToClient(senddata, ClientName);
        }

        /// <summary>
        /// 重启任务
        /// </summary>
        /// <param name="taskId">任务Id</param>
        public void RestartTask(string taskId)
        {
            string senddata = "/cmd:" + "RestartTask" + "*,*" + taskId;

            this.SendToClient(senddata, ClientName);
        }

        /// <summary>
        /// 数据库写入
        /// </summary>
        /// <param name="taskId">任务Id</param>
        /// <param name="status"> 1 成功 0 取消</param>
        public void TaskDataWriteSuccess(string taskId, int status)
        {
            // Example: taskId "t1" with status 0 is sent as "/cmd:TaskDataWriteSuccess*,*t1*,*0".
            var strData = $"/cmd:TaskDataWriteSuccess*,*{taskId}*,*{status}";

            this.SendToClient(strData, ClientName);
        }

        /// <summary>
        /// 展示任务中心
        /// </summary>
        public void ShowTaskCenter()
        {
            var strData = "/cmd:ShowTaskCenter*,*";

            this.SendToClient(strData, ClientName);
        }


        /// <summary>
        /// 隐藏任务中心
        /// </summary>
        public void HideTaskCenter()
        {
            var strData = "/cmd:HideTaskCenter*,*";

            this.SendToClient(strData, ClientName);
        }

        /// <summary>
        /// 关闭任务中心
        /// </summary>
        public void CloseClient()
        {
            // The trailing separator leaves one empty field after the command name when the
            // message is split.
            var strData = "/cmd:CloseClient*,*";

            this.SendToClient(strData, ClientName);
        }



        private delegate void delegateClientCommandExec(object info, string toName);
        /// <summary>
        /// 接收子进程命令
        /// </summary>
        /// <param name="info"></param>
        /// <param name="toName"></param>
        public void ClientToServer(object info, string toName)
        {
            delegateClientCommandExec c = CommandExec;
            // Called synchronously, so callbacks run on the thread that delivered the message,
            // before this method returns.
            c(info, toName);
        }

        /// <summary>
        /// Login and Exit are handed to IPCServer as callbacks and do nothing here.
        /// </summary>
        private void Login(string toName)
        { }

        private void Exit(string toName)
        { }






        /// <summary>
        /// 发送到客户端
        /// </summary>
        /// <param name="info">接收的数据对象</param>
        /// <param name="toName">客户端名称</param>
        public void SendToClient(object info, string toName)
        {
            // While no remoting object exists, the message is dropped silently.
            if (_remotingObject == null) return;

            var clientevent = _remotingObject.GetServerEventList();


            if (clientevent != null)
            {
                foreach (var handler in clientevent)
                    try
                    {
                        // An entry that is not a ReceiveHandler throws on the cast and is skipped
                        // by the empty catch; the remaining handlers still receive the message.
                        var chandler = (IPCChannel.ReceiveHandler)handler;
                        // BeginInvoke queues the call and EndInvoke is never called. Sending does
                        // not wait, and the handler's result or exception is never seen here.
                        chandler.BeginInvoke(info, toName, null, null);
                    }
                    catch
                    { }
            }
        }



        /// <summary>
        /// 服务器执行命令
        /// </summary>
        /// <param name="info"></param>
        /// <param name="toname"></param>
        public void CommandExec(object info, string toname)
        {
            try
            {
                // ToString runs before any check, so a null info throws and the outer catch ends
                // the call quietly.
                var commstr = info.ToString();
                var command = string.Empty;
                var strclientid = string.Empty;
                var strresult = string.Empty;
                var transmit = string.Empty;
                // Only messages whose runtime type is exactly string are parsed; all others are
                // ignored without logging.
                if (info.GetType() == typeof(string))
                {
                    if (commstr.StartsWith("/cmd:"))
                    {
                        // Strips the "/cmd:" prefix when it is present; text without it is parsed
                        // the same way.
                        commstr = commstr.Substring(5);
                    }

                    if (commstr.Length > 0)
                    {
                        // Empty fields are kept so later fields stay in their positions. For example
                        // "TaskError*,**,*msg" gives an empty client id and "msg" as the result.
                        string[] commandList = commstr.Split(new string[] { "*,*" }, StringSplitOptions.None);
                        // Split always returns at least one element, so the command name is always
                        // present. A missing later field throws on its index and is left as an
                        // empty string by its catch.
                        command = commandList[0];
                        try
                        {
                            strclientid = commandList[1];
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            strresult = commandList[2];
                        }
                        catch (Exception)
                        {


                        }
                        try
                        {
                            // A fifth or later field is never read.
                            transmit = commandList[3];
                        }
                        catch (Exception)
                        {

                        }
                        // Callbacks get the client id, result and transmit fields in that order,
                        // and their bool results are discarded. A throwing callback ends ForEach
                        // and skips the rest of that list; the catch swallows the exception.
                        try
                        {
                            //文件上传完成  
                            if (command.Equals("FileCompleted"))
                            {
                                // Names are compared ordinally and case-sensitively. FileCompleted
                                // sits outside the else-if chain, but a command can match only one
                                // name, so at most one list runs.
                                _fileList.ForEach(fileFinish => { fileFinish(strclientid, strresult, transmit); });
                            }

                            //文件上传失败
                            if (command.Equals("FileError"))
                            {
                                _fileErrorList.ForEach(fileError => { fileError(strclientid, strresult, transmit); });
                            }
                            //任务上传完成
                            else if (command.Equals("TaskCompleted"))
                            {
                                _taskList.ForEach(taskFinish => { taskFinish(strclientid, strresult, transmit); });
                            }
                            //任务上传失败
                            else if (command.Equals("TaskError"))
                            {
                                _taskErrorList.ForEach(taskError => { taskError(strclientid, strresult, transmit); });
                            }
                            //任务取消
                            else if (command.Equals("TaskCancel"))
                            {
                                _taskCancelList.ForEach(taskCancel => { taskCancel(strclientid, strresult, transmit); });
                            }

                        }
                        catch (Exception)
                        {

                        }

                    }
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Returns true only when the remoting object exists and its HeartBeat call does not throw.
        /// A null object returns false. A throw calls ToExit for ClientName and then returns false.
        /// </summary>
        private bool HeartBeat()
        {
            try
            {
                if (_remotingObject != null)
                {
                    _remotingObject.HeartBeat();
                    return true;
                }
            }
            catch (Exception)
            {
                // Reached only after HeartBeat threw, so the object is not null here. An exception
                // thrown by ToExit itself leaves this method.
                _remotingObject.ToExit(ClientName);
            }
            return false;
        }
    }
}

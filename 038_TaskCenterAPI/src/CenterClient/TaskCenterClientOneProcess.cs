/*
 * Drives a task center through an in-process IPC server, without launching a separate program.
 * Commands go out as strings built as "/cmd:" + name + "*,*" + fields. SendToClient hands each one
 * to every handler the remoting object lists, starting each with BeginInvoke. Replies come in
 * through ClientToServer into CommandExec, which splits the string on "*,*" and calls every
 * callback in the matching static list. Those lists are shared by all instances, so callbacks
 * given to any constructor stay registered for the life of the process. Init must run before any
 * sending, because SendToClient does nothing while _remotingObject is null.
 */
using IPCChannel;
using IPCChannel.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using CommonTools.Helper;
using TaskCenter.Data.Tasks;

namespace TaskCenterAPI.CenterClient
{
    /// <summary>
    /// Each command method only formats a string and passes it to SendToClient addressed to
    /// ClientName. None of them waits for or returns a reply; replies arrive later through
    /// CommandExec.
    /// </summary>
    public class TaskCenterClientOneProcess : ICenterClient.ITaskCenterClient
    {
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
        /// Created by Init. Its _remotingObject is copied into the field below, and all sending
        /// depends on that copy.
        /// </summary>
        public IPCServer _iPCServer;
        public RemotingObject _remotingObject;

        /// <summary>
        /// Passed as toName with every outgoing command.
        /// </summary>
        private string ClientName = "TaskCenter";

        /// <summary>
        /// Appends each non-null callback to its static list, then calls Init. Because the lists
        /// are static, a second instance adds its callbacks next to the first one's. A callback
        /// registered twice runs twice per message.
        /// </summary>
        public TaskCenterClientOneProcess(string taskCenterPath, FileServer.SDK.Config.ClientConfig defaultclientConfig = null,
                                                     string token = null,
                                                     Func<string, string, string, bool> fileFinish = null,
                                                     Func<string, string, string, bool> fileError = null,
                                                     Func<string, string, string, bool> taskFinish = null,
                                                     Func<string, string, string, bool> taskError = null,
                                                     Func<string, string, string, bool> taskCance = null, bool isShow = true)
        {
            if (fileFinish != null) _fileList.Add(fileFinish);
            if (taskFinish != null) _taskList.Add(taskFinish);
            if (fileError != null) _fileErrorList.Add(fileError);
            if (taskError != null) _taskErrorList.Add(taskError);
            if (taskCance != null) _taskCancelList.Add(taskCance);

            // Callbacks are registered before Init creates the server that routes replies into
            // CommandExec.
            Init();
        }


        public void Init()
        {
            // Any failure reaches the caller, so it learns why the IPC server could not be created.
            //初始化任务窗口
            _iPCServer = new IPCServer(ClientToServer, Login, Exit, true);

            // Cached so that SendToClient can reach the handler list directly.
            _remotingObject = _iPCServer._remotingObject;
        }



        /// <summary>
        /// Handed to IPCServer as its login callback; it does nothing here.
        /// </summary>
        private void Login(string toName)
        { }

        /// <summary>
        /// Handed to IPCServer as its exit callback; it does nothing here.
        /// </summary>
        private void Exit(string toName)
        { }

        /// <summary>
        /// 创建新的任务
        /// </summary>
        public void AddTask(TaskInfo tasks)
        {
            // ReferenceLoopHandling.Ignore drops any reference that would loop back into an object
            // already being serialized, instead of throwing.
            var jsonconfig = JsonConvert.SerializeObject(tasks, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });

            // Example: a task serialized as {"A":1} is sent as "/cmd:AddTask*,*{"A":1}".
            string senddata = "/cmd:" + "AddTask" + "*,*" + jsonconfig;

            this.SendToClient(senddata, ClientName);
        }

        /// <summary>
        /// 批量创建任务
        /// </summary>
        /// <param name="tasks"></param>
        public void AddTask(List<TaskInfo> tasks)
        {
            var jsonconfig = JsonConvert.SerializeObject(tasks, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });

            // The whole list travels as one JSON array under the AddTaskList command, in a single
            // message.
            string senddata = "/cmd:" + "AddTaskList" + "*,*" + jsonconfig;

            this.SendToClient(senddata, ClientName);
        }

        /// <summary>
        /// 关闭任务中心
        /// </summary>
        public void CloseClient()
        {
            // Nothing follows the separator, so splitting on "*,*" yields the command name and one
            // empty field.
            var strData = "/cmd:CloseClient*,*";

            this.SendToClient(strData, ClientName);
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="taskId">任务Id</param>
        public void DeleteTask(string taskId)
        {
            // Example: id "t1" is sent as "/cmd:DeleteTask*,*t1".
            string senddata = "/cmd:" + "DeleteTask" + "*,*" + taskId;

            this.SendToClient(senddata, ClientName);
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
        /// 发送到客户端
        /// </summary>
        /// <param name="info">接收的数据对象</param>
        /// <param name="toName">客户端名称</param>
        public void SendToClient(object info, string toName)
        {
            // Until Init sets the remoting object, commands are dropped silently and nothing is
            // thrown.
            if (_remotingObject == null) return;

            // Every handler registered with the remoting object gets the same message.
            var clientevent = _remotingObject.GetServerEventList();


            if (clientevent != null)
            {
                foreach (var handler in clientevent)
                    try
                    {
                        // The cast throws for any entry that is not a ReceiveHandler. The empty
                        // catch skips that entry, and the loop goes on to the next one.
                        var chandler = (IPCChannel.ReceiveHandler)handler;
                        // BeginInvoke starts the handler asynchronously and EndInvoke is never
                        // called. This method therefore returns without waiting, and never sees
                        // the handler's result or any exception it throws.
                        chandler.BeginInvoke(info, toName, null, null);
                    }
                    catch
                    { }
            }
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
        /// 数据库写入
        /// </summary>
        /// <param name="taskId">任务Id</param>
        /// <param name="status"> 1 成功 0 取消</param>
        public void TaskDataWriteSuccess(string taskId, int status)
        {
            // Example: taskId "t1" with status 1 is sent as "/cmd:TaskDataWriteSuccess*,*t1*,*1",
            // so the status travels as its decimal text.
            var strData = $"/cmd:TaskDataWriteSuccess*,*{taskId}*,*{status}";

            this.SendToClient(strData, ClientName);
        }




        /// <summary>
        /// A private delegate type, used only so that ClientToServer can call CommandExec.
        /// </summary>
        private delegate void delegateClientCommandExec(object info, string toName);
        /// <summary>
        /// 接收子进程命令
        /// </summary>
        /// <param name="info"></param>
        /// <param name="toName"></param>
        public void ClientToServer(object info, string toName)
        {
            // The delegate is invoked directly, not through BeginInvoke. CommandExec and every
            // callback therefore run on the delivering thread before ClientToServer returns.
            delegateClientCommandExec c = CommandExec;
            c(info, toName);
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
                // Logging happens before the type check, so messages of any type are logged even
                // though only strings are acted on. A null info throws here, and the outer catch
                // ends the call.
                LogHelper.WriteLog("执行子进程发过来的命令：" + info.ToString());
                var commstr = info.ToString();
                var command = string.Empty;
                var strclientid = string.Empty;
                var strresult = string.Empty;
                var transmit = string.Empty;
                // The runtime type must be exactly string; any other message stops here after
                // being logged.
                if (info.GetType() == typeof(string))
                {
                    if (commstr.StartsWith("/cmd:"))
                    {
                        // Drops the five-character "/cmd:" prefix. Text without the prefix is
                        // parsed as it is, so "TaskCancel*,*7" works too.
                        commstr = commstr.Substring(5);
                    }

                    // If nothing is left after stripping, as with a bare "/cmd:", nothing happens.
                    if (commstr.Length > 0)
                    {
                        // Empty fields are kept, so each field stays at its position. Missing indexes
                        // leave empty strings through the catches below.
                        string[] commandList = commstr.Split(new string[] { "*,*" }, StringSplitOptions.None);
                        // Split always returns at least one element, so index 0 exists even when
                        // the input has no separator.
                        command = commandList[0];
                        try
                        {
                            strclientid = commandList[1];
                        }
                        catch (Exception ex)
                        {

                        }
                        try
                        {
                            strresult = commandList[2];
                        }
                        catch (Exception ex)
                        {


                        }
                        try
                        {
                            // Fields past the fourth are never read, so they never reach a
                            // callback.
                            transmit = commandList[3];
                        }
                        catch (Exception ex)
                        {

                        }
                        // Each callback gets the client id, result and transmit fields in that
                        // order, and its bool result is discarded. If a callback throws, ForEach
                        // stops and the rest of that list is skipped; the catch below swallows the
                        // exception.
                        try
                        {
                            //文件上传完成  
                            if (command.Equals("FileCompleted"))
                            {
                                // Names are compared ordinally and case-sensitively, so
                                // "filecompleted" or any unknown name matches nothing.
                                // FileCompleted is tested outside the else-if chain, but a command
                                // can equal only one name, so at most one list runs.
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
                        catch (Exception ex)
                        {

                        }

                    }
                }
            }
            catch (Exception ex)
            {


            }
        }
    }
}

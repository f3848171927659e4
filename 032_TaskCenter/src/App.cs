/*
 * Starts this process as an IPC client of a main process, shows the floating MainWindow, and turns
 * string messages from that process into task-store operations. OnStartup hooks three global
 * exception handlers first. It then gives ServerToClient and ServerExit to the IPC client, so each
 * message flows ServerToClient → ServerCommandExec → one command method, which logs and then calls
 * the shared TaskCenterStoreManager instance or changes the window. OnExit, ServerExit and
 * CloseClient all hide the tray icon owned by _main through the dispatcher, so they rely on
 * OnStartup having created _main. Unhandled exceptions from tasks, the dispatcher and the app
 * domain all end in HandleException, which only writes a log line.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace TaskCenter
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Floating window created in OnStartup; the exit paths and the show and hide commands all
        /// act on it, so they rely on OnStartup having run.
        /// </summary>
        private MainWindow _main;

        /// <summary>
        /// 客户端服务器地址
        /// </summary>
        public FileServer.SDK.Config.ClientConfig _clientConfig;

        /// <summary>
        /// The exception handlers are registered before the IPC client and the window are created,
        /// so a failure during either is already routed to the logging handlers.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            //注册事件
            RegisterEvents();

            // The IPC client gets two callbacks: ServerToClient for each message from the main
            // process, and ServerExit, which logs and ends this process.
            IPCChannel.StartSatus startSatus = TaskCenterAPI.TaskCenterManager.CreateServerInstance(new IPCChannel.Clinent.IPCClinent(ServerToClient, ServerExit));

            // The window receives the cancel callback and the client configuration, which it
            // passes on when it creates the task store.
            _main = new MainWindow(TaskCenter.Service.Helper.CallbackHelper.TaskCancelCallback, _clientConfig);
            _main.Show();
        }

        private string _clientName = string.Empty;

        protected override void OnExit(ExitEventArgs e)
        {
            DateTime t = DateTime.Now;
            CommonTools.Helper.LogHelper.WriteLog("关闭时间：" + t.ToString());

            // The tray icon is hidden synchronously on the UI thread before base.OnExit, so it
            // does not stay in the notification area after the process ends.
            Dispatcher.Invoke(new Action(() =>
            {
                _main.IconHide();
            }));

            base.OnExit(e);
        }

        /// <summary>
        /// 主进程发送来的消息
        /// </summary>
        /// <param name="info"></param>
        private void ServerToClient(object info, string toName)
        {
            // Every message is logged before it is interpreted.
            CommonTools.Helper.LogHelper.WriteLog("接收到服务端消息：" + info.ToString());
            ServerCommandExec(info, toName);
        }

        /// <summary>
        /// 服务端异常退出
        /// </summary>
        private void ServerExit(string exp)
        {
            CommonTools.Helper.LogHelper.WriteLog("服务端关闭：" + exp);

            Dispatcher.Invoke(new Action(() =>
            {
                _main.IconHide();
            }));

            // Environment.Exit ends the process from whatever thread raised this callback; the
            // Invoke above is synchronous, so the icon is already hidden by then.
            Environment.Exit(0);
        }

        /// <summary>
        /// 执行主进程发过来的命令
        /// </summary>
        /// <param name="info"></param>
        private void ServerCommandExec(object info, string toName)
        {
            CommonTools.Helper.LogHelper.WriteLog("执行主进程发过来的命令：" + info.ToString());

            try
            {
                // Only string payloads are interpreted below; a payload of any other type is
                // logged above and then ignored.
                string infoStr = info.ToString();
                string commandStr = string.Empty;

                //主进程给下载进程发送命令
                if (info.GetType().Equals(typeof(string)))

                {
                    //截取信息
                    if (infoStr.StartsWith("/cmd:"))
                    {
                        // The optional "/cmd:" prefix is five characters, so Substring(5) keeps
                        // what follows; e.g. "/cmd:PauseTask*,*42" becomes "PauseTask*,*42".
                        infoStr = infoStr.Substring(5);
                    }

                    if (infoStr.Length > 0)
                    {
                        // Fields are split on the three-character token "*,*" and empty fields are
                        // dropped, so "PauseTask*,*42" yields ["PauseTask", "42"]: the first field
                        // names the command, the second carries its argument.
                        string[] infoArray = infoStr.Split(new[] { "*,*" }, StringSplitOptions.RemoveEmptyEntries);
                        commandStr = infoArray[0];

                        //执行各个命令
                        try
                        {
                            // Command names are matched case-sensitively, and an unknown name
                            // falls through every branch and does nothing. A missing argument
                            // makes infoArray[1] throw, and the catch below shows that error in a
                            // message box.
                            if (commandStr.Equals("AddTask"))
                            {
                                AddTask(infoArray[1]);
                            }
                            else if (commandStr.Equals("AddTaskList"))
                            {
                                AddTaskList(infoArray[1]);
                            }
                            else if (commandStr.Equals("PauseTask"))
                            {
                                PauseTask(infoArray[1]);
                            }
                            else if (commandStr.Equals("RestartTask"))
                            {
                                RestartTask(infoArray[1]);
                            }
                            else if (commandStr.Equals("DeleteTask"))
                            {
                                DeleteTask(infoArray[1]);
                            }
                            else if (commandStr.Equals("TaskDataWriteSuccess"))
                            {
                                // The third field is an optional level. If it is missing or not an
                                // integer, the parse throws, the exception is swallowed and level
                                // stays 0. For example, "TaskDataWriteSuccess*,*42*,*2" reports
                                // task 42 with level 2, while "TaskDataWriteSuccess*,*42" reports
                                // level 0.
                                int level = 0;
                                try
                                {
                                    level = int.Parse(infoArray[2]);
                                }
                                catch (Exception)
                                { }

                                TaskCenter.Service.Helper.CallbackHelper.WriteTaskDataSuccess(infoArray[1], level);
                            }
                            else if (commandStr.Equals("ShowTaskCenter"))
                            {
                                ShowTaskCenter();
                            }
                            else if (commandStr.Equals("HideTaskCenter"))
                            {
                                HideTaskCenter();
                            }
                            else if (commandStr.Equals("CloseClient"))
                            {
                                CloseClient();
                            }
                        }
                        catch (Exception exp)
                        {
                            MessageBox.Show(exp.ToString());
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Catches errors outside the command branches, e.g. text made only of separators,
                // which leaves infoArray empty so infoArray[0] throws.
                MessageBox.Show(exp.ToString());
            }
        }

        private void CloseClient()
        {
            // Same shutdown as ServerExit: the tray icon is hidden on the UI thread, then the
            // process ends with exit code 0.
            Dispatcher.Invoke(new Action(() =>
            {
                _main.IconHide();
            }));

            Environment.Exit(0);
        }

        /// <summary>
        /// 批量添加任务
        /// </summary>
        /// <param name="taskListJson"></param>
        private void AddTaskList(string taskListJson)
        {
            CommonTools.Helper.LogHelper.WriteLog("批量添加任务：" + taskListJson);
            // The argument must be a JSON array of TaskInfo; an empty array adds nothing. Each
            // task is registered on its own with the same four CallbackHelper callbacks that
            // AddTask uses.
            List<TaskCenter.Data.Tasks.TaskInfo> taskList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TaskCenter.Data.Tasks.TaskInfo>>(taskListJson);

            //创建任务
            foreach (TaskCenter.Data.Tasks.TaskInfo item in taskList)
            {
                TaskCenter.Service.TaskCenterStoreManager.CreateInstance().AddTask(item,
                       TaskCenter.Service.Helper.CallbackHelper.TransferDataCallback,
                        TaskCenter.Service.Helper.CallbackHelper.TransferDataErrorCallback,
                        TaskCenter.Service.Helper.CallbackHelper.TransferTaskCallback,
                        TaskCenter.Service.Helper.CallbackHelper.TransferTaskErrorCallback);
            }
        }

        private void HideTaskCenter()
        {
            CommonTools.Helper.LogHelper.WriteLog("隐藏任务中心");
            // Visibility is changed only on the UI thread. Hidden keeps the window object alive so
            // ShowTaskCenter can bring it back, and the check makes a repeated command a no-op.
            Dispatcher.Invoke(new Action(() =>
            {
                if (_main.Visibility == Visibility.Visible)
                {
                    _main.Visibility = Visibility.Hidden;
                }
            }));
        }

        private void ShowTaskCenter()
        {
            CommonTools.Helper.LogHelper.WriteLog("显示任务中心");
            Dispatcher.Invoke(new Action(() =>
            {
                if (_main.Visibility != Visibility.Visible)
                {
                    _main.Visibility = Visibility.Visible;
                }
            }));
        }

        public void AddTask(string para)
        {
            CommonTools.Helper.LogHelper.WriteLog("添加任务：" + para);
            // The argument is a single TaskInfo as JSON. The store reports on it through the
            // CallbackHelper callbacks, not through the window's own transfer callbacks.
            TaskCenter.Data.Tasks.TaskInfo taskInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<TaskCenter.Data.Tasks.TaskInfo>(para);

            TaskCenter.Service.TaskCenterStoreManager.CreateInstance().AddTask(taskInfo,
                TaskCenter.Service.Helper.CallbackHelper.TransferDataCallback,
                 TaskCenter.Service.Helper.CallbackHelper.TransferDataErrorCallback,
                 TaskCenter.Service.Helper.CallbackHelper.TransferTaskCallback,
                 TaskCenter.Service.Helper.CallbackHelper.TransferTaskErrorCallback);
        }

        public void PauseTask(string taskId)
        {
            CommonTools.Helper.LogHelper.WriteLog("暂停任务：" + taskId);
            TaskCenter.Service.TaskCenterStoreManager.CreateInstance().PauseTask(taskId);
        }

        public void RestartTask(string taskId)
        {
            CommonTools.Helper.LogHelper.WriteLog("重启任务：" + taskId);

            TaskCenter.Service.TaskCenterStoreManager.CreateInstance().RestartTask(
            taskId,
                 null,
                 null);
        }

        public void DeleteTask(string taskId)
        {
            CommonTools.Helper.LogHelper.WriteLog("删除任务：" + taskId);
            TaskCenter.Service.TaskCenterStoreManager.CreateInstance().DeleteTask(taskId);
        }

        #region 处理异常相关

        /// <summary>
        /// 注册异常处理事件
        /// </summary>
        private void RegisterEvents()
        {
            // Covers three sources: faulted tasks whose exception was never observed, exceptions
            // on the UI dispatcher, and any remaining unhandled exception in the app domain. All
            // of them are passed to HandleException.
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            DispatcherUnhandledException += App_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        /// <summary>
        /// 当程序发送的异常未被捕获, 则会放到线程统一管理任务池里, 
        /// 在未被回收之前, 不会抛出 System.AppDomain.UnhandledException事件, 会直接异常崩溃
        /// </summary>
        private static void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            try
            {
                Exception err = e.Exception;
                if (err != null)
                {
                    HandleException(err);
                }
            }
            catch (Exception exp)
            {
                HandleException(exp);
            }
            finally
            {
                // Marking the exception observed in finally means the runtime's
                // unobserved-task-exception policy treats it as handled even if logging itself
                // fails.
                e.SetObserved();
            }
        }

        /// <summary>
        /// 当程序发生未捕获的异常时发生, 只捕获当前线程
        /// 类似Xamarin和Android中的AndroidEnvironment.UnhandledExceptionRaiser 事件,接收到错误必须退出
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject is typed as object, so a thrown value that is not an Exception
                // is not logged. This event cannot mark the error handled; it only gets a chance
                // to write the log.
                Exception err = e.ExceptionObject as Exception;
                if (err != null)
                {
                    HandleException(err);
                }
            }
            catch (Exception exp)
            {
                HandleException(exp);
            }
        }

        /// <summary>
        /// 捕获UI主线程的异常
        /// Application.Current.DispatcherUnhandledException 事件,不会让程序崩溃; System.AppDomain.UnhandledException事件,会直接异常崩溃
        /// 在抛出这个异常前, 会先抛出System.AppDomain.UnhandledException事件
        /// </summary>
        private static void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // After logging, the application keeps running instead of ending on a UI-thread
            // exception.
            try
            {
                HandleException(e.Exception);
            }
            catch (Exception exp)
            {
                HandleException(exp);
            }
            finally
            {
                //没有此句表示不捕获异常.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 统一错误处理函数
        /// </summary>
        private static void HandleException(Exception e)
        {
            // Writes one log entry per exception: Source, then "@@" and a line break, then the
            // stack trace, then "##" and a line break, then the message.
            CommonTools.Helper.LogHelper.WriteLog("程序异常：" + e.Source + "@@" + Environment.NewLine + e.StackTrace + "##" + Environment.NewLine + e.Message);
        }

        #endregion 处理异常相关
    }
}

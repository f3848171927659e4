/*
 * Hands out shared TaskCenterClientOneProcess, TaskCenterClient and TaskCenterServer instances,
 * held in static fields. The external-process client is checked before it is reused. When its
 * channel looks broken, every process named TaskCenter is killed and a new client is built, which
 * launches a fresh program. Arguments, callbacks included, matter only on the calls that actually
 * construct an instance; later calls return the stored object unchanged. Client callbacks live in
 * static lists, so each rebuild adds its callbacks next to those already registered.
 */
using FileServer.SDK.Config;
using IPCChannel;
using IPCChannel.Clinent;
using IPCChannel.Service;
using System;
using System.Diagnostics;

namespace TaskCenterAPI
{
    public class TaskCenterManager
    {
        /// <summary>
        /// Cleared and rebuilt by CreateClientInstance whenever its health check fails.
        /// </summary>
        private static TaskCenterClient _Singleton = null;
        private static object Singleton_Lock = new object();

        /// <summary>
        /// Set once by CreateMessageClientOneProcess; nothing in this class resets it.
        /// </summary>
        private static CenterClient.TaskCenterClientOneProcess _SingletonProcess = null;

        private static TaskCenterServer _SingletonServer = null;
        private static object SingletonServer_Lock = new object();


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="taskCenterPath">TaskCenter中的执行过程路径</param>
        /// <param name="defaultclientConfig">文件中心配置</param>
        /// <param name="token">进程用户的token，如果登陆配置文件设置为token登陆则不需要用户密码登陆，如果两者都有先token登陆，校验失败后使用配置文件登陆</param>
        /// <param name="fileFinish">文件上传完成后的回调函数</param>
        /// <param name="fileError">文件上传失败的回调函数</param>
        /// <param name="taskFinish">任务上传完成后的回调函数</param>
        /// <param name="taskError">任务上传失败后的回调函数</param>
        /// <param name="taskCance">任务取消后的回调函数</param>
        /// <param name="isShow">是否显示界面</param>
        public static CenterClient.TaskCenterClientOneProcess CreateMessageClientOneProcess(string taskCenterPath, ClientConfig defaultclientConfig = null,
                                                     string token = null,
                                                     Func<string, string, string, bool> fileFinish = null,
                                                     Func<string, string, string, bool> fileError = null,
                                                     Func<string, string, string, bool> taskFinish = null,
                                                     Func<string, string, string, bool> taskError = null,
                                                     Func<string, string, string, bool> taskCance = null, bool isShow = true)
        {
            // Only the first call's arguments are used; every later call returns the stored
            // instance.
            if (_SingletonProcess == null)
            {
                _SingletonProcess = new CenterClient.TaskCenterClientOneProcess(taskCenterPath, defaultclientConfig, token, fileFinish, fileError, taskFinish, taskError, taskCance, isShow);
            }

            return _SingletonProcess;
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="taskCenterPath">TaskCenter中的执行过程路径</param>
        /// <param name="defaultclientConfig">文件中心配置</param>
        /// <param name="token">进程用户的token，如果登陆配置文件设置为token登陆则不需要用户密码登陆，如果两者都有先token登陆，校验失败后使用配置文件登陆</param>
        /// <param name="fileFinish">文件上传完成后的回调函数</param>
        /// <param name="fileError">文件上传失败的回调函数</param>
        /// <param name="taskFinish">任务上传完成后的回调函数</param>
        /// <param name="taskError">任务上传失败后的回调函数</param>
        /// <param name="taskCance">任务取消后的回调函数</param>
        /// <param name="isShow">是否显示界面</param>
        ///<returns>创建一个单例模式的TaskCenterClient类的实例</returns>
        public static TaskCenterClient CreateClientInstance(string taskCenterPath, ClientConfig defaultclientConfig = null,
                                                     string token = null,
                                                     Func<string, string, string, bool> fileFinish = null,
                                                     Func<string, string, string, bool> fileError = null,
                                                     Func<string, string, string, bool> taskFinish = null,
                                                     Func<string, string, string, bool> taskError = null,
                                                     Func<string, string, string, bool> taskCance = null, bool isShow = true)
        {
            bool error = false;

            try
            {
                // Healthy means an instance exists and its remoting object returns a non-null
                // handler list. Any throw, for example from a null _remotingObject, also counts as
                // broken.
                error = _Singleton == null || _Singleton._remotingObject.GetServerEventList() == null;
            }
            catch (Exception)
            {
                error = true;
            }

            if (error)
            {
                _Singleton = null;
                try
                {
                    //结束可能存在的任务中心
                    var tasks = Process.GetProcessesByName("TaskCenter");
                    // Every process named TaskCenter is killed, including ones this client did not
                    // start. The try wraps the whole loop, so one failing Kill skips the remaining
                    // processes.
                    foreach (var task in tasks)
                    {
                        task.Kill();
                    }
                }
                catch (Exception)
                {
                }

                lock (Singleton_Lock)
                {
                    // A broken channel clears _Singleton above, so a new client is built here
                    // unless another thread has already built one.
                    if (_Singleton == null)
                    {
                        // Construction runs Init, which launches the executable unless a
                        // TaskCenter process is still found.
                        _Singleton = new TaskCenterClient(taskCenterPath, defaultclientConfig, token, fileFinish, fileError, taskFinish, taskError, taskCance, isShow);
                    }
                }
            }
            else
            {
                // A healthy channel with no TaskCenter process still gets a new client. It is
                // built outside the lock and replaces the stored one.
                var tasks = Process.GetProcessesByName("TaskCenter");
                if (tasks.Length <= 0)
                {
                    _Singleton = new TaskCenterClient(taskCenterPath, defaultclientConfig, token, fileFinish, fileError, taskFinish, taskError, taskCance, isShow);
                }
            }

            return _Singleton;

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <returns>创建一个单例模式的TaskCenterServer类的实例</returns>
        public static TaskCenterServer CreateServerInstance(IPCClinent iPCClinent = null)
        {
            // Double-checked lock. The outer test avoids taking the lock once the server exists.
            // The inner test stops a thread that waited on the lock from building a second server.
            if (_SingletonServer == null)
            {
                lock (SingletonServer_Lock)
                {
                    if (_SingletonServer == null)
                    {
                        // Always builds the one-process server, which takes its remoting object
                        // from OneProcessRemotingObject.
                        _SingletonServer = new TaskCenterServer(true);
                    }
                }
            }

            return _SingletonServer;
        }

    }
}

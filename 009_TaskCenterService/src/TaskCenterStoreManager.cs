/*
 * Hands out one lazily created TaskCenterStore shared by all callers, with a lock guarding its
 * creation.
 */
using FileServer.SDK.Config;
using System;
using TaskCenter.Service.Service;

namespace TaskCenter.Service
{
    /// <summary>
    /// 对象管理类
    /// </summary>
    public class TaskCenterStoreManager
    {
        private static TaskCenterStore _Singleton = null;
        private static object Singleton_Lock = new object();

        /// <summary>
        /// 创建单例
        /// </summary>
        public static TaskCenterStore CreateInstance(Action<object> taskCancelCallback = null, ClientConfig clientConfig = null, string token = null)
        {

            // The unlocked test skips the lock once the store exists, and the locked one stops two
            // threads from both building it; arguments given after the first creation are ignored.
            if (_Singleton == null)
            {
                lock (Singleton_Lock)
                {
                    if (_Singleton == null)
                    {
                        _Singleton = new TaskCenterStore(taskCancelCallback, clientConfig, token);
                    }
                }
            }
            return _Singleton;
        }
    }
}

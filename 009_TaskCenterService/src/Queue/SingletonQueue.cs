namespace TaskCenter.Queue
{
    /// <summary>
    /// The one job queue of the process: the first call creates it, later calls get the same queue
    /// whatever they ask for.
    /// </summary>
    public class SingletonQueue
    {
        private static QueueManager _Singleton = null;
        private static object Singleton_Lock = new object();

        /// <summary>
        /// 创建单例
        /// </summary>
        /// <param name="workerCount">任务并行数</param>
        /// <param name="capacity">最多等待的任务数</param>
        /// <param name="pause">每个任务结束后线程的间隔(毫秒)</param>
        public static QueueManager CreateInstance(int workerCount, int capacity, int pause)
        {
            if (_Singleton == null)
            {
                lock (Singleton_Lock)
                {
                    if (_Singleton == null)
                    {
                        _Singleton = new QueueManager(workerCount, capacity, pause);
                    }
                }
            }
            return _Singleton;
        }
    }
}

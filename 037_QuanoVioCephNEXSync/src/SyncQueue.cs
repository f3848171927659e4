/*
 * Runs two background loops, one for table data and one for files. On each pass, a loop pushes the
 * current time into its own concurrent queue and then drains that queue, raising
 * ProcessDataFunction or ProcessFileFunction for the queued times. Callers get the single instance
 * from GetInstance, subscribe handlers and call Start to launch both threads; EnqueueForData and
 * EnqueueForFile add extra times. Each loop keeps a last-run stamp, and a queued time reaches the
 * handler only if it is later than that stamp. The queues, stamps and intervals are static.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace QuanoVio.CephNEX.Sync
{
    public class SyncQueue
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 队列里同步数据库表的最后一次执行时间
        /// </summary>
        private static DateTime SyncDateTimeForData = DateTime.MinValue;

        /// <summary>
        /// 存储用户需要同步数据库表的队列变量
        /// </summary>
        private static readonly ConcurrentQueue<DateTime> listQueueForData = new ConcurrentQueue<DateTime>();

        /// <summary>
        /// 队列里同步数据库表的执行间隔
        /// </summary>
        public static int SyncIntervalForData = 10000;

        /// <summary>
        /// 队列里同步文件的最后一次执行时间
        /// </summary>
        private static DateTime SyncDateTimeForFile = DateTime.MinValue;

        /// <summary>
        /// 存储用户需要同步文件队列变量
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentQueue<DateTime> listQueueForFile = new System.Collections.Concurrent.ConcurrentQueue<DateTime>();

        /// <summary>
        /// 队列里同步文件的执执间隔
        /// </summary>
        public static int SyncIntervalForFile = 10000;

        /// <summary>
        /// 队列里开始处理同步数据库表事件的方法前置声明
        /// </summary>
        public event Action<DateTime> ProcessDataFunction;

        /// <summary>
        /// 队列里开始处理同步文件事件的方法前置声明
        /// </summary>
        public event Action<DateTime> ProcessFileFunction;

        /// <summary>
        /// 将SyncQueue类定义成单例类
        /// </summary>
        private SyncQueue() {;}

        /// <summary>
        /// The CLR runs this nested class's static initializer once, on first access from
        /// GetInstance, so the instance is created lazily and only once even with concurrent
        /// callers.
        /// </summary>
        private static class SingletonInstance
        {
            //静态初始化才是启用多线程的关键
            public static SyncQueue INSTANCE = new SyncQueue();
        }

        public static SyncQueue GetInstance()
        {
            return SingletonInstance.INSTANCE;
        }

        /// <summary>
        /// 启动队列的两个线程
        /// </summary>
        public void Start()
        {
            // Each call to Start creates a new pair of threads whose loops never exit.
            // IsBackground lets the process end while they are still running.
            Thread listThreadForData = new Thread(new ThreadStart(ThreadStartForData));
            listThreadForData.IsBackground = true;
            listThreadForData.Start();

            Thread listThreadForFile = new Thread(new ThreadStart(ThreadStartForFile));
            listThreadForFile.IsBackground = true;
            listThreadForFile.Start();
        }

        /// <summary>
        /// 入队方法
        /// </summary>
        public void EnqueueForData(DateTime item)
        {
            // A time queued here is seen on the data thread's next drain, at most about
            // SyncIntervalForData ms later, and only causes a handler call if it is later than the
            // last-run stamp.
            listQueueForData.Enqueue(item);
        }

        /// <summary>
        /// 入队方法
        /// </summary>
        public void EnqueueForFile(DateTime item)
        {
            listQueueForFile.Enqueue(item);
        }

        /// <summary>
        /// 队列启动数据库表同步的方法
        /// </summary>
        private void ThreadStartForData()
        {
            while (true)
            {
                logger.Info("ThreadStartForData方法在执行循环操作");
                try
                {
                    // A tick is queued on every pass, so with the default 10000 ms interval the
                    // handler runs about every 10 s even if nobody calls EnqueueForData.
                    listQueueForData.Enqueue(DateTime.Now);
                    ScanQueueData();
                }
                catch (Exception ex)
                {
                    logger.Error("ThreadStartForData方法出现异常，具体为：" + ex.Message);
                    System.Console.WriteLine(ex.Message);
                }
                // The sleep comes after the scan, so the real period is the interval plus the time
                // the handlers take.
                Thread.Sleep(SyncIntervalForData);
            }
        }

        /// <summary>
        /// 队列启动同步文件的方法
        /// </summary>
        private void ThreadStartForFile()
        {
            
            while(true)
            {
                try
                {
                    listQueueForFile.Enqueue(DateTime.Now);
                    ScanQueueFile();
                }
                catch (Exception ex)
                {
                    // Unlike the data loop, this loop only writes the message to the console and
                    // does not log it.
                    System.Console.WriteLine(ex.Message);
                }
                Thread.Sleep(SyncIntervalForFile);
            }
        }

        /// <summary>
        /// 扫描队列，若存在则需要执行数据库表的同步线程
        /// </summary>
        private void ScanQueueData()
        {
            while(listQueueForData.Count > 0 )//只要队列里出现同步数据库表的定时操作，就Invoke一次增删查改数据库表方法
            {
                DateTime time;
                if(listQueueForData.TryDequeue(out time))
                {
                    try
                    {
                        // Example: a caller queues 09:59:59 and the thread then queues 10:00:00.
                        // The first item beats MinValue, sets the stamp to about 10:00:00.01 and
                        // invokes the handler. The second item is not later than the stamp and is
                        // dropped, so the batch gives one call.
                        if(time > SyncDateTimeForData)
                        {
                            // The stamp is taken before the handler runs, so times queued before
                            // the handler starts are dropped.
                            SyncDateTimeForData = DateTime.Now;
                            ProcessDataFunction.Invoke(time);
                        }
                        
                    }
                    catch(Exception ex)
                    {
                        // This catch is per item, so a failing handler does not stop the rest of
                        // the queue from draining.
                        System.Console.WriteLine(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 扫描队列，若存在则需要执行文件的同步线程
        /// </summary>
        private void ScanQueueFile()
        {

            while (listQueueForFile.Count > 0)//只要队列里出现同步文件的定时操作，就Invoke一次进行文件增删改查的方法
            {
                DateTime time;
                if (listQueueForFile.TryDequeue(out time))
                {
                    try
                    {
                        // Same rule as in ScanQueueData, applied against the file stamp.
                        if(time > SyncDateTimeForFile)
                        {
                            SyncDateTimeForFile = DateTime.Now;
                            ProcessFileFunction.Invoke(time);
                        }
                       
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.Message);
                    }
                }
            }
        }
    }

}

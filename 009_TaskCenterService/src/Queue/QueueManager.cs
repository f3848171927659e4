using CommonTools.Helper;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace TaskCenter.Queue
{
    /// <summary>
    /// A job queue worked by a fixed number of background threads: jobs start in the order they
    /// are added, at most workerCount at a time. Adding blocks while capacity jobs are waiting.
    /// </summary>
    public class QueueManager
    {
        private readonly BlockingCollection<Job> _jobs;
        private readonly int _pause;

        /// <param name="workerCount">任务并行数</param>
        /// <param name="capacity">最多等待的任务数</param>
        /// <param name="pause">每个任务结束后线程的间隔(毫秒)</param>
        public QueueManager(int workerCount, int capacity, int pause)
        {
            _jobs = new BlockingCollection<Job>(capacity);
            _pause = pause;
            for (int i = 0; i < workerCount; i++)
            {
                new Thread(Work) { IsBackground = true, Name = "TaskCenter.Queue" + i }.Start();
            }
        }

        /// <summary>
        /// 添加任务
        /// </summary>
        public void AddJob(Job job)
        {
            _jobs.Add(job);
        }

        private void Work()
        {
            foreach (Job job in _jobs.GetConsumingEnumerable())
            {
                try
                {
                    job.Run().GetAwaiter().GetResult();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("任务执行异常 任务id" + job.Id, ex.ToString());
                }
                Thread.Sleep(_pause);
            }
        }
    }
}

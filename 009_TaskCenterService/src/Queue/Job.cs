using System;
using System.Threading.Tasks;

namespace TaskCenter.Queue
{
    /// <summary>
    /// One piece of work for a QueueManager, run once by one of its workers.
    /// </summary>
    public class Job
    {
        private readonly Func<Task> _action;

        /// <summary>
        /// 任务id
        /// </summary>
        public string Id { get; }

        public Job(Func<Task> action, string id)
        {
            _action = action;
            Id = id;
        }

        protected Job(string id)
        {
            Id = id;
        }

        /// <summary>
        /// 执行任务
        /// </summary>
        public virtual Task Run()
        {
            return _action();
        }
    }
}

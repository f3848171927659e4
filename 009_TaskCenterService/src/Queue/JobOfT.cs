using System;
using System.Threading.Tasks;

namespace TaskCenter.Queue
{
    /// <summary>
    /// A job that works on one data item, then calls its completion callback, also when the work
    /// threw.
    /// </summary>
    public class Job<T> : Job
    {
        private readonly T _data;
        private readonly Action<T> _action;
        private readonly Action<Job> _completed;

        public Job(T data, Action<T> action, Action<Job> completed, string id) : base(id)
        {
            _data = data;
            _action = action;
            _completed = completed;
        }

        public override Task Run()
        {
            try
            {
                _action(_data);
            }
            finally
            {
                _completed?.Invoke(this);
            }
            return Task.CompletedTask;
        }
    }
}

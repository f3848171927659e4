/*
 * Lazily creates one shared TaskListData. The field is checked again under a lock before the
 * instance is created, so concurrent first calls return the same object.
 */
namespace TaskCenter.Entities
{
    public static class TaskManager
    {
        private static TaskListData _Singleton = null;
        private static object Singleton_Lock = new object();

        public static TaskListData CreateInstance()
        {
            if (_Singleton == null)
            {
                lock (Singleton_Lock)
                {
                    if (_Singleton == null)
                    {
                        _Singleton = new TaskListData();
                    }
                }
            }
            return _Singleton;
        }
    }
}

using System;
using TaskCenter.Data.Tasks;

namespace TaskCenter.Service.IService
{
    /// <summary>
    /// Contract for the task store. Tasks are found by id after they are added, and the callbacks
    /// are supplied when a task is added or restarted.
    /// </summary>
    public interface ITaskCenterStore
    {
        /// <summary>
        /// 添加一个任务
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <param name="fileCallBack"></param>
        /// <param name="fileErrorCallBack"></param>
        /// <param name="taskCallBack"></param>
        /// <param name="taskErrorCallBack"></param>
        void AddTask(TaskInfo taskInfo, Action<long, long, object,object> fileCallBack = null, Action<long, long, object, object> fileErrorCallBack = null, Action<object> taskCallBack = null, Action<object> taskErrorCallBack = null);

        /// <summary>
        /// 暂停一个任务
        /// </summary>
        /// <param name="taskId"></param>
        void PauseTask(string taskId);

        /// <summary>
        /// 重新启动一个任务
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="fileCallBack"></param>
        /// <param name="taskCallBack"></param>
        void RestartTask(string taskId, Action<long, long, object ,object> fileCallBack = null, Action<object> taskCallBack = null); 

        /// <summary>
        /// 删除一个任务
        /// </summary>
        /// <param name="taskId"></param>
        void DeleteTask(string taskId);

        /// <summary>
        /// 获得指定任务id的任务
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        TaskInfo GetTask(string taskId);
        /// <summary>
        /// 设置任务优先执行
        /// </summary>
        /// <param name="taskId"></param>
        void PriorityTask(string taskId);

    }
}

using System.Collections.Generic;
using TaskCenter.Data.Tasks;

namespace TaskCenterAPI.ICenterClient
{
    /// <summary>
    /// Shared command surface for the process-based and in-process clients; both encode commands as
    /// "/cmd:Name*,*args".
    /// </summary>
    public interface ITaskCenterClient
    {
        /// <summary>
        /// 创建新的任务
        /// </summary>
        void AddTask(TaskInfo tasks);
        /// <summary>
        /// 批量创建任务
        /// </summary>
        /// <param name="tasks"></param>
        void AddTask(List<TaskInfo> tasks);
        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="taskId">任务Id</param>
        void DeleteTask(string taskId);
        /// <summary>
        /// 暂停任务
        /// </summary>
        /// <param name="taskId">任务Id</param>
        void PauseTask(string taskId);
        /// <summary>
        /// 重启任务
        /// </summary>
        /// <param name="taskId">任务Id</param>
        void RestartTask(string taskId);
        /// <summary>
        /// 数据库写入
        /// </summary>
        /// <param name="taskId">任务Id</param>
        /// <param name="status"> 1 成功 0 取消</param>
        void TaskDataWriteSuccess(string taskId, int status);
        /// <summary>
        /// 展示任务中心
        /// </summary>
        void ShowTaskCenter();
        /// <summary>
        /// 隐藏任务中心
        /// </summary>
        void HideTaskCenter();
        /// <summary>
        /// 关闭任务中心
        /// </summary>
        void CloseClient();
        /// <summary>
        /// 接收子进程命令
        /// </summary>
        /// <param name="info"></param>
        /// <param name="toName"></param>
        void ClientToServer(object info, string toName);

        /// <summary>
        /// 发送到客户端
        /// </summary>
        /// <param name="info">接收的数据对象</param>
        /// <param name="toName">客户端名称</param>
        void SendToClient(object info, string toName);
        /// <summary>
        /// 服务器执行命令
        /// </summary>
        /// <param name="info"></param>
        /// <param name="toname"></param>
        void CommandExec(object info, string toname);
    }
}

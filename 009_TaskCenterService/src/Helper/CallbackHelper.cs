/*
 * Turns transfer and task events into text commands sent to a remote server, plus one pass-through
 * that marks written task data in the store. Each callback serializes the node or task object to
 * JSON with reference loops ignored, reads its Transmit key, and builds a command of four fields
 * joined by "*,*": the command name, the client name from the server instance, the JSON, and the
 * key. The command goes to ToServer with the "TaskCenter" target, and when the remoting object is
 * null the null-conditional call sends nothing. Completion callbacks send only for the 已完成 status,
 * while the error and cancel callbacks send without checking status.
 */
using System;
using Newtonsoft.Json;
using TaskCenter.Data.Tasks;
using TaskCenterAPI;

namespace TaskCenter.Service.Helper
{
    /// <summary>
    /// 此类用于任务回调相关帮助方法
    /// </summary>
    public class CallbackHelper
    {
        /// <summary>
        /// 写入任务数据成功
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="status"></param>
        public static void WriteTaskDataSuccess(string taskId,int status)
        {
            // The null-conditional skips the call when CreateInstance returns null, so the status
            // is dropped without an error.
            TaskCenterStoreManager.CreateInstance()?.WriteTaskDataSuccess(taskId, status);
        }

        /// <summary>
        /// 文件数据回调
        /// </summary>
        /// <param name="transferredBytes"></param>
        /// <param name="totalBytes"></param>
        /// <param name="task"></param>
        /// <param name="file"></param>
        public static void TransferDataCallback(long transferredBytes, long totalBytes, object task,object file)
        {
            // Reference loops are ignored so object graphs that point back to a parent are
            // serialized instead of making Json.NET throw.
            string nodeInfo = JsonConvert.SerializeObject(file,new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
            NodeInfo node = (NodeInfo)file;
            string uploadKey = node.Transmit;
            // Progress updates for nodes that are not yet 已完成 fall through without sending
            // anything.
            if (node.NodeStatus == Data.Enum.TaskInfoStatus.已完成)
            {
                // Example: client name "A", JSON {"x":1} and key "k" give
                // "/cmd:FileCompleted*,*A*,*{"x":1}*,*k".
                string cmd = "/cmd:FileCompleted*,*" + TaskCenterManager.CreateServerInstance()._clientName + "*,*" + nodeInfo + "*,*" + uploadKey;
                TaskCenterManager.CreateServerInstance()?._remotingObject?.ToServer(cmd, "TaskCenter");
            }
        }

        /// <summary>
        /// 文件传输失败回调
        /// </summary>
        /// <param name="transferredBytes"></param>
        /// <param name="totalBytes"></param>
        /// <param name="task"></param>
        /// <param name="file"></param>
        public static void TransferDataErrorCallback(long transferredBytes, long totalBytes, object task, object file)
        {
            string uploadKey = ((NodeInfo)file).Transmit;
            string nodeInfo = JsonConvert.SerializeObject(file, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
            // Sent whatever the node status is, with the same four-field layout as FileCompleted.
            string cmd = "/cmd:FileError*,*" + TaskCenterManager.CreateServerInstance()._clientName + "*,*" + nodeInfo + "*,*" + uploadKey;
            TaskCenterManager.CreateServerInstance()?._remotingObject?.ToServer(cmd, "TaskCenter");
        }

        /// <summary>
        /// 任务回调  
        /// </summary>
        /// <param name="task"></param>
        public static void TransferTaskCallback(object task)
        {
            string taskInfo = JsonConvert.SerializeObject(task, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
            TaskInfo taskinfo = (TaskInfo)task;
            string taskUploadkey = taskinfo.Transmit;
            CommonTools.Helper.LogHelper.WriteLog("任务更新开始 任务id" + taskinfo.TaskId);
            if (taskinfo.TaskStatus == Data.Enum.TaskInfoStatus.已完成)
            {
                CommonTools.Helper.LogHelper.WriteLog("任务更新开始发送 任务id" + taskinfo.TaskId);
                string cmd = "/cmd:TaskCompleted*,*" + TaskCenterManager.CreateServerInstance()._clientName + "*,*" + taskInfo + "*,*" + taskUploadkey;
                TaskCenterManager.CreateServerInstance()?._remotingObject?.ToServer(cmd, "TaskCenter");
                // The send above is skipped when the remoting object is null, so this check only
                // decides which log line records the outcome.
                if (TaskCenterManager.CreateServerInstance()._remotingObject == null)
                {
                    CommonTools.Helper.LogHelper.WriteLog("远程对象为空 任务id" + taskinfo.TaskId);
                    return;
                }
                CommonTools.Helper.LogHelper.WriteLog("任务更新发送完成 任务id" + taskinfo.TaskId);
            }
        }

        /// <summary>
        /// 任务失败回调  
        /// </summary>
        /// <param name="task"></param>
        public static void TransferTaskErrorCallback(object task)
        {
            string uploadKey = ((TaskInfo)task).Transmit;

            //序列化任务信息
            string fileDataInfo = JsonConvert.SerializeObject(task, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });

            // The task JSON goes in the third field and Transmit in the fourth, the same layout as
            // TaskCompleted.
            string cmd = "/cmd:TaskError*,*" + TaskCenterManager.CreateServerInstance()._clientName + "*,*" + fileDataInfo + "*,*" + uploadKey;
            TaskCenterManager.CreateServerInstance()?._remotingObject?.ToServer(cmd, "TaskCenter");
        }

        /// <summary>
        /// 任务取消回调  
        /// </summary>
        /// <param name="task"></param>
        public static void TaskCancelCallback(object task)
        {
            string uploadKey = ((TaskInfo)task).Transmit;

            //序列化任务信息
            string fileDataInfo = JsonConvert.SerializeObject(task, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });

            // Same layout as TaskError, differing only in the command name.
            string cmd = "/cmd:TaskCancel*,*" + TaskCenterManager.CreateServerInstance()._clientName + "*,*" + fileDataInfo + "*,*" + uploadKey;
            TaskCenterManager.CreateServerInstance()?._remotingObject?.ToServer(cmd, "TaskCenter");
        }
    }
}

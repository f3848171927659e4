/*
 * Registers an IPC client with TaskCenterManager as its server instance. The client is built from
 * caller-supplied callbacks for server messages and server exit, plus the channel and client
 * names.
 */
using CommonTools.Helper;
using IPCChannel.Clinent;
using System;
using TaskCenterAPI;

namespace TaskCenter.Helper
{
    public class MessageHelper
    {
        public static void MessageHelperAsync(Action<object, string> serverToClient, Action<string> serverExit, string channelserver, string clientname)
        {
            TaskCenterManager.CreateServerInstance(new IPCClinent(serverToClient, serverExit, channelserver, clientname, "IPC"));
        }
        private void ServerToClient(object info, string toName)
        {
            // Logs the message text; a null info throws here.
            LogHelper.WriteLog("接收到服务端消息：" + info.ToString());
        }
    }
}

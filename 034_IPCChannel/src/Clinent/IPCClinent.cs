/*
 * Connects a client to a RemotingObject and passes messages the server raises on to the caller's
 * serverToClient callback. The first constructor registers a local-only TCP client channel once
 * per name, gets a proxy for the server URL, routes the proxy's ServerToClient event through a
 * SwapObject into serverToClient, and then logs in under clientname. The second constructor skips
 * the network entirely. It attaches the same relay to the process-wide shared object, so it only
 * reaches a server built in the same process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;

namespace IPCChannel.Clinent
{
    public class IPCClinent
    {
        //业务端向服务端发送请求的业务对象
        public RemotingObject _remotingObjectc;
        //客户端名字
        public string ClientName;
        //将客户端发的信息整理给客户端
        public Action<object, string> _serverToClient;
        public Action<string> _serverExit;
        //服务端地址
        public string _channelserver;
        //客户端 发送给服务端的名字
        public string _clientname;

        public string _defultName;

        /// <summary>
        /// 模拟客户端
        /// </summary>
        public IPCClinent(Action<object, string> serverToClient, Action<string> serverExit, string channelserver, string clientname, string defultName = "IPC")
        {
            _serverToClient = serverToClient;
            ClientName = defultName;
            _serverExit = serverExit;
            _channelserver = channelserver;
            _clientname = clientname;
            _defultName = defultName;

            #region 创建通道
            BinaryServerFormatterSinkProvider serverSideFormatter = new BinaryServerFormatterSinkProvider();
            BinaryClientFormatterSinkProvider clientSideFormatter = new BinaryClientFormatterSinkProvider();
            serverSideFormatter.TypeFilterLevel = TypeFilterLevel.Full;
            IDictionary dic = new Dictionary<string, string>();

            // Port 0 lets the system pick any free port for the callback side of the channel, and
            // rejectRemoteRequests limits the channel to local connections.
            dic["name"] = defultName + ".ClientTcp";
            dic["port"] = "0";
            dic["rejectRemoteRequests"] = "true";
            // Channel names must be unique per application domain, so a second client with the
            // same defultName reuses the channel that is already registered.
            if (ChannelServices.GetChannel(defultName + ".ClientTcp") == null)
            {
                ChannelServices.RegisterChannel(new TcpChannel(dic, clientSideFormatter, serverSideFormatter), false);
            }
            #endregion 创建通道

            #region 创建对象
            // Only a proxy is built here, and no connection is made until the first remote call,
            // ToLogin below.
            _remotingObjectc = (RemotingObject)Activator.GetObject(typeof(IRemotingObject), channelserver);

            SwapObject swapObject = new SwapObject();

            // The handlers are attached before ToLogin, so the callback is already in place by the
            // time the server learns of this client.
            _remotingObjectc.ServerToClient += new ReceiveHandler(swapObject.ToClient);
            swapObject.SwapServerToClient += (info, toName) => { serverToClient.Invoke(info, toName); };

            _remotingObjectc.ToLogin(clientname);
            #endregion 创建对象
        }

        /// <summary>
        /// 模拟客户端
        /// </summary>
        public IPCClinent(Action<object, string> serverToClient, Action<string> serverExit)
        {
            _serverToClient = serverToClient;
            _serverExit = serverExit;
            _remotingObjectc = OneProcessRemotingObject.GetRemotingObject;
            SwapObject swapObject = new SwapObject();

            _remotingObjectc.ServerToClient += new ReceiveHandler(swapObject.ToClient);
            swapObject.SwapServerToClient += (info, toName) => { serverToClient.Invoke(info, toName); };
        }
    }
}

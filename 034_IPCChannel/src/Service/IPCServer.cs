/*
 * Hosts the RemotingObject that clients talk to and passes its ClientToServer, Login and Exit
 * events to the caller's delegates. The main constructor registers a local-only TCP server channel
 * on a free port found from defultPoint. It publishes a new RemotingObject under a URI built from
 * defultName and the process id, and stores the resulting URLs in _serverAddress for clients to
 * connect to. If the named channel is already registered, it only rebuilds that address and takes
 * a proxy for the object. The isOneProcess constructor uses the shared in-process object instead
 * of any channel.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using CommonTools.Win32;

namespace IPCChannel.Service
{
    public class IPCServer
    {
        //服务端地址
        public string _serverAddress;
        //底层系统
        private TcpChannel _channel;
        //远程对象
        public RemotingObject _remotingObject;
        //事件触发委托
        public Action<object, string> _clientToServer;
        public Action<string> _login;
        public Action<string> _exit;

        /// <summary>
        /// The free-port search starts from _defultPoint, so this is not necessarily the port that
        /// is bound.
        /// </summary>
        public int _defultPoint;
        public string _defultName;

        public IPCServer(Action<object, string> clientToServer, Action<string> login, Action<string> exit, int defultPoint = 8002, string defultName = "IPC")
        {
            try
            {
                _clientToServer = clientToServer;
                _login = login;
                _exit = exit;
                _defultPoint = defultPoint;
                _defultName = defultName;
                // Guards against registering a second channel with the same name in this
                // application domain, which the remoting runtime rejects.
                if (ChannelServices.GetChannel(defultName + ".ServerTcp") == null)
                {
                    #region 创建通道
                    //BinaryServerFormatterSinkProvider类的释义：https://msdn.microsoft.com/en-us/library/system.runtime.remoting.channels.binaryserverformattersinkprovider(v=vs.110).aspx
                    BinaryServerFormatterSinkProvider serverSideFormatter = new BinaryServerFormatterSinkProvider();
                    //BinaryClientFormatterSinkProvider类的释义：https://msdn.microsoft.com/en-us/library/system.runtime.remoting.channels.binaryclientformattersinkprovider(v=vs.110).aspx
                    BinaryClientFormatterSinkProvider clientSideFormatter = new BinaryClientFormatterSinkProvider();
                    //TypeFilterLevel类的释义：https://msdn.microsoft.com/en-us/library/system.runtime.serialization.formatters.typefilterlevel(v=vs.110).aspx
                    serverSideFormatter.TypeFilterLevel = TypeFilterLevel.Full;
                    IDictionary dic = new Dictionary<string, string>();
                    // The search runs twice, the second time starting from the first result, and
                    // only the second result becomes the channel's port.
                    int _serverintPort = PortHelper.FindNextAvailableTCPPort(defultPoint);
                    string _serverstrPort = string.Format($"{PortHelper.FindNextAvailableTCPPort(_serverintPort)}");
                    dic["name"] = defultName + ".ServerTcp";
                    dic["port"] = _serverstrPort;
                    dic["rejectRemoteRequests"] = "true";

                    //通道创建完了可以被注册为可解码的注册通道,例如：RegisterChannel、RegisterChannels等。
                    //TcpChannel类的释义：https://msdn.microsoft.com/en-us/library/system.runtime.remoting.channels.tcp.tcpchannel(v=vs.110).aspx
                    _channel = new TcpChannel(dic, clientSideFormatter, serverSideFormatter);
                    //ChannelServices是具有静态公司的类的方法据说用于控制声明“通道的生命周期”.
                    //RegisterChannel类的释义：https://msdn.microsoft.com/en-us/library/system.runtime.remoting.channels.channelservices.registerchannel(v=vs.110).aspx
                    ChannelServices.RegisterChannel(_channel, false);
                    #endregion 创建通道

                    #region 创建对象
                    int ProcessId = Process.GetCurrentProcess().Id;
                    // For example, defultName "IPC" in process 4120 gives the URI "IPC.4120", so
                    // each process publishes its own object.
                    string _url = string.Format("{0}.{1}", defultName, ProcessId);

                    _remotingObject = new RemotingObject();
                    RemotingServices.Marshal(_remotingObject, _url); //公开远程对象
                    // GetUrlsForUri returns one tcp URL for each address the channel listens on,
                    // and they are joined with commas into _serverAddress.
                    string address = string.Join(",", _channel.GetUrlsForUri(_url));
                    _serverAddress = address;
                    // Each event is wrapped in a lambda that calls the delegate passed to the
                    // constructor, so later changes to the public fields do not change who
                    // receives the calls.
                    _remotingObject.ClientToServer += (a, b) => { clientToServer.Invoke(a, b); };
                    _remotingObject.Login += (a) => { login.Invoke(a); };
                    _remotingObject.Exit += (a) => { exit.Invoke(a); };
                    #endregion 创建对象
                }
                else
                {
                    //获得本地的通道
                    _channel = ChannelServices.GetChannel(defultName + ".ServerTcp") as TcpChannel;
                    // The address is rebuilt the same way as in the branch above, so it only
                    // points to an object if this same process published it.
                    int ProcessId = Process.GetCurrentProcess().Id;
                    string _url = string.Format("{0}.{1}", defultName, ProcessId);
                    string address = string.Join(",", _channel.GetUrlsForUri(_url));
                    _serverAddress = address;
                    _remotingObject = (RemotingObject)Activator.GetObject(typeof(RemotingObject), address);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IPCServer(Action<object, string> clientToServer, Action<string> login, Action<string> exit, bool isOneProcess)
        {
            try
            {
                _clientToServer = clientToServer;
                _login = login;
                _exit = exit;
                // All servers and clients in the process built this way share one object, so the
                // handlers added here stay attached alongside those of any earlier server.
                _remotingObject = OneProcessRemotingObject.GetRemotingObject;
                _remotingObject.ClientToServer += (a, b) => { clientToServer.Invoke(a, b); };
                _remotingObject.Login += (a) => { login.Invoke(a); };
                _remotingObject.Exit += (a) => { exit.Invoke(a); };
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}

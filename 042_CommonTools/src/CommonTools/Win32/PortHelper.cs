using System.Net;
using System.Net.Sockets;

namespace CommonTools.Win32
{
    /// <summary>
    /// 端口帮助类
    /// </summary>
    public class PortHelper
    {
        /// <summary>
        /// 从指定端口起查找下一个可用的TCP端口（含该端口），找不到时返回-1
        /// </summary>
        public static int FindNextAvailableTCPPort(int startPort)
        {
            for (int port = startPort; port <= IPEndPoint.MaxPort; port++)
            {
                var listener = new TcpListener(IPAddress.Loopback, port);
                try
                {
                    listener.Start();
                    return port;
                }
                catch (SocketException)
                {
                }
                finally
                {
                    listener.Stop();
                }
            }
            return -1;
        }
    }
}

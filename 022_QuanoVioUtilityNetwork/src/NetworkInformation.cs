/*
 * Offers two yes/no connectivity checks: a P/Invoke call into the Windows wininet library for the
 * system's connected state, and a single ICMP echo to a given host.
 */
using System.Runtime.InteropServices;

namespace QuanoVio.Utility.Network
{
    public static class NetworkInformation
    {
        /// <summary>
        /// 检测网络连接状态函数
        /// </summary>
        [DllImport("wininet")]
        public extern static bool InternetGetConnectedState(out int conState, int reserved);
        /// <summary>
        /// 网络Ping
        /// </summary>
        public static bool Ping(string ip)
        {
            bool state = false;
            System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping();
            // Any status other than Success, such as a timeout, gives false, while errors like an
            // unresolvable host throw from Send instead.
            if (p.Send(ip).Status == System.Net.NetworkInformation.IPStatus.Success)
            {
                state = true;
            }
            else
            {
                state = false;
            }
            return state;
        }
        /// <summary>
        /// 获取网络连接状态函数
        /// </summary>
        public static bool GetInternetConnectedState(out int conState)
        {
            // The reserved argument is always passed as 0.
            return InternetGetConnectedState(out conState, 0);
        }
    }
}

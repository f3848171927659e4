using System.Net.NetworkInformation;

namespace QuanoVio.CephPro.Utility
{
    /// <summary>
    /// 本机网络连接状态
    /// </summary>
    public class InternetConnetedStatusHelper
    {
        /// <summary>
        /// 本机是否有可用的网络连接（有一个非回环的网卡处于连接状态）
        /// </summary>
        public static bool LocalConnectionStatus()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}

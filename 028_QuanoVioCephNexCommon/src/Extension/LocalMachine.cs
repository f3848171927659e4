/*
 * Exposes the host name, IPv4 addresses and a MAC address of the running machine through one
 * shared instance that is created on first use. GetInstance builds that instance once under a
 * lock. Mac caches its first non-empty result in the instance, while HostName, IpAddress and
 * AllIpAddress query DNS again on every read.
 */
using System;
using System.Management;
using System.Net;
using System.Linq;
namespace QuanoVio.CephNex.Common.Extension;

/// <summary>
/// 本机设备相关
/// </summary>
public class LocalMachine
{
    private LocalMachine() { }//构造函数为成员私有化，防止外部实例

    private static LocalMachine instance = null;
    private static readonly object obj = new object();
    /// <summary>
    /// Holds the cached MAC text. It stays empty until a lookup finds an adapter, so an empty
    /// result makes the next read run the lookup again.
    /// </summary>
    private string mac = string.Empty;



    /// <summary>
    /// 取本机macd地址
    /// </summary>
    public string Mac
    {
        get
        {
            if (string.IsNullOrEmpty(mac) == true)
            {
                try
                {
                // The WMI query runs over adapter configurations and stops at the first adapter
                // that is IP-enabled. Its colon-separated hex pairs are stored with the colons
                // removed.
                ManagementClass managerClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection managerCollection = managerClass.GetInstances();
                foreach (ManagementObject managerObj in managerCollection)
                {
                    //IPEnabled属性为true则表示是启用的网卡
                    if ((bool)managerObj["IPEnabled"] == true)
                    {
                        mac = managerObj["MacAddress"].ToString().Replace(":", "");
                        break;
                    }
                }                
                }
                catch (NotImplementedException)
                {
                    // No WMI (Mono): the first adapter that is up, in the same form.
                    mac = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                        .Where(n => n.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up && n.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                        .Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault() ?? string.Empty;
                }
            }
            return mac;
        }
    }

    /// <summary>
    /// 单例
    /// </summary>
    public static LocalMachine GetInstance
    {
        get
        {
            if (instance == null)//由于多线程环境下并发容易产生异常，双重检查锁定模式
            {
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new LocalMachine();
                    }
                }
            }
            return instance;
        }
    }

    /// <summary>
    /// 获取当前机器的主机名
    /// </summary>
    public string HostName
    {
        get
        {
            return Dns.GetHostName();
        }
    }

    /// <summary>
    /// 获取当前机器的IP
    /// </summary>
    public string IpAddress
    {
        get
        {
            // Resolves this machine's own host name and uses the first IPv4 entry in the returned
            // list. When the list holds only IPv6 entries, an empty string comes back.
            IPHostEntry ipHost = Dns.GetHostEntry(HostName);
            for (int i = 0; i < ipHost.AddressList.Length; i++)
            {
                if (ipHost.AddressList[i].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    return ipHost.AddressList[i].ToString();
                }
            }
            return string.Empty;
        }
    }

    //获取机器所有IP地址
    public string AllIpAddress
    {
        get {
            IPHostEntry ipHost = Dns.GetHostEntry(HostName);
            if (ipHost?.AddressList?.Length > 0)
            { 
                // Only IPv4 entries are joined, separated by commas. If every address is IPv6,
                // joining the empty list gives an empty string.
                return string.Join(",", ipHost.AddressList.Where(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).ToList());
            }
            return string.Empty;
        }
    }
}

/*
 * Gets the current time from the network and writes it to the Windows local clock.
 * SetLocalDateTime copies a DateTime field by field into a struct laid out like Win32 SYSTEMTIME
 * and calls kernel32 SetLocalTime. SetLocalDateTimeFromNet feeds it a time fetched by an HTTP GET.
 * GetInternetTime instead reads a text reply over TCP port 13 and only returns the parsed time.
 * Both network readers add the measured request time to the server's value before using it.
 */
using NLog;
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Net;
namespace QuanoVio.CephNex.Common.DateTimeHelpers
{
    /// <summary>
    /// C# 修改操作系统时间(包括时区) DateTimeHelper
    /// </summary>
    public class DateTimeSynchronization
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Field order and the 16-bit short type mirror the SYSTEMTIME layout that SetLocalTime
        /// reads in sequence; reordering or widening a field would shift every value after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Systemtime
        {
            public short year;
            public short month;
            public short dayOfWeek;
            public short day;
            public short hour;
            public short minute;
            public short second;
            public short milliseconds;
        }

        [DllImport("kernel32.dll")]
        private static extern bool SetLocalTime(ref Systemtime time);
        /// <summary>
        /// 根据时间戳获取时间（秒）
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        public static DateTime GetDateTime(long timeStamp)
        {
            // Kind is Unspecified, which ToLocalTime treats as UTC, so timeStamp counts seconds
            // after the Unix epoch in UTC: 0 becomes the epoch shifted by the local offset, e.g.
            // 08:00 on a UTC+8 machine, and 3600 one hour later.
            var dtStart = new DateTime(1970, 1, 1);
            var lTime = dtStart.AddSeconds(timeStamp);
            return lTime.ToLocalTime();
        }
        /// <summary>
        /// 设置操作系统时间
        /// </summary>
        /// <param name="dt">新的系统时间</param>
        public static bool SetLocalDateTime(DateTime dt)
        {
            // Each component is narrowed to short; DayOfWeek casts Sunday to 0 through Saturday to
            // 6.
            var st = new Systemtime
            {
                year = (short)dt.Year,
                month = (short)dt.Month,
                dayOfWeek = (short)dt.DayOfWeek,
                day = (short)dt.Day,
                hour = (short)dt.Hour,
                minute = (short)dt.Minute,
                second = (short)dt.Second,
                milliseconds = (short)dt.Millisecond
            };
            // The Win32 success flag is returned unchanged, so false means the clock was not set.
            return SetLocalTime(ref st);
        }

        /// <summary>
        /// 通过Tcp连接到指定NTP服务器获取时间(阿里云实测连接后会收到欢迎信息)
        /// </summary>
        /// <param name="url">NTP服务器Url</param>
        /// <param name="dt">得到的时间</param>
        public static bool GetInternetTime(string url, out DateTime dt, out string errMsg)
        {
            dt = DateTime.MinValue;
            // Port 13 is the TCP daytime service, which sends the time as text and then closes the
            // connection; the parsing below depends on that text layout.
            const int port = 13;
            // Start of the round trip; the span measured after the full reply has arrived is added
            // to the parsed server time.
            var ss = DateTime.Now;
            // ReceiveTimeout makes a blocking Receive throw after 2 s without data, and the catch
            // turns that into false.
            var s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp)
            {
                ReceiveTimeout = 2000
            }; //连接超时时间，注：实际响应时间可能会超出此处设置的时间
            try
            {
                var point = new IPEndPoint(Dns.GetHostEntry(url).AddressList[0], port);
                var result = s.BeginConnect(point, null, null);
                // Waits up to 5 s for the connect; on timeout the method returns false and the
                // finally block still closes the socket.
                var success = result.AsyncWaitHandle.WaitOne(5000);
                if (!success)
                {
                    errMsg = "连接超时" + url;
                    return false;
                }
                var buf = new byte[1024];
                var sb = new StringBuilder();
                var se = Encoding.UTF8;
                // Loops until Receive returns 0, which happens when the server closes; a server
                // that holds the connection open instead hits the receive timeout, and the whole
                // call fails.
                while (true)
                {
                    var rec = s.Receive(buf, 0, 1024, SocketFlags.None);
                    if (rec <= 0) break;
                    logger.Info("记录GetInternetTime方法日志信息");
                    sb.Append(se.GetString(buf, 0, rec));
                }
                // The reply is split on single spaces and fields 1 and 2 are joined as date and
                // time; fewer than three fields, or text Convert.ToDateTime cannot parse, throws
                // and yields false.
                var stringV = sb.ToString().Split(' ');
                var timeSpan = DateTime.Now - ss;
                // Subtracting the negated span adds it: a time parsed as 12:00:00.000 after 300 ms
                // of waiting becomes 12:00:00.300.
                var netTime = Convert.ToDateTime(stringV[1] + " " + stringV[2]).Subtract(-timeSpan);
                dt = netTime.ToLocalTime();
                Console.WriteLine(string.Format("服务器：{0}时间：{1}", url, netTime));
                errMsg = "";
                return true;
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                return false;
            }
            finally// 关闭
            {
                s.Close();
            }
        }

        /// <summary>
		/// 获取网络端时间
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public static string GetNetDate(string url)
		{
			string mTime = string.Empty;
			try
			{
				System.Net.WebRequest request = System.Net.WebRequest.Create(url);
				request.Credentials = System.Net.CredentialCache.DefaultCredentials;
				using (StreamReader sr = new StreamReader(request.GetResponse().GetResponseStream(), Encoding.UTF8))
				{
					var content = sr.ReadToEnd();
				}
				return null;
			}
			catch (Exception)
			{
				throw;
			}
		}
        /// <summary>
        /// 获取网络时间并设置本地时间
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool SetLocalDateTimeFromNet(string url, string token = "")
        {
            try
            {
                var ss = DateTime.Now;
                // The helper reports Success and the deserialised DateTime in ResultInfo; a failed
                // request, or a MinValue or MaxValue result, returns false without touching the
                // clock.
                var getRestultInfo = Helper.HttpWebHelper.HttpWebRequestGet<DateTime>(url, null, token, -1);
                var dateTimeTemp = getRestultInfo.ResultInfo;
                if (getRestultInfo.Success == false || dateTimeTemp == DateTime.MinValue || dateTimeTemp == DateTime.MaxValue)
                {
                    return false;
                }
                var timeSpan = DateTime.Now - ss;
                // Adds the request duration as GetInternetTime does; any exception, including one
                // from the helper, returns false instead of propagating.
                return SetLocalDateTime(dateTimeTemp.Subtract(-timeSpan));
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

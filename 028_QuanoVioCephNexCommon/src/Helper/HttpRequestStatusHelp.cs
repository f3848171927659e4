/*
 * Watches HTTP status codes and, on 406 Not Acceptable, logs it and sends an "OffLine" message
 * with no payload through Messenger; other codes are ignored.
 */
using MessageCenter;
using NLog;
using System.Net;
using System.Net.Http;

namespace QuanoVio.CephNex.Common.Helper
{
    public static class HttpRequestStatusHelp
    {
        /// <summary>
        /// 日志对象
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public static void CheckHttpRequestStatus(HttpStatusCode statusCode)
        {

            //账号被挤掉:System.Net.HttpStatusCode.NotAcceptable
            if (statusCode == HttpStatusCode.NotAcceptable)
            {
                logger.Info("帐号被挤掉提示信息进入，接下来发送OffLine消息到主进程。");
                Messenger.SendMessage("OffLine", null);
            }
        }
    }
}
